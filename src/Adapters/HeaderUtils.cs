/*
 * Builds a short diagnostic header describing the add-in installation from registry settings, the
 * assembly version and the host Outlook version. GetHeaderData joins these pieces into one string
 * separated by <br>, and relies on GetDomainBookType to turn the configured domain book setting
 * into a display label.
 */
using AddinRegistry;
using App.Strings;
using SecureSendMail.Utils.Interfaces;

namespace Adapters
{
    public class HeaderUtils : IHeaderUtils
    {
        private readonly IRegistryKeyUtils _registryKeyUtils;
        private readonly IAssemblyUtils _assemblyUtils;

        public HeaderUtils(IRegistryKeyUtils registyKeyUtils, IAssemblyUtils assemblyUtils)
        {
            _registryKeyUtils = registyKeyUtils;
            _assemblyUtils = assemblyUtils;
        }

        public string GetHeaderData()
        {
            PhoneRequirement whichProces = RegistryKeyUtils.AddinType;
            string book = GetDomainBookType();
            string connectorVersion = AddInGlobals.GetAddIn().Application.Version;

            // The addin type is printed as its numeric enum value next to the install type, and
            // the Outlook application version fills the Connector field at the end.
            return string.Format(
                "Versie: | {0} <br> Proces: | {1} ({2} | {3}) <br> {4} <br> Connector versie: | {6} <br>",
                _assemblyUtils.GetVersion(), StringTable.CachedString292(), (int)whichProces, _registryKeyUtils.GetInstallType(), book,
                StringTable.CachedString293(),connectorVersion);
        }

        /// <summary>
        /// Maps the DomainBookUrl registry setting to a label. Null gives an empty string, the
        /// exact names Ontwikkel, Productie, Prototype and Acceptatie each get their own string,
        /// and any other value is checked for BUC anywhere in it, ignoring case.
        /// </summary>
        public string GetDomainBookType()
        {
            string domain = RegistryKeyUtils.DomainBookUrl;
            if (domain == null)
            {
                return string.Empty;
            }

            string result;
            switch (domain)
            {
                case "Ontwikkel":
                    result = StringTable.CachedString38();
                    break;
                case "Productie":
                    result = StringTable.CachedString298();
                    break;
                case "Prototype":
                    result = StringTable.CachedString39();
                    break;
                case "Acceptatie":
                    result = StringTable.CachedString40();
                    break;
                // The switch cases compare case-sensitively, so "productie" lands here. It
                // contains no BUC and gets CachedString300, while "test-buc" gets CachedString301.
                default:
                    result = domain.IndexOf("BUC", System.StringComparison.CurrentCultureIgnoreCase) >= 0
                           ? StringTable.CachedString301() : StringTable.CachedString300();
                    break;
            }

            return result;
        }
    }
}
