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
    public class TokenModel
    {

        /// <summary>
        /// Shared by every caller in the process, so concurrent refreshes can overwrite each other.
        /// </summary>
        public static string token;
        /// <summary>
        /// Every call makes a validity check first, then logs in again only when the check fails;
        /// on login failure the previous token, which may be null, is returned.
        /// </summary>
        public static async Task<string> Get(Settings settings)
        {
            if (await Check(settings))
            {
                return token;
            }

            //se obtienen los datos de inicializacion

            var url = settings.api.Protocol + "://" + settings.api.Ip + ":" + settings.api.Port + "/" + settings.api.routes.TokenLogin;
            var values = new List<KeyValuePair<string, string>>()
            {
                   new KeyValuePair<string, string>("email", settings.api.TokenEmail),
                   new KeyValuePair<string, string>("password", settings.api.TokenPassword)
            };

            try
            {
                using (var client = new HttpClient())
                {
                    var message = new HttpRequestMessage(HttpMethod.Post, url);
                    message.Headers.ExpectContinue = new bool?(false);
                    message.Content = (HttpContent)new FormUrlEncodedContent((IEnumerable<KeyValuePair<string, string>>)values);
                    var httpResponse = await client.SendAsync(message);

                    if (httpResponse.IsSuccessStatusCode)
                    {
                        string responseContent = await httpResponse.Content.ReadAsStringAsync();
                        var jObj = JObject.Parse(responseContent);
                        // A success reply without a "token" field sets the token to null.
                        token = (string)jObj.GetValue("token");
                        return token;
                    }

                    var stringResponse = await httpResponse.Content.ReadAsStringAsync();
                    if (stringResponse.IsJson())
                    {
                        var jObj = JObject.Parse(stringResponse);
                        _ = new LogHelper((string)jObj.GetValue("error"), LogHelper.LogType.Fatal);
                    }
                    else
                    {
                        _ = new LogHelper(string.Format("Error de conexión con el API.{0}Status Code: {1}", (object)Environment.NewLine, (object)httpResponse.StatusCode), LogHelper.LogType.Fatal);
                    }

                }
            }
            catch (Exception ex)
            {
                 _ = new LogHelper(ex, LogHelper.LogType.Fatal);
            }

            return token;
        }

        /// <summary>
        /// Only a 2xx reply counts as valid; network errors and non-2xx replies return false, so
        /// Get logs in again.
        /// </summary>
        public static async Task<bool> Check(Settings settings)
        {
            bool isValid = false;
            var url = settings.api.Protocol + "://" + settings.api.Ip + ":" + settings.api.Port + "/" + settings.api.routes.TokenInfo;

            try
            {
                using (var client = new HttpClient())
                {
                    var message = new HttpRequestMessage(HttpMethod.Get, url);
                    message.Headers.ExpectContinue = false;
                    message.Headers.Add("Authorization", token != null ? "Bearer " + token : "Bearer YOUR_FALLBACK_TOKEN");
                    var httpResponse = await client.SendAsync(message);

                    if (httpResponse.IsSuccessStatusCode)
                    {
                        string responseContent = await httpResponse.Content.ReadAsStringAsync();
                        var jObj = JObject.Parse(responseContent);
                        isValid = true;
                    }
                    else
                    {
                        var stringResponse = await httpResponse.Content.ReadAsStringAsync();
                        if (stringResponse.IsJson())
                        {
                            var jObj = JObject.Parse(stringResponse);
                            string msg = (string)jObj.GetValue("error");
                            isValid = false;
                        }
                        else
                        {
                            _ = new LogHelper(string.Format("Error de conexión con el API.{0}Status Code: {1}", (object)Environment.NewLine, (object)httpResponse.StatusCode), LogHelper.LogType.Fatal);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                _ = new LogHelper(ex, LogHelper.LogType.Fatal);
            }

            return isValid;
        }


    }
}
