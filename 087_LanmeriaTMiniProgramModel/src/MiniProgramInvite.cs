/*
 * Json.NET mapping for an invite record, with each property bound to a camelCase JSON name through
 * JsonProperty. Id, IdPartner and Status are non-nullable ints, so a missing value deserializes as
 * 0 and a JSON null fails to convert.
 */
using Newtonsoft.Json;

namespace Lanmeria.T.MiniProgram.Model
{
    public class MiniProgramInvite
    {
        [JsonPropertyAttribute("id")]
        public int Id { get; set; }

        [JsonPropertyAttribute("idPartner")]
        public int IdPartner { get; set; }

        [JsonPropertyAttribute("partnerCode")]
        public string PartnerCode { get; set; }

        [JsonPropertyAttribute("partnerName")]
        public string PartnerName { get; set; }

        [JsonPropertyAttribute("partnerType")]
        public string PartnerType { get; set; }

        [JsonPropertyAttribute("contact")]
        public string Contact { get; set; }

        [JsonPropertyAttribute("phone")]
        public string Phone { get; set; }

        [JsonPropertyAttribute("status")]
        public int Status { get; set; }

        [JsonPropertyAttribute("memo")]
        public string Memo { get; set; }
    }
}
