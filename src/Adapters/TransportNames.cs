/*
 * Three lowercase transport-type strings; ordinal comparison against differently cased input
 * fails.
 */
namespace Adapters
{
	public static class TransportNames
	{
		public const string ExchangeProtocol = "ex";

		public const string MapiPdlProtocol = "mapipdl";

		public const string SmtpProtocol = "smtp";
	}
}
