/*
 * Downloads a text domain book from the registry-configured URL and keeps those of the given
 * domains that appear in it. ProcessDomainBook must run before GetValidDomains returns anything
 * but null.
 */
using Adapters;
using App.Strings;
using SecureSendMail.Properties;
using SecureSendMail.Validators.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AddinRegistry
{
    using Resources = SecureSendMail.Properties.Resources;

    public class DomainBookValidator : IDomainBookValidator
    {
        private List<string> _domainList;

        public void ProcessDomainBook(List<string> domainList)
        {
            var domainBookEntries = GetDomainBookEntries();
            // List.Contains is an exact, case-sensitive match against lowercased entries, so a
            // domain given as "Example.com" is dropped.
            _domainList = domainList.Where(x => domainBookEntries.Contains(x)).ToList();
        }

        public List<string> GetValidDomains()
        {
            return _domainList;
        }

        private List<string> GetDomainBookEntries()
        {
            DiagnosticsLogger.LogInfo(StringTable.CachedString333());

            var url = RegistryKeyUtils.DomainBookUrl;

            var downloadUrl = new Uri(url);

            const int timeoutLimit = 15000;
            var fileContent = NetworkHelper.ReadTextFromUri(downloadUrl, timeoutLimit, url);

            var lines = (fileContent).Split('\n');
            // A download with no line containing the marker string is rejected with an
            // AppException that names the URL.
            if (!lines.Any(x => x.Contains(StringTable.CachedString334())))
            {
                throw new AppException(string.Format(Resources.DomainBookException, url));
            }

            // Lines holding either excluded marker are dropped. Trim also strips the '\r' left
            // behind when CRLF text is split on '\n'.
            return lines.Where(x => !x.Contains(StringTable.CachedString335()) && !x.Contains(StringTable.CachedString293()))
                .Select(x => x.ToLower().Trim())
                .ToList();
        }
    }
}
