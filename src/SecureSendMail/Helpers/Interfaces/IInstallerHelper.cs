/*
 * Supplies one relative backend URL string for domain checks.
 */
namespace SecureSendMail.Helpers.Interfaces
{
    public interface IInstallerHelper
    {
        public string GetRelativeCheckDomainsBackendUrl();
    }
}
