/*
 * Contract exposing two parameterless string getters: header data and domain book type.
 */
namespace SecureSendMail.Utils.Interfaces
{
    public interface IHeaderUtils
    {
        public string GetHeaderData();

        public string GetDomainBookType();
    }
}
