/*
 * Public mail exception subtype that carries only a message string.
 */
namespace Adapters
{
    public class ValidationException : MailException
    {
        public ValidationException(string message) : base(message)
        {
        }
    }
}
