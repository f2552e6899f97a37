/*
 * Exception carrying only a message; the other mail exceptions derive from it.
 */
using System;

namespace Adapters
{
    public class MailException : Exception
    {
        public MailException(string message) : base(message)
        {
        }
    }
}
