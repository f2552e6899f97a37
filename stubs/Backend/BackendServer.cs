// Stand-in for the servers the add-in calls through SecureSendMail.Properties.Settings: domain book
// verification, the NTA checks, the release version and the update package. A loopback HTTP
// server answering from the plain data files in its data folder, computed from each request.

using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;

namespace Backend
{
	/// <summary>
	/// Serves, on http://127.0.0.1:port/:
	/// /api... (ApiUrlProd plus the add-in's relative addresses): POST domain book verification,
	/// GET with Accept application/json the release version, GET with Accept
	/// application/octet-stream the update package zip;
	/// /nta/domain/{domain} (ApiUrlNtaCompliancyProd): the domain's compliance;
	/// /nta/verified (ApiUrlNtaCompliancySafeRelayProd): the verified sender domains, one a line.
	/// </summary>
	public class BackendServer
	{
		private const string ApiPath = "/api";
		private const string NtaDomainPath = "/nta/domain/";
		private const string NtaVerifiedPath = "/nta/verified";

		private readonly string _dataFolder;
		private HttpListener _listener;
		private Thread _thread;

		/// <summary>
		/// dataFolder holds domainbook.txt, nta-compliant.txt, nta-verified.txt, version.txt and
		/// packages.txt.
		/// </summary>
		public BackendServer(string dataFolder)
		{
			_dataFolder = dataFolder;
		}

		/// <summary>
		/// When set, the release version request is answered with status 500.
		/// </summary>
		public bool VersionError { get; set; }

		/// <summary>
		/// The add-in assembly whose string table names the update packages' properties; null uses
		/// the SecureSendMail assembly loaded in, or found beside, the process.
		/// </summary>
		public string AddinPath { get; set; }

		public void Start(int port)
		{
			_listener = new HttpListener();
			_listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
			_listener.Start();
			_thread = new Thread(Serve) { IsBackground = true };
			_thread.Start();
		}

		public void Stop()
		{
			_listener.Close();
			_thread.Join();
		}

		private void Serve()
		{
			while (true)
			{
				HttpListenerContext context;
				try
				{
					context = _listener.GetContext();
				}
				catch (Exception)
				{
					// The listener was stopped.
					return;
				}

				var response = context.Response;
				var route = "unknown";
				try
				{
					route = Answer(context.Request, response);
				}
				catch (Exception ex)
				{
					Write(response, 500, "text/plain", Encoding.UTF8.GetBytes(ex.Message));
				}

				// The route, not the address: the add-in's relative addresses come from its string table.
				Console.WriteLine("{0} -> {1}", route, response.StatusCode);
				response.Close();
			}
		}

		private string Answer(HttpListenerRequest request, HttpListenerResponse response)
		{
			var path = request.Url.AbsolutePath;
			var serializer = new JavaScriptSerializer();

			if (path.StartsWith(NtaDomainPath, StringComparison.Ordinal))
			{
				var domain = Uri.UnescapeDataString(path.Substring(NtaDomainPath.Length));
				var valid = ReadList("nta-compliant.txt").Contains(domain, StringComparer.OrdinalIgnoreCase);
				WriteJson(response, serializer.Serialize(new { valid }));
				return "nta domain";
			}
			else if (path.TrimEnd('/') == NtaVerifiedPath)
			{
				var lines = string.Join("\r\n", ReadList("nta-verified.txt"));
				Write(response, 200, "text/plain", Encoding.UTF8.GetBytes(lines));
				return "nta verified";
			}
			else if (path.StartsWith(ApiPath, StringComparison.Ordinal) && request.HttpMethod == "POST")
			{
				string body;
				using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
				{
					body = reader.ReadToEnd();
				}

				var names = serializer.Deserialize<Dictionary<string, object>>(body)["domainBookNames"] as ArrayList;
				var book = ReadList("domainbook.txt");
				var status = names.Cast<string>()
					.Select(name => new { domainName = name, isInDomainBook = book.Contains(name, StringComparer.OrdinalIgnoreCase) });
				WriteJson(response, serializer.Serialize(new { domainBookStatus = status.ToList() }));
				return "domain book";
			}
			else if (path.StartsWith(ApiPath, StringComparison.Ordinal) && Accepts(request, "application/json"))
			{
				if (VersionError)
				{
					Write(response, 500, "text/plain", Encoding.UTF8.GetBytes("version unavailable"));
					return "version";
				}

				WriteJson(response, serializer.Serialize(new { version = ReadList("version.txt").First() }));
				return "version";
			}
			else if (path.StartsWith(ApiPath, StringComparison.Ordinal) && Accepts(request, "application/octet-stream"))
			{
				Write(response, 200, "application/octet-stream", BuildUpdateZip());
				return "update package";
			}

			Write(response, 404, "text/plain", Encoding.UTF8.GetBytes("not found"));
			return "unknown";
		}

		/// <summary>
		/// One package per line of packages.txt (name, add-in type number, user or machine), each
		/// a property table of Name=Value lines as the DTF stand-in reads it. The file name, the
		/// property names and the user install's mode value are the add-in's own (its string
		/// table), read at run time.
		/// </summary>
		private byte[] BuildUpdateZip()
		{
			var packagePattern = AddinString(31);
			var typeProperty = AddinString(49);
			var modeProperty = AddinString(50);
			var userMode = AddinString(30);

			using (var stream = new MemoryStream())
			{
				using (var zip = new ZipArchive(stream, ZipArchiveMode.Create))
				{
					foreach (var line in ReadList("packages.txt"))
					{
						var fields = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
						var mode = fields[2] == "user" ? userMode : string.Empty;
						var entry = zip.CreateEntry(packagePattern.Replace("*", fields[0]));
						using (var writer = new StreamWriter(entry.Open(), new UTF8Encoding(false)))
						{
							writer.Write("{0}={1}\n{2}={3}\n", typeProperty, fields[1], modeProperty, mode);
						}
					}
				}

				return stream.ToArray();
			}
		}

		private string AddinString(int number)
		{
			var assembly = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == "SecureSendMail")
				?? (AddinPath != null ? Assembly.LoadFrom(AddinPath) : Assembly.Load("SecureSendMail"));
			var getter = assembly.GetType("App.Strings.StringTable", true).GetMethod("CachedString" + number);
			return (string)getter.Invoke(null, null);
		}

		/// <summary>
		/// The data file's lines, trimmed, without empty lines and # comments.
		/// </summary>
		private List<string> ReadList(string fileName)
		{
			return File.ReadAllLines(Path.Combine(_dataFolder, fileName))
				.Select(line => line.Trim())
				.Where(line => line.Length > 0 && !line.StartsWith("#", StringComparison.Ordinal))
				.ToList();
		}

		private static bool Accepts(HttpListenerRequest request, string mediaType)
		{
			return request.AcceptTypes != null && request.AcceptTypes.Any(type => type.StartsWith(mediaType, StringComparison.OrdinalIgnoreCase));
		}

		private static void WriteJson(HttpListenerResponse response, string json)
		{
			Write(response, 200, "application/json", Encoding.UTF8.GetBytes(json));
		}

		private static void Write(HttpListenerResponse response, int status, string contentType, byte[] body)
		{
			response.StatusCode = status;
			response.ContentType = contentType;
			response.ContentLength64 = body.Length;
			response.OutputStream.Write(body, 0, body.Length);
		}
	}
}
