/*
 * Four viewer display-name strings in Dutch; the last two extend PremiumViewer with a suffix after
 * a space.
 */
namespace Adapters
{
	public static class ViewerNames
	{
		public const string StandardViewer = "Standaard";

		public const string PremiumViewer = "Premium Viewer";

		public const string PremiumViewerControl = "Premium Viewer 06-controle";

		public const string PremiumViewerMandatory = "Premium Viewer 06-verplicht";
	}
}
