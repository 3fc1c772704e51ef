/*
 * Wraps the result of an operation of type T: an error flag, a single object, a list, an
 * affected-row count, error detail and a message type. A new instance reads as a success with
 * nothing returned.
 */
using System.Collections.Generic;

namespace Entities
{
    public class Response<T>
    {
        /// <summary>
        /// Defaults: Error false, ReturnedObject at default(T), which is null for reference types,
        /// an empty list, zero rows and a non-null ResponseError. Readers can check the list count
        /// and the error fields without null checks.
        /// </summary>
        public Response()
        {
            Error = false;
            ReturnedObject = default(T);
            ReturnedObjectList = new List<T>();
            AffectedRows = 0;

            ResponseError = new ResponseError();
        }

        public bool Error { get; set; }
        public T ReturnedObject { get; set; }
        public List<T> ReturnedObjectList { get; set; }
        public int AffectedRows { get; set; }
        public ResponseError ResponseError { get; set; }
        public MessageType MessageType { get; set; }
    }

    /// <summary>
    /// Holds error detail as strings plus the exception itself, all non-null from the start.
    /// </summary>
    public class ResponseError
    {
        public ResponseError()
        {
            Title = string.Empty;
            Message = string.Empty;
            Code = string.Empty;
            Line = string.Empty;
            Source = string.Empty;
            StackTrace = string.Empty;
            HelpLink = string.Empty;
            // A blank Exception is stored instead of null, so Exception.Message can be read even
            // when no error happened.
            Exception = new System.Exception();
        }

        public string Title { get; set; }
        public string Message { get; set; }
        public string Code { get; set; }
        public string Line { get; set; }
        public string Source { get; set; }
        public string StackTrace { get; set; }
        public string HelpLink { get; set; }
        public System.Exception Exception { get; set; }
    }
}
