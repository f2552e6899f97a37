// Stand-in for Windows Installer's DTF: Microsoft.Deployment.WindowsInstaller.DatabaseOpenMode.

namespace Microsoft.Deployment.WindowsInstaller
{
	/// <summary>
	/// How a package database is opened; the stand-in only reads.
	/// </summary>
	public enum DatabaseOpenMode
	{
		ReadOnly = 0
	}
}
