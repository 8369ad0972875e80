/*
 * Data carriers exchanged as JSON with the platform. Each property is bound to a lower-camel key
 * through Newtonsoft.Json attributes, so renaming a C# property does not change the wire format.
 * The partner record nests a list of contact entries. The separate contact record flattens one
 * contact and puts it next to the partner's id and code.
 */
using System;
using System.Collections.Generic;

namespace Ufida.T.B2BMall.Interface
{
    [Serializable]
    public class B2BPlatformPartnerDTO
    {
        /// <summary>
        /// Serialized under the key "tplusId", not "id". The contact DTO uses the same key for its
        /// Id, and an absent key leaves the value at 0.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("tplusId")]
        public int Id { get; set; }
        [Newtonsoft.Json.JsonProperty("code")]
        public string Code { get; set; }
        [Newtonsoft.Json.JsonProperty("name")]
        public string Name { get; set; }
        [Newtonsoft.Json.JsonProperty("classCode")]
        public string ClassCode { get; set; }
        [Newtonsoft.Json.JsonProperty("className")]
        public string ClassName { get; set; }
        [Newtonsoft.Json.JsonProperty("priceLevelCode")]
        public string PriceLevelCode { get; set; }
        [Newtonsoft.Json.JsonProperty("priceLevelName")]
        public string PriceLevelName { get; set; }
        //合作伙伴联系人
        [Newtonsoft.Json.JsonProperty("contacts")]
        public List<PlatformPartnerAddressDTO> Contacts { get; set; }
    }

    [Serializable]
    public class PlatformPartnerAddressDTO
    {
        [Newtonsoft.Json.JsonProperty("fullName")]
        public string FullName { get; set; }
        [Newtonsoft.Json.JsonProperty("mobile")]
        public string Mobile { get; set; }
        /// <summary>
        /// This is a plain bool, so a contact whose JSON lacks "isDefault" deserializes as false.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("isDefault")]
        public bool IsDefault { get; set; }
        [Newtonsoft.Json.JsonProperty("email")]
        public string Email { get; set; }
        [Newtonsoft.Json.JsonProperty("position")]
        public string Position { get; set; }
        [Newtonsoft.Json.JsonProperty("qq")]
        public string QQ { get; set; }
        [Newtonsoft.Json.JsonProperty("telephone")]
        public string Telephone { get; set; }
    }
    [Serializable]
    public class B2BPlatformPartnerContactDTO
    {
        [Newtonsoft.Json.JsonProperty("tplusId")]
        public int Id { get; set; }
        [Newtonsoft.Json.JsonProperty("code")]
        public string Code { get; set; }
        [Newtonsoft.Json.JsonProperty("fullName")]
        public string FullName { get; set; }
        [Newtonsoft.Json.JsonProperty("mobile")]
        public string Mobile { get; set; }
    }
}
