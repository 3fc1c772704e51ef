using System;
using T = System.String;

namespace Entities.POS
{
    public class FiscalCommentType
    {
        public FiscalCommentType()
        {
        }

        /// <summary>
        /// The parameters share the property names, so this. is needed to assign the properties.
        /// </summary>
        public FiscalCommentType(T CommentType, T CommentTypeDescription)
        {
            this.CommentType = CommentType;
            this.CommentTypeDescription = CommentTypeDescription;
        }

        public T CommentType { get; set; }

        public T CommentTypeDescription { get; set; }

        /// <summary>
        /// These return binding member names, which must match the property names.
        /// </summary>
        public static T GetValueMember() => "CommentType";

        public static T GetDisplayMember() => "CommentTypeDescription";

    }
}
