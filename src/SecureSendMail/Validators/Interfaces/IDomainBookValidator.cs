/*
 * Declares a void step over domains to check and a parameterless getter returning valid domains as
 * strings.
 */
using System.Collections.Generic;

namespace SecureSendMail.Validators.Interfaces
{
    public interface IDomainBookValidator
    {
        void ProcessDomainBook(List<string> domainsToCheck);
        List<string> GetValidDomains();
    }
}
