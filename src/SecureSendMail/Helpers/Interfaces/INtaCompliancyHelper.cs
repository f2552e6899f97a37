/*
 * Compliance helper contract: the two generic Validate methods return a caller-chosen T, while
 * ValidateDomainSafeRelay returns bool.
 */
namespace SecureSendMail.Helpers.Interfaces
{
	public interface INtaCompliancyHelper
	{
		public T ValidateDomain<T>(string domainToBeChecked);

		public T ValidateHostedSender<T>(string addressToBeChecked);

		public bool ValidateDomainSafeRelay(string domainToBeChecked);
	}
}
