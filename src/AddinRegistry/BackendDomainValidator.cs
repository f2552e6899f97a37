/*
 * Asks a backend service which of the given domains appear in a named domain book and keeps those
 * as the valid list. ProcessDomainBook must run before GetValidDomains, which otherwise returns
 * null.
 */
using Adapters;
using App.Strings;
using SecureSendMail.Dto;
using SecureSendMail.Helpers.Interfaces;
using SecureSendMail.Validators.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AddinRegistry
{
    public class BackendDomainValidator : IBackendDomainValidator
    {
        private IHttpClientHelper _httpClientHelper;

        private List<string> _domainList;

        public BackendDomainValidator(IHttpClientHelper httpClientHelper)
        {
            _httpClientHelper = httpClientHelper;
        }

        public List<string> GetValidDomains()
        {
            return _domainList;
        }

        public void ProcessDomainBook(List<string> domainList, string domainBookName)
        {
            var result = GetDomains(domainList, domainBookName);
            // Keeps only the entries the service flagged IsInDomainBook, in the order the reply
            // lists them.
            _domainList = result.DomainBookStatus.Where(x => x.IsInDomainBook).Select(x => x.DomainName).ToList();
        }

        public DomainBookVerifyResponse GetDomains(List<string> domainList, string domainBookName)
        {
            DiagnosticsLogger.LogInfo(StringTable.CachedString330());

            try
            {
                var request = new DomainBookVerifyRequest { DomainBookNames = domainList };

                // The domain book name is formatted into the endpoint template; the domains travel
                // in the request's DomainBookNames field.
                var result = _httpClientHelper.Post<DomainBookVerifyResponse>(request, string.Format(StringTable.CachedString331(), domainBookName));

                // A null reply, a missing status list and an empty one all count as failure.
                if (result == null || result.DomainBookStatus == null || result.DomainBookStatus.Count == 0)
                {
                    throw new BackendDomainBookException(StringTable.CachedString332());
                }

                return result;
            }
            catch (Exception ex)
            {
                // Every failure, including the empty-reply one, is rethrown as BackendDomainBookException with only
                // the message kept.
                throw new BackendDomainBookException(ex.Message);
            }
        }
    }
}
