/*
 * Declares a single void operation that takes a list of domains to check.
 */
using System.Collections.Generic;

namespace SecureSendMail.Validators.Interfaces
{
    public interface IDomainsValidator
    {
        void ResetDomainLists(List<string> domainsToCheck);
    }
}
