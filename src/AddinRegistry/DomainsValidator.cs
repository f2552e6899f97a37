/*
 * Builds the process-wide list of allowed mail domains from a given list of domains. It first
 * checks the domain book URL configured in the registry, which must be https and exactly match a
 * whitelist entry. It then asks the backend validator to process the domains using a relative URL
 * from the installer helper. A BackendDomainBookException from that path switches to the domain
 * book validator instead. The result goes into the static ValidDomains, which AccountValidator
 * picks up through SetValidDomains; null or empty input leaves it unchanged.
 */
using Adapters;
using App.Strings;
using SecureSendMail.Helpers.Interfaces;
using SecureSendMail.Properties;
using SecureSendMail.Validators.Interfaces;
using System;
using System.Collections.Generic;

namespace AddinRegistry
{
    using Resources = SecureSendMail.Properties.Resources;

    public class DomainsValidator : IDomainsValidator
    {
        private readonly IInstallerHelper _installerHelper;
        private readonly IBackendDomainValidator _backendDomainValidator;
        private readonly IDomainBookValidator _domainBookValidator;

        public DomainsValidator(IInstallerHelper installerHelper, IBackendDomainValidator backendDomainValidator, IDomainBookValidator domainBookValidator)
        {
            _installerHelper = installerHelper;
            _backendDomainValidator = backendDomainValidator;
            _domainBookValidator = domainBookValidator;
        }

        /// <summary>
        /// Compared against the full URL string exactly, so a trailing slash or a difference in
        /// case is rejected.
        /// </summary>
        private static readonly List<string> urlWhitelist = new List<string>()
        {
            StringTable.CachedString294(),
            StringTable.CachedString296(),
            StringTable.CachedString297()
        };

        /// <summary>
        /// Static and shared by all instances; it stays null until ResetDomainLists succeeds once.
        /// </summary>
        public static List<string> ValidDomains { get; set; }

        public void ResetDomainLists(List<string> domains)
        {
            if (domains != null && domains.Count > 0)
            {
                try
                {
                    DiagnosticsLogger.LogInfo(StringTable.CachedString356());

                    // The configured address is checked first, so a rejected address leads to the
                    // fallback path only when the exception it raises is a BackendDomainBookException.
                    ValidateAccountsDomainbook();

                    string relativeUrl = _installerHelper.GetRelativeCheckDomainsBackendUrl();

                    _backendDomainValidator.ProcessDomainBook(domains, relativeUrl);

                    ValidDomains = _backendDomainValidator.GetValidDomains();
                }
                catch (BackendDomainBookException)
                {
                    try
                    {
                        // The fallback gets the same domains but no relative URL, and its result
                        // replaces ValidDomains the same way.
                        _domainBookValidator.ProcessDomainBook(domains);

                        ValidDomains = _domainBookValidator.GetValidDomains();
                    }
                    catch (AppException)
                    {
                        throw;
                    }
                    catch (DomainBookUrlNotAllowedException)
                    {
                        throw;
                    }
                }
                catch
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Failures are mapped to distinct exceptions. A null or empty URL raises AppException with
        /// the first message, and a malformed URL raises it with the second. A URL that is not
        /// https or not whitelisted raises DomainBookUrlNotAllowedException, and any other
        /// exception becomes AppException with the third message.
        /// </summary>
        private void ValidateAccountsDomainbook()
        {
            var domainBookUrl = RegistryKeyUtils.DomainBookUrl;
            if (domainBookUrl == null|| domainBookUrl == string.Empty)
            {
                throw new AppException(Resources.ValidateDomainBookErrorMessage1);
            }
            try
            {
                
                Uri domainBookUri = new Uri(domainBookUrl);                
                // Both tests must pass: a whitelisted URL written with http still fails the scheme
                // check.
                if (domainBookUri.Scheme != Uri.UriSchemeHttps ||!urlWhitelist.Contains(domainBookUrl))
                {
                    throw new DomainBookUrlNotAllowedException(string.Format(Resources.ProblemWithDomainBookText, domainBookUrl));
                }
            }
            catch (UriFormatException)
            {
                throw new AppException(Resources.ValidateDomainBookErrorMessage2);
            }
            catch (DomainBookUrlNotAllowedException)
            {
                throw;
            }
            catch (MailException)
            {
                throw;
            }
            catch (AppException)
            {
                throw;
            }
            catch (Exception)
            {
                throw new AppException(Resources.ValidateDomainBookErrorMessage3);
            }
        }
    }
}
