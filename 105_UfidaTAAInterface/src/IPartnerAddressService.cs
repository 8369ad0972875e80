using System.Collections;
using System.Collections.Generic;
using Ufida.T.AA.DTO;
using Ufida.T.EAP.Data;


namespace Ufida.T.AA.Interface
{
    /// <summary>
    /// Service contract for partner addresses; it has no delete member.
    /// </summary>
    public interface IPartnerAddressService
    {
        /// <summary>
        /// Create and Update work on one address at a time.
        /// </summary>
        void Create(PartnerAddressDTO partnerAddressDTO);

        /// <summary>
        /// The caller chooses which columns are returned.
        /// </summary>
        IList FindList(string selectedsql, string whereOql);

        void Update(PartnerAddressDTO partnerAddressDTO);

        /// <summary>
        /// Runs the given SQL directly and returns the result as a table.
        /// </summary>
        UFTable FindUFTable(string sql);

        /// <summary>
        /// 需求号：366090 MSSP_SP1 81.物流运输管理模块的建设
        /// 验证必录项是否为null, 跳转至报错节点
        /// </summary>
        /// <param name="addrees"></param>
        void ValidateMustRecord(PartnerAddressDTO addrees);

        /// <summary>
        /// 保存地址
        /// </summary>
        /// <param name="addrees"></param>
        void AddPartnerAddress(PartnerAddressDTO addrees);
        /// <summary>
        /// 获取往来单位地址的区域
        /// </summary>
        /// <param name="partnerCode">往来单位编码</param>
        /// <param name="shipaddress">往来单位地址</param>
        /// <param name="concatName">往来单位地址联系人</param>
        /// <param name="mobilephone">往来单位地址联系人移动电话</param>
        /// <returns></returns>
        Dictionary<string, PartnerAddressDTO> GetPartnerAddressRegion(string partnerCode, string shipaddress,  string concatName,string mobilephone);
        /// <summary>
        /// 根据往来单位Id和地址名称查询对应的物流往来单位Id和地址名称
        /// </summary>
        /// <param name="partnerId">往来单位Id</param>
        /// <param name="shipaddress">往来单位地址名称</param>
        /// <returns>当地址名称为空的话只返回与往来单位对应的物流往来单位Id</returns>
        PartnerAddressDTO GetPartnerAddress(string partnerId, string shipaddress);
    }
}
