/*
 * Wraps the app's HTTP calls. Post is the general path: it checks connectivity and builds an
 * HttpClient on the base url with the token from LocalData as a bearer header. It then sends the
 * verb chosen by the nested HttpMethod enum and folds the outcome into HttpClientResponse without
 * throwing. GetToken logs in with form-encoded credentials, stores the returned token, expiry and
 * user data in LocalData, and then calls Post for the login data, which depends on that stored
 * token. ReadPlate sends a resized, base64-encoded image to a plate-recognition service through
 * RestSharp and returns null on any failure.
 */
using Acr.UserDialogs;
using Android.OS;
using Microsoft.WindowsAzure.Storage.Blob;
using static Tortador.DroidVC.Helpers.ModelHelper;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace Tortador.DroidVC.Helpers
{

    public class WebApiHelper
    {
        /// <summary>
        /// Here method is a path relative to the base url, not a verb; the verb comes from
        /// httpmethod. The two connectivity checks run first and return early with null Content.
        /// </summary>
        public async Task<HttpClientResponse> Post(string method, object data, HttpMethod httpmethod)
        {
            HttpResponseMessage response = null;
            var responseClient = new HttpClientResponse();
            if (!NetworkCheck.isConnected())
            {
                responseClient.Content = null;
                responseClient.isOK = false;
                // StatusCode holds the enum name, so it reads "RequestTimeout", not "408".
                responseClient.StatusCode = HttpStatusCode.RequestTimeout.ToString();
                return responseClient;
            }

            NetworkCheck nc = new NetworkCheck();
            if (!await nc.isReacheable())
            {
                responseClient.Content = null;
                responseClient.isOK = false;
                responseClient.StatusCode = HttpStatusCode.RequestTimeout.ToString();
                return responseClient;
            }

            try
            {
                using (var http = new HttpClient())
                {
                    // Relative paths resolve against this base: with a base ending in '/',
                    // "api/vc/logindata" is appended after it, while without the slash the last
                    // base segment would be replaced.
                    http.BaseAddress = new System.Uri(url);
                    http.DefaultRequestHeaders.Accept.Clear();
                    http.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    // The token is read from LocalData on every call, so a token just stored by
                    // GetToken is used by the next request.
                    http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", LocalData.GetToken());
                    // A request taking over 8 seconds is cancelled and throws, which the catch
                    // below turns into a failed response.
                    http.Timeout = TimeSpan.FromMilliseconds(8000);

                    switch (httpmethod)
                    {
                        case HttpMethod.Get:
                            response = await http.GetAsync(method);
                            break;
                        case HttpMethod.Post:
                            // With null data the POST is sent with no body, not a serialized
                            // "null".
                            if (data != null)
                            {
                                var jsonContent = new StringContent(JsonConvert.SerializeObject(data), Encoding.UTF8, "application/json");
                                response = await http.PostAsync(method, jsonContent);
                            }
                            else
                            {
                                response = await http.PostAsync(method, null);
                            }
                            break;
                        case HttpMethod.Put:
                            if (data != null)
                            {
                                var jsonContent = new StringContent(JsonConvert.SerializeObject(data), Encoding.UTF8, "application/json");
                                response = await http.PutAsync(method, jsonContent);
                            }
                            else
                            {
                                response = await http.PutAsync(method, null);
                            }
                            break;
                        case HttpMethod.Delete:
                            response = await http.DeleteAsync(method);
                            break;
                        // A value outside the enum leaves response null; the dereference below
                        // then throws, and the catch below returns its text.
                        default:
                            break;
                    }
                    // The body is kept even for an error status; isOK follows IsSuccessStatusCode,
                    // so a 404 returns its body with isOK false and StatusCode "NotFound".
                    var result = response.Content.ReadAsStringAsync();
                    responseClient.Content = result.Result;
                    responseClient.isOK = response.IsSuccessStatusCode;
                    responseClient.StatusCode = response.StatusCode.ToString();
                }
            }
            catch (Exception ex)
            {
                // Any exception, a timeout included, is passed on as its own text and leaves
                // StatusCode unset.
                responseClient.Content = ex.ToString();
                responseClient.isOK = false;
                return responseClient;
            }
            return responseClient;
        }

        /// <summary>
        /// Always issues a GET to a fixed host with a 6-second timeout and no Authorization header;
        /// any exception is reported as RequestTimeout, with its text as Content.
        /// </summary>
        public async Task<HttpClientResponse> PostTestTimeout(string method, object data, HttpMethod httpmethod)
        {
            HttpResponseMessage response;
            var responseClient = new HttpClientResponse();
            try
            {
                using (var http = new HttpClient())
                {
                    http.BaseAddress = new System.Uri("http://slow-response.example/");
                    http.DefaultRequestHeaders.Accept.Clear();
                    http.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    http.Timeout = TimeSpan.FromMilliseconds(6000);

                    response = await http.GetAsync(method);
                    var result = await response.Content.ReadAsStringAsync();
                    if (response.IsSuccessStatusCode)
                    {
                        responseClient.Content = result;
                        responseClient.isOK = true;
                        responseClient.StatusCode = response.StatusCode.ToString();
                    }
                    else
                    {
                        // isOK is not set here, so it stays at its default of false.
                        responseClient.Content = result;
                        responseClient.StatusCode = response.StatusCode.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                responseClient.isOK = false;
                responseClient.StatusCode = HttpStatusCode.RequestTimeout.ToString();
                responseClient.Content = ex.ToString();
            }
            return responseClient;
        }
        public class LoginData
        {
            public List<VcCustomer> Customers { get; set; }
            public List<VcService> Services { get; set; }
            public List<VcCode> Codes { get; set; }
        }
        /// <summary>
        /// Returns isOK true only when the token request succeeds and its JSON body deserializes to
        /// a non-null object; the login-data fetch can fail without changing that.
        /// </summary>
        public async Task<HttpClientResponse> GetToken(string username, string password)
        {
            HttpResponseMessage response;
            var responseClient = new HttpClientResponse();
            try
            {
                using (var http = new HttpClient())
                {
                    http.BaseAddress = new System.Uri(url);
                    http.DefaultRequestHeaders.Accept.Clear();
                    http.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    http.Timeout = TimeSpan.FromSeconds(12);
                    // Credentials are escaped and null becomes empty: a password of a&b is sent as
                    // a%26b, so it cannot split the form fields.
                    var stringContent = new StringContent(string.Format("grant_type=password&username={0}&password={1}", Uri.EscapeDataString(username ?? string.Empty), Uri.EscapeDataString(password ?? string.Empty)), Encoding.UTF8, "application/x-www-form-urlencoded");
                    response = await http.PostAsync("token", stringContent);
                    var resultContent = await response.Content.ReadAsStringAsync();
                    if (response.IsSuccessStatusCode)
                    {
                        var result = JsonConvert.DeserializeObject<LoginResponse>(resultContent);
                        // A success body of JSON null deserializes to null, leaving isOK false and
                        // StatusCode unset even though the HTTP call succeeded.
                        if (result != null)
                        {
                            LocalData.AddData("token", result.access_token);
                            // The expiry is stored only when the server sends a non-empty value.
                            if (!string.IsNullOrEmpty(result.tokenExpires))
                            {
                                LocalData.AddData("tokenExpiryDate", result.tokenExpires);
                            }
                            
                            LocalData.AddData("UserData", result.userdata);
                            // Must run after the token is stored, since Post reads it for the
                            // Authorization header; only a successful result is cached.
                            var resultLoginData = await Post("api/vc/logindata", null, HttpMethod.Get);
                            if (resultLoginData.isOK)
                            {
                                LocalData.AddData("CachedData", resultLoginData.Content);
                            }
                            responseClient.isOK = response.IsSuccessStatusCode;
                            responseClient.StatusCode = response.StatusCode.ToString();
                        }
                    }
                    else
                    {
                        // A rejected login keeps isOK false and returns the server's body in
                        // Content.
                        responseClient.StatusCode = response.StatusCode.ToString();
                        responseClient.Content = resultContent;
                    }
                }
            }
            catch (Exception ex)
            {
                responseClient.isOK = false;
                responseClient.StatusCode = HttpStatusCode.RequestTimeout.ToString();
                responseClient.Content = ex.ToString();
            }
            return responseClient;
        }

        public async Task<PlateData> ReadPlate(string imagePath, string country)
        {
            try
            {
                // A missing or unreadable file throws here, and the empty catch turns that into a
                // null result.
                var bytes = System.IO.File.ReadAllBytes(imagePath);
                bytes = ImageHelper.ResizeImage(bytes, 800f, 600f, 90);
                var Image = Convert.ToBase64String(bytes);
                // The service base comes from VC_ALPR_URL when set, otherwise from a built-in
                // default.
                var client = new RestClient(Environment.GetEnvironmentVariable("VC_ALPR_URL") ?? "https://api.openalpr.com");
                var requestPost = new RestRequest("v2/recognize_bytes?secret_key=YOUR_OPENALPR_SECRET_KEY&recognize_vehicle=0&country=" + country + "&return_image=0&topn=10", Method.POST);
                requestPost.AddHeader("Content-Type", "application/json");
                // The base64 text is sent as the JSON body, that is, as a quoted JSON string.
                requestPost.AddJsonBody(Image);
                var result = await client.ExecuteTaskAsync<PlateData>(requestPost);
                // A non-success response falls through to return null, as does any exception, so
                // callers get null for every failure.
                if (result.IsSuccessful)
                {
                    return result.Data;
                }
            }
            catch (Exception ex)
            {

            }
            return null;
        }

        /// <summary>
        /// StatusCode carries the HttpStatusCode name, such as "OK", and is left null when Post's
        /// catch handles an exception.
        /// </summary>
        public class HttpClientResponse
        {
            public bool isOK { get; set; }
            public string Content { get; set; }
            public string StatusCode { get; set; }
        }

        /// <summary>
        /// Filled from the recognition response; results holds candidate plates, each with its
        /// confidence kept as text.
        /// </summary>
        public class PlateData
        {
            public List<PlateResult> results { get; set; }
        }

        public class PlateResult
        {
            public string plate { get; set; }
            public string confidence { get; set; }
        }
        /// <summary>
        /// Inside this class this nested enum hides System.Net.Http.HttpMethod, so the unqualified
        /// name always means these four values.
        /// </summary>
        public enum HttpMethod
        {
            Get,
            Post,
            Put,
            Delete,
        }

        /// <summary>
        /// Read once when the type is first used; changing VC_API_URL afterwards has no effect in
        /// this process.
        /// </summary>
        private static readonly string url = Environment.GetEnvironmentVariable("VC_API_URL") ?? "https://fleet-api.example/";
    }
}
