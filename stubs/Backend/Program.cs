// Stand-in for the servers the add-in calls through its settings: starts BackendServer on
// 127.0.0.1 and serves until the process is ended.
//
// Usage: mono Backend.exe [port] [--data <folder>] [--addin <SecureSendMail.dll>] [--version-error]
// Defaults: port 8765, the data folder beside the project (stubs/Backend/data), the add-in built
// in src/bin/Debug/net48.

using System;
using System.IO;
using System.Threading;

namespace Backend
{
	public static class Program
	{
		public static void Main(string[] args)
		{
			var exeFolder = AppDomain.CurrentDomain.BaseDirectory;
			var port = 8765;
			var dataFolder = Path.GetFullPath(Path.Combine(exeFolder, "..", "..", "..", "data"));
			var addinPath = Path.GetFullPath(Path.Combine(exeFolder, "..", "..", "..", "..", "..", "src", "bin", "Debug", "net48", "SecureSendMail.dll"));
			var versionError = false;

			for (var i = 0; i < args.Length; i++)
			{
				switch (args[i])
				{
					case "--data":
						dataFolder = Path.GetFullPath(args[++i]);
						break;
					case "--addin":
						addinPath = Path.GetFullPath(args[++i]);
						break;
					case "--version-error":
						versionError = true;
						break;
					default:
						port = int.Parse(args[i]);
						break;
				}
			}

			var server = new BackendServer(dataFolder) { AddinPath = addinPath, VersionError = versionError };
			server.Start(port);
			Console.WriteLine("Backend stand-in on http://127.0.0.1:{0}/ (data {1})", port, dataFolder);
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
