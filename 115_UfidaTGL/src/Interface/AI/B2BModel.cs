/*
 * Defines the JSON-mapped B2B partner and contact data, plus a tally for batch results. The
 * partner and contact DTOs are [Serializable] and use Newtonsoft [JsonProperty] names, so the JSON
 * keys differ from the C# names; for example, Id travels as "tplusId". A partner holds its
 * contacts in Contacts, a list of PlatformPartnerAddressDTO. That list is not initialised here, so
 * it may be null after deserialisation. ResultDTOO is the type returned by the authorize and
 * cancel calls in IDXPlatform.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.DataStruct.MD;
using Ufida.T.BAP.Base;
using Ufida.T.SR.BaseDoc;


namespace Ufida.T.GL.Interface.AI
{
    /// <summary>
    /// Counts for one batch operation; nothing here keeps TotalCount equal to SuccessCount plus
    /// errorCount, so whoever fills the object must keep them consistent.
    /// </summary>
    public class ResultDTOO
    {
        public int TotalCount;
        public int SuccessCount;
        public int errorCount;
        /// <summary>
        /// Created empty with the object, so failure reasons can be added without a null check;
        /// adding a duplicate int key with Add throws, while the indexer overwrites.
        /// </summary>
        public Dictionary<int, string> FailReasonDic = new Dictionary<int, string>();
    }

    #region B2B商业伙伴
    /// <summary>
    /// B2B商业伙伴DTO类
    /// </summary>
    [Serializable]
    public class B2BPlatformPartnerDTO
    {
        /// <summary>
        /// ID
        /// </summary>
        [JsonProperty("tplusId")]
        public int Id { get; set; }
        /// <summary>
        /// 编码
        /// </summary>
        [JsonProperty("code")]
        public string Code { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }
        /// <summary>
        /// 分类编码
        /// </summary>
        [JsonProperty("classCode")]
        public string ClassCode { get; set; }
        /// <summary>
        /// 分类名称
        /// </summary>
        [JsonProperty("className")]
        public string ClassName { get; set; }
        /// <summary>
        /// 价格级次编码
        /// </summary>
        [JsonProperty("priceLevelCode")]
        public string PriceLevelCode { get; set; }
        /// <summary>
        /// 价格级次名称
        /// </summary>
        [JsonProperty("priceLevelName")]
        public string PriceLevelName { get; set; }
        /// <summary>
        /// 业务联系人列表
        /// </summary>
        [JsonProperty("contacts")]
        public List<PlatformPartnerAddressDTO> Contacts { get; set; }
    }

    /// <summary>
    /// B2B商业伙伴地址DTO类
    /// </summary>
    [Serializable]
    public class PlatformPartnerAddressDTO
    {
        /// <summary>
        /// 姓名
        /// </summary>
        [JsonProperty("fullName")]
        public string FullName { get; set; }
        /// <summary>
        /// 手机号码
        /// </summary>
        [JsonProperty("mobile")]
        public string Mobile { get; set; }
        /// <summary>
        /// 默认联系人
        /// </summary>
        [JsonProperty("isDefault")]
        public bool IsDefault { get; set; }
        /// <summary>
        /// 邮箱
        /// </summary>
        [JsonProperty("email")]
        public string Email { get; set; }
        /// <summary>
        /// 职位
        /// </summary>
        [JsonProperty("position")]
        public string Position { get; set; }
        /// <summary>
        /// QQ
        /// </summary>
        [JsonProperty("qq")]
        public string QQ { get; set; }
        /// <summary>
        /// 电话
        /// </summary>
        [JsonProperty("telephone")]
        public string Telephone { get; set; }
    }



    #endregion
}
