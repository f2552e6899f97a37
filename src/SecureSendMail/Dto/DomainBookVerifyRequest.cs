/*
 * JSON request body listing the domain names to check, serialized under the domainBookNames key.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace SecureSendMail.Dto
{
    public class DomainBookVerifyRequest
    {
        [JsonProperty(PropertyName = "domainBookNames")]
        public List<string> DomainBookNames { get; set; }
    }
}
