/*
 * Five property-schema URIs in the MAPI namespace form. Two are proptag URIs addressed by a hex
 * tag. The other three are named string properties under one shared property-set GUID, for X-BCC,
 * X-CC and X-To.
 */
namespace Adapters
{
	public static class MapiSchemaUris
	{
		public const string ProptagSmtpAddress = "http://schemas.microsoft.com/mapi/proptag/0x39FE001E";

		public const string XBccHeader = "http://schemas.microsoft.com/mapi/string/{00020386-0000-0000-C000-000000000046}/X-BCC";

		public const string XCcHeader = "http://schemas.microsoft.com/mapi/string/{00020386-0000-0000-C000-000000000046}/X-CC";

		public const string XToHeader = "http://schemas.microsoft.com/mapi/string/{00020386-0000-0000-C000-000000000046}/X-To";

		public const string ProptagAddressList = "http://schemas.microsoft.com/mapi/proptag/0x800F101E";
	}
}
