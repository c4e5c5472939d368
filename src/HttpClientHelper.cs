/*
 * Wraps one shared HttpClient with a ten-second timeout in static helpers that send POST and GET
 * requests and reduce every outcome to a result or null. Each POST builds or receives an
 * HttpContent and sends it through the lazily created client. Only status 200 counts as success,
 * and the body is then read as a string or a stream. Any other status logs the code and body, and
 * any exception is logged, so callers see null instead of an error. Async variants await the send,
 * while the synchronous ones block on Task.Result; all of them share the same client and its
 * timeout.
 */
using System;
using System.Net.Http;
using System.Net;
using log4net;
using System.Threading.Tasks;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Net.Http.Headers;

namespace Zenvitor.AudioRecorder
{
    public class HttpClientHelper
    {
        static ILog log = LogManager.GetLogger(typeof(HttpClientHelper));
        /// <summary>
        /// Applied once, when the shared client is created. A request still pending after 10
        /// seconds is cancelled; the cancellation surfaces as an exception that the helpers catch
        /// and turn into null.
        /// </summary>
        public static readonly TimeSpan TimeOut = new TimeSpan(0,0,10);

        /// <summary>
        /// Backing field for the lazily built client. It is created on first access and then reused
        /// by every request, so any setting applied to it affects all helpers.
        /// </summary>
        private static HttpClient httpClient;
        public static HttpClient HttpClient
        {
            get
            {
                // The client is built only on first use and never replaced, so the timeout is
                // fixed at creation. HttpClient does not allow Timeout to change once a request
                // has been sent.
                if (httpClient == null)
                {
                    httpClient = new HttpClient();
                    httpClient.Timeout = TimeOut;
                }
                return httpClient;
            }
        }

        /// <summary>
        /// 异步Post 返回string
        /// </summary>
        /// <param name="url"></param>
        /// <param name="content"></param>
        /// <param name="isDefult"></param>
        /// <returns></returns>
        public static async Task<string> HttpClientPostAsync(string url, string content, bool isDefult=true)
        {
            try
            {
                // The body is sent as given and StringContent encodes it as UTF-8. The next line
                // replaces StringContent's default text/plain type so the server reads the body as
                // JSON.
                HttpContent httpContent = new StringContent(content);
                httpContent.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                HttpResponseMessage response = await HttpClient.PostAsync(url, httpContent);
                // Only 200 counts as success. A 201 or 204 response falls to the else branch, is
                // logged with its body and yields null, just like a 404 or 500.
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    // With the default completion option, PostAsync has already buffered the
                    // content before returning, so Result here waits on an in-memory read.
                    return response.Content.ReadAsStringAsync().Result;
                }
                else
                {
                    // The failure log keeps the status name and the raw response body, so the
                    // server's error message is recorded even though the caller only receives
                    // null.
                    log.Error(string.Format("StatusCode: {0} ,Result :{1}", response.StatusCode.ToString(), response.Content.ReadAsStringAsync().Result));
                    return null;
                }
               
            }
            catch (Exception ex)
            {
                // Timeouts, connection failures and invalid URLs all land here. The full exception
                // text is logged and null is returned, so null alone does not tell a failed
                // request from a rejected one.
                log.Error(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// 异步Post 返回流
        /// </summary>
        /// <param name="url"></param>
        /// <param name="content"></param>
        /// <param name="isDefult"></param>
        /// <returns></returns>
        public static async Task<Stream> HttpClientPostReadStreamAsync(string url, string content, bool isDefult = true)
        {
            try
            {
                HttpContent httpContent = new StringContent(content);
                httpContent.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                HttpResponseMessage response = await HttpClient.PostAsync(url, httpContent);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    // On 200 the caller receives a Stream over the body instead of text. On any
                    // other status or error it still receives null, so callers must check before
                    // reading.
                    return response.Content.ReadAsStreamAsync().Result;
                }
                else
                {
                    log.Error(string.Format("StatusCode: {0} ,Result :{1}", response.StatusCode.ToString(), response.Content.ReadAsStringAsync().Result));
                    return null;
                }

            }
            catch (Exception ex)
            {
                log.Error(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// 异步Post 可返回字符串或流
        /// </summary>
        /// <param name="url"></param>
        /// <param name="content"></param>
        /// <param name="isDefult"></param>
        /// <returns></returns>
        public static async Task<object> HttpClientPostNormalAsync(string url, string content, bool isDefult = true)
        {
            try
            {
                HttpContent httpContent = new StringContent(content);
                httpContent.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                HttpResponseMessage response = await HttpClient.PostAsync(url, httpContent);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    // A stream is returned only when both tests hold: the content is a
                    // StreamContent and its declared media type is exactly audio/mp3. For example,
                    // a 200 with application/json yields a string. If the response has no
                    // Content-Type header, ContentType is null, the access throws and the catch
                    // below returns null.
                    if (response.Content is StreamContent && response.Content.Headers.ContentType.MediaType== "audio/mp3")
                    {
                        return response.Content.ReadAsStreamAsync().Result;
                    }
                    else
                    {
                        return response.Content.ReadAsStringAsync().Result;
                    }
                }
                else
                {
                    log.Error(string.Format("StatusCode: {0} ,Result :{1}", response.StatusCode.ToString(), response.Content.ReadAsStringAsync().Result));
                    return null;
                }

            }
            catch (Exception ex)
            {
                log.Error(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Form-encoded variant. The caller supplies prepared content, which already carries
        /// application/x-www-form-urlencoded, so no header is set here.
        /// </summary>
        public static async Task<string> HttpClientPostAsync(string url, FormUrlEncodedContent content)
        {
            try
            {
                HttpResponseMessage response = await HttpClient.PostAsync(url, content);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    return response.Content.ReadAsStringAsync().Result;
                }
                else
                {
                    log.Error(string.Format("StatusCode: {0} ,Result :{1}", response.StatusCode.ToString(), response.Content.ReadAsStringAsync().Result));
                    return null;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// The media type is set to multipart/form-data while keeping the boundary parameter
        /// that MultipartFormDataContent generated.
        /// </summary>
        public static async Task<string> HttpClientPostAsync(string url, MultipartFormDataContent content)
        {
            try
            {
                // The caller's content object is modified in place, so the header change persists
                // if the same instance is reused.
                content.Headers.ContentType.MediaType = "multipart/form-data";

                HttpResponseMessage response = await HttpClient.PostAsync(url, content);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    return response.Content.ReadAsStringAsync().Result;
                }
                else
                {
                    log.Error(string.Format("StatusCode: {0} ,Result :{1}", response.StatusCode.ToString(), response.Content.ReadAsStringAsync().Result));
                    return null;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Unlike the multipart overload of HttpClientPostAsync, this method leaves the content's
        /// Content-Type header exactly as the caller built it.
        /// </summary>
        public static async Task<string> HttpClientFilePostAsync(string url, MultipartFormDataContent content)
        {
            try
            {
                HttpResponseMessage response = await HttpClient.PostAsync(url, content);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    return response.Content.ReadAsStringAsync().Result;
                }
                else
                {
                    log.Error(string.Format("StatusCode: {0} ,Result :{1}", response.StatusCode.ToString(), response.Content.ReadAsStringAsync().Result));
                    return null;
                }

            }
            catch (Exception ex)
            {
                log.Error(ex.ToString());
                return null;
            }

        }

        /// <summary>
        /// Sends a caller-built StreamContent. Any Content-Type must already be set on it, since
        /// none is added here.
        /// </summary>
        public static async Task<string> HttpClientPostAsync(string url, StreamContent content)
        {
            try
            {
                HttpResponseMessage response = await HttpClient.PostAsync(url, content);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    return response.Content.ReadAsStringAsync().Result;
                }
                else
                {
                    log.Error(string.Format("StatusCode: {0} ,Result :{1}", response.StatusCode.ToString(), response.Content.ReadAsStringAsync().Result));
                    return null;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Synchronous form-encoded POST. The first task.Result access blocks until the response
        /// arrives, and a failure is rethrown wrapped in an AggregateException, which the general
        /// catch logs.
        /// </summary>
        public static string HttpClientPost(string url, FormUrlEncodedContent content)
        {
            try
            {
                Task<HttpResponseMessage> task = HttpClient.PostAsync(url, content);
                if (task.Result.StatusCode == HttpStatusCode.OK)
                {
                    return task.Result.Content.ReadAsStringAsync().Result;
                }
                else
                {
                    log.Error(string.Format("StatusCode: {0} ,Result :{1}", task.Result.StatusCode.ToString(), task.Result.Content.ReadAsStringAsync().Result));
                    return null;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Synchronous counterpart of the multipart HttpClientPostAsync overload. It makes the same
        /// in-place media type change before the request is sent.
        /// </summary>
        public static string HttpClientPost(string url, MultipartFormDataContent content)
        {
            try
            {
                content.Headers.ContentType.MediaType = "multipart/form-data";
                Task<HttpResponseMessage> task = HttpClient.PostAsync(url, content);
                if (task.Result.StatusCode == HttpStatusCode.OK)
                {
                    return task.Result.Content.ReadAsStringAsync().Result;
                }
                else
                {
                    log.Error(string.Format("StatusCode: {0} ,Result :{1}", task.Result.StatusCode.ToString(), task.Result.Content.ReadAsStringAsync().Result));
                    return null;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.ToString());
                return null;
            }
        }

        public static string HttpClientPost(string url, string content, bool isDefult = true)
        {
            try
            {
                HttpContent httpContent = new StringContent(content);
                // Here the JSON type is added only when isDefult is false. With the default true,
                // the request keeps StringContent's text/plain; charset=utf-8 header, the opposite
                // of the async string overload, which always sends application/json.
                if (!isDefult)
                {
                    httpContent.Headers.ContentType = new MediaTypeHeaderValue("application/json");//设置Content类型
                }
                Task<HttpResponseMessage> task = HttpClient.PostAsync(url, httpContent);
                if (task.Result.StatusCode == HttpStatusCode.OK)
                {
                    return task.Result.Content.ReadAsStringAsync().Result;
                }
                else
                {
                    log.Error(string.Format("StatusCode: {0} ,Result :{1}", task.Result.StatusCode.ToString(), task.Result.Content.ReadAsStringAsync().Result));
                    return null;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// GetStringAsync throws on any non-success status. A 404 is therefore logged through the
        /// catch as an exception, without the response body, and null is returned.
        /// </summary>
        public async static Task<string> HttpClientGetAsync(string url)
        {
            try
            {
                return await HttpClientHelper.HttpClient.GetStringAsync(url);
            }
            catch (Exception ex)
            {
                log.Error(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Blocking form of HttpClientGetAsync; the same failures are logged and mapped to null.
        /// </summary>
        public static string HttpClientGet(string url)
        {
            try
            {
                return HttpClientHelper.HttpClient.GetStringAsync(url).Result;
            }
            catch (Exception ex)
            {
                log.Error(ex.ToString());
                return null;
            }
        }
    }
}
