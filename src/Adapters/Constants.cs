/*
 * Holds values shared across the add-in: integer settings, the MAPI string property-set namespace,
 * protocol names and property tags copied from other constant classes, the at-sign delimiter and
 * an email address pattern.
 */
namespace Adapters
{
    public static class Constants
    {
    	public static int Zero = 0;
        public static int One = 1;
        public static int AddinType = 3;

        /// <summary>
        /// Named MAPI properties of the add-in live in the public strings property set.
        /// </summary>
        public const string CustomPropertiesNamespace = "http://schemas.microsoft.com/mapi/string/{00020329-0000-0000-C000-000000000046}/";

        public const string Ex = TransportNames.ExchangeProtocol;

        public const string Dl = TransportNames.MapiPdlProtocol;

        public const string Smtp = TransportNames.SmtpProtocol;

        public const string SmtpAddressProp = MapiSchemaUris.ProptagSmtpAddress;

        public const string ExchangeDNProperty = MapiSchemaUris.ProptagAddressList;

        public const string EmailDomainDelimiter = Separators.AtSign;

        public const string EmailRegexString = @"^[^@\s]+@[^@\s]+\.[^@\s]+$";
    }
}
