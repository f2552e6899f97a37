/*
 * Reads embedded text resources and reports a version for the add-in. GetResourceText scans the
 * executing assembly's manifest resource names, ignoring case, and returns the whole text of the
 * first match, or null when no name matches.
 */
using SecureSendMail.Utils.Interfaces;
using System;
using System.IO;
using System.Reflection;

namespace AddinRegistry
{
    public class AssemblyUtils : IAssemblyUtils
    {
        public string GetResourceText(string resourceName)
        {
            var assembly = Assembly.GetExecutingAssembly();
            var resourceNames = assembly.GetManifestResourceNames();
            for (int i = 0; i < resourceNames.Length; i++)
            {
                if (string.Compare(resourceName, resourceNames[i], StringComparison.OrdinalIgnoreCase) == 0)
                {
                    using (StreamReader resourceReader = new StreamReader(assembly.GetManifestResourceStream(resourceNames[i])))
                    {
                        if (resourceReader != null)
                        {
                            return resourceReader.ReadToEnd();
                        }
                    }
                }
            }
            return null;
        }

        public Version GetVersion()
        {
            // The version comes from the assembly that defines SecureSendRibbon, which need not be
            // the executing one that GetResourceText reads.
            Assembly assembly = Assembly.GetAssembly(typeof(SecureSendMail.SecureSendRibbon));
            return assembly.GetName().Version;
        }
    }
}
