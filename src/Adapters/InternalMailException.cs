/*
 * Mail exception subtype, visible only inside its assembly, carrying a message.
 */
using Adapters;

namespace Adapters
{
    internal class InternalMailException : MailException
    {
        public InternalMailException(string message) : base(message)
        {
        }
    }
}
