/*
 * Reads text from a file URI directly, or from an http or https URI after network probes that turn
 * a failed download into an AppException saying what went wrong. For web URIs, ReadTextFromUri
 * first runs a ping and a reference-page download in parallel and stops if both fail. It then
 * downloads the target and the reference page in parallel, so an unreachable backend can be told
 * apart from a missing connection. The probes catch their own exceptions and report failure as
 * false or null. Any other URI scheme raises a MailException.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using App.Strings;
using SecureSendMail.Properties;

namespace Adapters
{
    using Resources = SecureSendMail.Properties.Resources;

    public static class NetworkHelper
    {
        /// <summary>
        /// Starts both probes at once and blocks until both finish, so the wait is set by the
        /// slower one, each having a 5000 ms limit. Only one of them needs to succeed.
        /// </summary>
        private static bool CheckInternetConnectivity()
        {
            var CheckGoogle = Task.Factory.StartNew(() => CheckConnection());
            var CheckNetworkUrl = Task.Factory.StartNew(() => CheckWebConnection());

            Task.WaitAll(CheckGoogle, CheckNetworkUrl);
            // A failure to connect to Google happens when no network connection is present. But other networks may
            // block certain domains, like if you are connected to a mobile network without sufficient credit
            // or Captive portals that you need to register first.
            return CheckGoogle.Result || CheckNetworkUrl.Result != null;
        }

        /// <summary>
        /// The timeout applies only to the target download and its paired reference download, not
        /// to the connectivity precheck. backendUrl is used only to format error messages.
        /// </summary>
        public static string ReadTextFromUri(this Uri url, int timeoutInMilliseconds, string backendUrl)
        {
            try
            {
                if (url.Scheme == Uri.UriSchemeFile)
                {
                    return System.IO.File.ReadAllText(url.LocalPath);
                }
                else if (url.Scheme == Uri.UriSchemeHttps || url.Scheme == Uri.UriSchemeHttp)
                {
                    if (!CheckInternetConnectivity())
                    {
                        throw new AppException(string.Format(Resources.NoInternetConnectionText, backendUrl));
                    }

                    // The out value is non-null exactly when the status is BackendOK, so it is
                    // only read in that branch.
                    var result = RetrieveResponseFromBackendUrl(url, timeoutInMilliseconds, out string response);
                    switch (result)
                    {
                        case InternetStatus.BackendOK:
                            return response;
                        case InternetStatus.NoInternetConnection:
                            throw new AppException(string.Format(Resources.BadInternetConnectionText, backendUrl));
                        case InternetStatus.DomainBook:
                        // Any status not handled above reports the domain book as unavailable.
                        default:
                            throw new AppException(string.Format(Resources.DomainBookNotAvailableText, backendUrl));
                    }
                }
                else
                {
                    throw new MailException(StringTable.CachedString222());
                }
            }
            catch (AppException)
            {
                throw;
            }
        }

        /// <summary>
        /// Classifies by two parallel downloads. If the target body arrives, the result is
        /// BackendOK whatever the reference gives. If the target fails but the reference succeeds,
        /// the result is DomainBook. If both fail, the result is NoInternetConnection.
        /// </summary>
        private static InternetStatus RetrieveResponseFromBackendUrl(Uri url, int timeoutInMilliseconds, out string tryResponse)
        {
            var backendResponse = Task.Factory.StartNew(() => CheckConnection(url.AbsoluteUri, timeoutInMilliseconds)); // The check for this url is critical
            var googleResponse = Task.Factory.StartNew(() => CheckConnection(StringTable.CachedString224(), timeoutInMilliseconds));

            Task.WaitAll(backendResponse, googleResponse);

            tryResponse = backendResponse.Result;

            if (tryResponse != null)
            {
                return InternetStatus.BackendOK;
            }

            return googleResponse.Result == null ? InternetStatus.NoInternetConnection : InternetStatus.DomainBook;
        }

        /// <summary>
        /// Any exception counts as unreachable, as does any reply status other than Success, for
        /// example a timeout after 5000 ms.
        /// </summary>
        private static bool IsHostAccessible(string hostNameOrAddress)
        {
            try
            {
                using (Ping ping = new Ping())
                {
                    PingReply pingReply = ping.Send(hostNameOrAddress, 5000);
                    return pingReply.Status == IPStatus.Success;
                }
            }
            catch
            {
                return false; // something unexpected went wrong (DNS name could not be resolved, ...)
            }
        }

        /// <summary>
        /// Returns the whole response body, or null on any failure, including a timeout or a
        /// WebException for an HTTP error status. An empty body returns an empty string, not null,
        /// so callers count it as success.
        /// </summary>
        private static string CheckConnection(string _URL, int Timeoutms)
        {
            try
            {
                var request = WebRequest.Create(_URL);
                request.Timeout = Timeoutms;

                using (var response = request.GetResponse())
                using (var stream = response.GetResponseStream())
                using (var reader = new System.IO.StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// This parameterless overload returns a ping result for a host from the string table,
        /// unlike the URL overload, which returns body text.
        /// </summary>
        private static bool CheckConnection()
        {
            return IsHostAccessible(StringTable.CachedString223());
        }

        private static string CheckWebConnection()
        {
            return CheckConnection(StringTable.CachedString224(), 5000);
        }
    }
}
