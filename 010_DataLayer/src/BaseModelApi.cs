using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Entities;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Utilities;

namespace DataLayer
{
    /// <summary>
    /// Every call is sent as a POST, including Get and Delete, and carries a bearer token from
    /// TokenModel.
    /// </summary>
    public static class BaseModelApi
    {
        /// <summary>
        /// Reads TargetSite.Name without a null check, so it relies on the exception having been
        /// thrown.
        /// </summary>
        private static ResponseError GetExceptionDetails(Exception ex) => new ResponseError()
        {
            Code = ex.HResult.ToString(),
            Message = ex.Message,
            StackTrace = ex.StackTrace,
            Source = ex.Source,
            HelpLink = ex.HelpLink,
            Line = ex.TargetSite.Name,
            Exception = ex,
        };

        public static async Task<Response<T>> Get<T>(string url, Settings settings) where T : class, new()
        {
            var response = new Response<T>();
            try
            {
                using (var client = new HttpClient())
                {
                    var message = new HttpRequestMessage(HttpMethod.Post, url);
                    // Turns off the Expect: 100-continue handshake so the request goes out in one
                    // round trip.
                    message.Headers.ExpectContinue = false;
                    // Awaiting the token may first check it and then log in again, which adds up
                    // to two extra requests before this one.
                    message.Headers.Add("Authorization", "Bearer " + await TokenModel.Get(settings));

                    var response2 = await client.SendAsync(message);
                    string responseContent = await response2.Content.ReadAsStringAsync();
                    // Any non-JSON body is reported as a connection error with the HTTP status,
                    // whatever the status is.
                    if (responseContent.IsJson())
                    {
                        var jObj = JObject.Parse(responseContent);
                        // A JSON body is taken as a full Response envelope, so the API's own Error
                        // flag decides success even on a non-2xx status.
                        response = JsonConvert.DeserializeObject<Response<T>>(jObj.ToString());
                    }
                    else
                    {
                        response.Error = true;
                        response.ResponseError.Message = "Connection error with the API." + Environment.NewLine;
                        response.ResponseError.Code=response2.StatusCode.ToString();
                    }

                    if (response.Error)
                    {
                        _ = new LogHelper(response.ResponseError.Message, response.ResponseError.Exception, LogHelper.LogType.Error);
                    }
                    return response;
                }
            }
            catch (Exception ex)
            {
                _ = new LogHelper(ex, LogHelper.LogType.Error);
                response.Error = true;
                response.ResponseError = GetExceptionDetails(ex);
            }

            return response;
        }

        /// <summary>
        /// The form values are sent URL-encoded in the request body.
        /// </summary>
        public static async Task<Response<T>> Get<T>(string url, List<KeyValuePair<string, string>> values, Settings settings) where T : class, new()
        {
            var response = new Response<T>();
            try
            {
                using (var client = new HttpClient())
                {
                    var message = new HttpRequestMessage(HttpMethod.Post, url);
                    message.Headers.ExpectContinue = false;
                    message.Content = new FormUrlEncodedContent(values);
                    message.Headers.Add("Authorization", "Bearer " + await TokenModel.Get(settings));

                    var response2 = await client.SendAsync(message);
                    string responseContent = await response2.Content.ReadAsStringAsync();
                    if (responseContent.IsJson())
                    {
                        var jObj = JObject.Parse(responseContent);
                        response = JsonConvert.DeserializeObject<Response<T>>(jObj.ToString());
                    }
                    else
                    {
                        response.Error = true;
                        response.ResponseError.Message = string.Format("Connection error with the API.{0}{1}{2}{3}", new object[4]
                        {
                            Environment.NewLine,
                            response2.ReasonPhrase,
                            Environment.NewLine,
                            (object) (response2.RequestMessage?.Method + " " + response2.RequestMessage?.RequestUri)
                        });
                        response.ResponseError.Code = response2.StatusCode.ToString();
                    }

                    if (response.Error)
                    {
                        _ = new LogHelper(response.ResponseError.Message, response.ResponseError.Exception, LogHelper.LogType.Error);
                    }
                    return response;
                }
            }
            catch (Exception ex)
            {
                _ = new LogHelper(ex, LogHelper.LogType.Error);
                response.Error = true;
                response.ResponseError = GetExceptionDetails(ex);
            }
            return response;
        }

        /// <summary>
        /// Same request shape as Get with values; only the error message differs.
        /// </summary>
        public static async Task<Response<T>> Insert<T>(string url, List<KeyValuePair<string, string>> values, Settings settings)
          where T : class, new()
        {
            Response<T> response = new Response<T>();
            try
            {
                using (HttpClient client = new HttpClient())
                {
                    HttpRequestMessage message = new HttpRequestMessage(HttpMethod.Post, url);
                    message.Headers.ExpectContinue = new bool?(false);
                    message.Content = (HttpContent)new FormUrlEncodedContent((IEnumerable<KeyValuePair<string, string>>)values);
                    message.Headers.Add("Authorization", "Bearer " + await TokenModel.Get(settings));

                    var response2 = await client.SendAsync(message);
                    string responseContent = await response2.Content.ReadAsStringAsync();
                    if (responseContent.IsJson())
                    {
                        var jObj = JObject.Parse(responseContent);
                        response = JsonConvert.DeserializeObject<Response<T>>(jObj.ToString());
                    }
                    else
                    {
                        response.Error = true;
                        response.ResponseError.Message = "Connection error with the API." + Environment.NewLine + "Status Code: " + response2.StatusCode.ToString();
                        response.ResponseError.Code=response2.StatusCode.ToString();
                    }

                    if (response.Error)
                    {
                        _ = new LogHelper(response.ResponseError.Message, response.ResponseError.Exception, LogHelper.LogType.Error);
                    }

                    return response;
                }
            }
            catch (Exception ex)
            {
                _ = new LogHelper(ex, LogHelper.LogType.Error);
                response.Error = true;
                response.ResponseError = GetExceptionDetails(ex);
            }

            return response;
        }

        /// <summary>
        /// Same request shape as Insert; deletion depends on the URL the caller passes.
        /// </summary>
        public static async Task<Response<T>> Delete<T>(string url, List<KeyValuePair<string, string>> values, Settings settings)
          where T : class, new()
        {
            Response<T> response = new Response<T>();
            try
            {
                using (HttpClient client = new HttpClient())
                {
                    HttpRequestMessage message = new HttpRequestMessage(HttpMethod.Post, url);
                    message.Headers.ExpectContinue = new bool?(false);
                    message.Content = (HttpContent)new FormUrlEncodedContent((IEnumerable<KeyValuePair<string, string>>)values);
                    message.Headers.Add("Authorization", "Bearer " + await TokenModel.Get(settings));

                    var response2 = await client.SendAsync(message);
                    string responseContent = await response2.Content.ReadAsStringAsync();
                    if (responseContent.IsJson())
                    {
                        var jObj = JObject.Parse(responseContent);
                        response = JsonConvert.DeserializeObject<Response<T>>(jObj.ToString());
                    }
                    else
                    {
                        response.Error = true;
                        response.ResponseError.Message = "Connection error with the API." + Environment.NewLine + "Status Code: " + response2.StatusCode.ToString();
                        response.ResponseError.Code=response2.StatusCode.ToString();
                    }
                    if (response.Error)
                    {
                        _ = new LogHelper(response.ResponseError.Message, response.ResponseError.Exception, LogHelper.LogType.Error);
                    }
                    return response;
                }
            }
            catch (Exception ex)
            {
                _ = new LogHelper(ex, LogHelper.LogType.Error);
                response.Error = true;
                response.ResponseError = GetExceptionDetails(ex);
            }
            return response;
        }

    }
}
