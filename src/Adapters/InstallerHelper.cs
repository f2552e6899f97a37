/*
 * Resolves which relative backend URL to call for the domain book type reported by the header
 * utilities.
 */
using App.Strings;
using SecureSendMail.Helpers.Interfaces;
using SecureSendMail.Utils.Interfaces;

namespace Adapters
{
    public class InstallerHelper : IInstallerHelper
    {
        private readonly IHeaderUtils _headerUtils;

        public InstallerHelper(IHeaderUtils headerUtils)
        {
            _headerUtils = headerUtils;
        }

        /// <summary>
        /// Compares the type against three string-table entries in turn and returns the matching
        /// entry's URL.
        /// </summary>
        public string GetRelativeCheckDomainsBackendUrl()
        {
            string domainBookType = _headerUtils.GetDomainBookType();
            if (domainBookType == StringTable.CachedString38())
            {
                return StringTable.CachedString254();
            }
            if (domainBookType == StringTable.CachedString37())
            {
                return StringTable.CachedString42();
            }
            if (domainBookType == StringTable.CachedString40())
            {
                return StringTable.CachedString255();
            }
            // Any other value, including null, gets this default URL.
            return StringTable.CachedString256();
        }
    }
}
