/*
 * JSON shape of one domain's result, mapping domainName and isInDomainBook onto properties through
 * Newtonsoft.Json attributes.
 */
using Newtonsoft.Json;

namespace SecureSendMail.Dto
{
    public class DomainBookCheck
    {
        [JsonProperty(PropertyName = "domainName")]
        public string DomainName { get; set; }

        [JsonProperty(PropertyName = "isInDomainBook")]
        public bool IsInDomainBook { get; set; }
    }
}
