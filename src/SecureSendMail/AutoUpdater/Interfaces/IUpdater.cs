/*
 * Contract for one void update check that receives a System.Version argument.
 */
using System;

namespace SecureSendMail.AutoUpdater.Interfaces
{
    public interface IUpdater
    {
        public void CheckForUpdates(Version currentVersion);
    }
}
