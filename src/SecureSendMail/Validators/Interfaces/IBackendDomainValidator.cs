/*
 * Declares domain lookups that take a domain list and a domain book name; GetDomains returns a
 * DomainBookVerifyResponse, and GetValidDomains takes no arguments and returns strings.
 */
using System.Collections.Generic;
using SecureSendMail.Dto;

namespace SecureSendMail.Validators.Interfaces
{
    public interface IBackendDomainValidator
    {
        void ProcessDomainBook(List<string> domainsToCheck, string domainBookName);
        DomainBookVerifyResponse GetDomains(List<string> domainsToCheck, string domainBookName);
        List<string> GetValidDomains();
    }
}
