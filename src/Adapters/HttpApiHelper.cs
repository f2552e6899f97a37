/*
 * Makes blocking HTTP calls against one base URL read from application settings. Get and Post turn
 * a JSON body into the caller's type, and DownloadFileToPath streams a binary body to disk. Every
 * call builds and disposes its own HttpClient, logs the full URL, and throws on a non-success
 * status.
 */
using Newtonsoft.Json;
using SecureSendMail.Helpers.Interfaces;
using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Web.Script.Serialization;

namespace Adapters
{
    public class HttpApiHelper : IHttpClientHelper
    {
        /// <summary>
        /// Relative URLs are joined to this value by plain string concatenation, so exactly one
        /// side must supply the separating slash.
        /// </summary>
        private string BaseUrl = SecureSendMail.Properties.Settings.Default.ApiUrlProd;
        public P Get<P>(string relativeUrl)
        {
            using (var client = new HttpClient())
            {
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                // This assignment changes the process-wide ServicePointManager, so it affects
                // every connection the process opens, not just this client.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                DiagnosticsLogger.LogInfo(string.Format("CloudStorage -> Get -> Url: {0}", BaseUrl + relativeUrl));
                // Result blocks the calling thread until the response arrives, and any failure
                // surfaces wrapped in an AggregateException.
                using (var response = client.GetAsync(BaseUrl + relativeUrl).Result)
                {
                    // Throws HttpRequestException for any non-2xx status, so an error body is
                    // never deserialized.
                    response.EnsureSuccessStatusCode();
                    string content = response.Content.ReadAsStringAsync().Result;
                    JavaScriptSerializer serializer = new JavaScriptSerializer();
                    return serializer.Deserialize<P>(content);
                }
            }
        }

        /// <summary>
        /// Copies the response stream straight into a file rather than reading it into a string.
        /// </summary>
        public void DownloadFileToPath(string relativeUrl, string path)
        {
            using (var client = new HttpClient())
            {
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/octet-stream"));
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                DiagnosticsLogger.LogInfo(string.Format("CloudStorage -> Get -> Url: {0}", BaseUrl + relativeUrl));
                using (var response = client.GetAsync(BaseUrl + relativeUrl).Result)
                {
                    response.EnsureSuccessStatusCode();
                    using (var stream = response.Content.ReadAsStreamAsync().Result)
                    using (var fileStream = File.Create(path))
                    {
                        stream.CopyTo(fileStream);
                    }
                }
            }
        }

        public P Post<P>(object body, string relativeUrl)
        {
            using (var client = new HttpClient())
            {
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                // The request is written with Newtonsoft, but the response is read with
                // JavaScriptSerializer, so P must suit that serializer.
                string output = Newtonsoft.Json.JsonConvert.SerializeObject(body, Newtonsoft.Json.Formatting.Indented);
                HttpContent httpContent = new StringContent(output, Encoding.UTF8, "application/json");
                DiagnosticsLogger.LogInfo(string.Format("CloudStorage -> Post -> Url: {0}", BaseUrl + relativeUrl));
                using (var response = client.PostAsync(BaseUrl + relativeUrl, httpContent).Result)
                {
                    response.EnsureSuccessStatusCode();
                    string content = response.Content.ReadAsStringAsync().Result;
                    JavaScriptSerializer serializer = new JavaScriptSerializer();
                    return serializer.Deserialize<P>(content);
                }
            }
        }
    }
}
