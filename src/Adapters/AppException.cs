/*
 * Exception type that carries only a message, passed to the base.
 */
using System;

namespace Adapters
{
    public class AppException : Exception
    {
        public AppException(string message) : base(message)
        {
        }
    }
}
