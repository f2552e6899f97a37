/*
 * Asks remote web services whether a mail domain passes a compliance check, in three ways.
 * ValidateDomain appends the domain to one configured URL and turns the JSON reply into the
 * caller's type T. ValidateDomainSafeRelay downloads a line-separated list of domains from a
 * second configured URL and checks membership locally. ValidateHostedSender posts the domain as
 * JSON to a third address and turns the reply into T. Each call builds its own HttpClient, sets
 * TLS 1.2 for the whole process, waits synchronously for the reply, and lets a non-success status
 * surface as an HttpRequestException.
 */
namespace Adapters
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Text.RegularExpressions;
    using System.Text;
    using System.Web.Script.Serialization;
    using App.Strings;
    using SecureSendMail.Helpers.Interfaces;
    using SecureSendMail.Dto;

    /// <summary>
    /// Defines the <see cref="DomainComplianceChecker" />.
    /// </summary>
    public class DomainComplianceChecker : INtaCompliancyHelper
    {
        /// <summary>
        /// Defines the validateUrl.
        /// </summary>
        private readonly string validateUrl = SecureSendMail.Properties.Settings.Default.ApiUrlNtaCompliancyProd;

        /// <summary>
        /// Defines the validateHostedSenderUrl.
        /// </summary>
        private readonly string validateHostedSenderUrl = SecureSendMail.Properties.Settings.Default.ApiUrlNtaCompliancySafeRelayProd;

        /// <summary>
        /// The ValidateDomain.
        /// </summary>
        /// <typeparam name="T">.</typeparam>
        /// <param name="domain">The domain<see cref="string"/>.</param>
        /// <returns>The <see cref="T"/>.</returns>
        public T ValidateDomain<T>(string domain)
        {
            using (var client = new HttpClient())
            {
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                // realized for https TLS 1.2+ connection
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                // The domain is joined to the URL with no separator or escaping, so the configured
                // URL must end exactly where the domain belongs.
                using (HttpResponseMessage response = client.GetAsync(this.validateUrl + domain).Result)
                {
                    response.EnsureSuccessStatusCode();
                    string content = response.Content.ReadAsStringAsync().Result;
                    var javaScriptSerializer = new JavaScriptSerializer();
                    // JavaScriptSerializer fills T's public properties from JSON fields of the
                    // same name; fields absent from the reply leave defaults.
                    return javaScriptSerializer.Deserialize<T>(content);
                }
            }
        }

        /// <summary>
        /// The ValidateDomainSafeRelay.
        /// </summary>
        /// <param name="domain">The domain<see cref="string"/>.</param>
        /// <returns>The <see cref="bool"/>.</returns>
        public bool ValidateDomainSafeRelay(string domain)
        {
            using (var client = new HttpClient())
            {
                bool isSafeRelayAllowed = false;

                // No JSON media type is added here because this reply is read as plain text, not
                // deserialized.
                client.DefaultRequestHeaders.Accept.Clear();

                // realized for https TLS 1.2+ connection
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                // The domain is not sent; the whole list is fetched on every call and matched
                // locally.
                using (HttpResponseMessage response = client.GetAsync(this.validateHostedSenderUrl).Result)
                {
                    response.EnsureSuccessStatusCode();
                    string content = response.Content.ReadAsStringAsync().Result;

                    // a string with line breaks, split them into an array of strings
                    string[] domains = Regex.Split(content, @"\r\n|\r|\n");

                    // Domain names match in any letter case, and blanks around a list entry are
                    // ignored.
                    if (domains.Any(d => string.Equals(d.Trim(), domain, System.StringComparison.OrdinalIgnoreCase)))
                    {
                        isSafeRelayAllowed = true;
                    }

                    return isSafeRelayAllowed;
                }
            }
        }

        public T ValidateHostedSender<T>(string domain)
        {
            using (var client = new HttpClient())
            {
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                // realized for https TLS 1.2+ connection
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                var javaScriptSerializer = new JavaScriptSerializer();
                // The request body becomes {"domain":"<value>"}, the one field this endpoint
                // receives.
                var postData = new Dictionary<string, string>
                {
                    { "domain", domain }
                };

                string json = javaScriptSerializer.Serialize(postData);

                var data = new StringContent(json, Encoding.UTF8, "application/json");

                // The target address comes from the string table, not from the settings that hold
                // the other two URLs.
                using (HttpResponseMessage response = client.PostAsync(StringTable.CachedString259(), data).Result)
                {
                    response.EnsureSuccessStatusCode();
                    string content = response.Content.ReadAsStringAsync().Result;
                    
                    // The serializer that built the request is reused to read the reply into T.
                    return javaScriptSerializer.Deserialize<T>(content);
                }
            }
        }
    }
}
