/*
 * Reads named resource text and a Version from the assembly.
 */
using System;

namespace SecureSendMail.Utils.Interfaces
{
    public interface IAssemblyUtils
    {
        public string GetResourceText(string resourceName);

        public Version GetVersion();
    }
}
