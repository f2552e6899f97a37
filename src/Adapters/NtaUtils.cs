/*
 * Validates senders and recipients with a compliancy helper and keeps each outcome for twelve
 * hours in two in-memory caches. ValidateSenderAccount and ValidateRecipient query the helper and
 * store a bool. The Is...Validated methods only ask whether an entry exists. The Is...Valid
 * methods also require the stored bool to be true. Both caches are static, so every instance
 * shares the same entries.
 */
using System;
using System.Runtime.Caching;

using Microsoft.Office.Interop.Outlook;

using App.Strings;
using SecureSendMail.Dto;
using SecureSendMail.Helpers.Interfaces;
using SecureSendMail.Utils.Interfaces;
using SecureSendMail.Validators.Interfaces;

namespace Adapters
{
    public class NtaUtils : INtaUtils
    {
        private readonly INtaCompliancyHelper _ntaCompliancyHelper;
        private readonly IMailItemUtils _mailItemUtils;
        /// <summary>
        /// Static, so an entry written through one instance is visible to all of them.
        /// ValidateRecipient stores its entries here keyed by domain.
        /// </summary>
        private static ObjectCache _recipientCache = new MemoryCache(StringTable.CachedString326(), null);
        private static ObjectCache _senderCache = new MemoryCache(StringTable.CachedString327(), null);
        private readonly IAccountValidator _accountValidator;

        public NtaUtils(IMailItemUtils mailItemUtils, IAccountValidator accountValidator, INtaCompliancyHelper ntaCompliancyHelper)
        {
            _mailItemUtils = mailItemUtils;
            _accountValidator = accountValidator;
            _ntaCompliancyHelper = ntaCompliancyHelper;
        }

        public void ValidateSenderAccount(Account senderAccount)
        {
            // Hosted-mail senders are checked by full address, and the NtaAllowed flag is cached.
            // Other senders are checked by domain through the safe-relay lookup. Both cases key
            // the cache by the full SMTP address. ObjectCache.Add leaves an existing unexpired
            // entry in place, so a repeat call within twelve hours keeps the first result.
            if (_accountValidator.AccountIsHostedMail(senderAccount))
            {
                var response = _ntaCompliancyHelper.ValidateHostedSender<HostedMailNtaCompliancyInfo>(senderAccount.SmtpAddress);
                _senderCache.Add(senderAccount.SmtpAddress, response.NtaAllowed, GetExpirationDate());
                return;
            }

            var domain = _mailItemUtils.GetDomainFromAddress(senderAccount.SmtpAddress);
            var result = _ntaCompliancyHelper.ValidateDomainSafeRelay(domain);
            _senderCache.Add(senderAccount.SmtpAddress, result, GetExpirationDate());
        }

        public bool IsSenderValidated(string senderMailAddress)
        {
            return _senderCache.Contains(senderMailAddress);
        }

        public bool IsRecipientValidated(string recipientMailAddress)
        {
            return _recipientCache.Contains(recipientMailAddress);
        }

        public bool IsRecipientValid(string recipientMailAddress)
        {
            // False when no entry exists; otherwise the stored bool decides.
            return _recipientCache.Contains(recipientMailAddress) && (bool)_recipientCache.Get(recipientMailAddress);
        }

        public bool IsSenderValid(string senderMailAddress)
        {
            return _senderCache.Contains(senderMailAddress) && (bool)_senderCache.Get(senderMailAddress);
        }

        public bool ValidateRecipient (string recipientMailAddress)
        {
            var domain = _mailItemUtils.GetDomainFromAddress(recipientMailAddress);
            var result = _ntaCompliancyHelper.ValidateDomain<NtaCompliancyInfo>(domain);
            // The key is the domain, not the full address, so IsRecipientValid finds this entry
            // only when given that same domain string.
            _recipientCache.Add(domain, result.Valid, GetExpirationDate());
            return result.Valid;
        }

        private DateTimeOffset GetExpirationDate()
        {
            // Absolute expiry in local time: an entry added at 09:00 is dropped at 21:00.
            return DateTimeOffset.Now.AddHours(12);
        }
    }
}
