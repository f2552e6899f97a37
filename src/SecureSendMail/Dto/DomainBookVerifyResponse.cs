/*
 * JSON response carrying one DomainBookCheck per domain under the domainBookStatus key.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace SecureSendMail.Dto
{
    public class DomainBookVerifyResponse
    {
        [JsonProperty(PropertyName = "domainBookStatus")]
        public List<DomainBookCheck> DomainBookStatus { get; set; }
    }
}
