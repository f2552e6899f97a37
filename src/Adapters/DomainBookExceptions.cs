/*
 * Two exception types derive from MailException, and the backend one also carries a settable
 * Number and Label beside its message.
 */
namespace Adapters
{
    public class BackendDomainBookException : MailException
    {
        public BackendDomainBookException(string message) : base(message) { }

        public int Number { get; set; }

        public string Label { get; set; }
    }

    class DomainBookUrlNotAllowedException : MailException
    {
        public DomainBookUrlNotAllowedException(string message) : base(message) { }
    }
}
