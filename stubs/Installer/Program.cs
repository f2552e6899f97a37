// Stand-in for the Windows Installer program that DownloadAndInstallForm starts: installs nothing,
// appends the command line it was started with to a file and exits 0.

using System;
using System.IO;
using System.Linq;

namespace Installer
{
	public static class Program
	{
		/// <summary>
		/// Environment variable naming the file the command lines are appended to; unset, the file
		/// is installer-standin.log in the temp folder.
		/// </summary>
		public const string LogVariable = "INSTALLER_STANDIN_LOG";

		public static int Main(string[] args)
		{
			var logPath = Environment.GetEnvironmentVariable(LogVariable);
			if (string.IsNullOrEmpty(logPath))
			{
				logPath = Path.Combine(Path.GetTempPath(), "installer-standin.log");
			}

			// One line per start; arguments holding a space (or empty) are quoted again.
			var line = string.Join(" ", args.Select(a => a.Length == 0 || a.Contains(" ") ? "\"" + a + "\"" : a));
			File.AppendAllText(logPath, line + Environment.NewLine);
			return 0;
		}
	}
}
