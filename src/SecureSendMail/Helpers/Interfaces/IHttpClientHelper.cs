/*
 * HTTP helper contract addressed by relative URLs; Get and Post return a caller-chosen type T.
 */
namespace SecureSendMail.Helpers.Interfaces
{
	public interface IHttpClientHelper
	{
		public T Get<T>(string relativeUrl);

		public void DownloadFileToPath(string relativeUrl, string destinationPath);

		public T Post<T>(object body, string relativeUrl);
	}
}
