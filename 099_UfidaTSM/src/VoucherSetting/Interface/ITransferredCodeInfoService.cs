using System.Collections.Generic;
using Ufida.T.SM.DTO;
using Ufida.T.SM.VoucherSetting.DTO;

namespace Ufida.T.SM.VoucherSetting.Interface
{
    /// <summary>
    /// 编码方案属性转换代码服务
    /// </summary>
    public interface ITransferredCodeInfoService
    {
        #region 通用

        /// <summary>
        /// 新增属性转换代码信息
        /// </summary>
        /// <param name="aType">属性类别</param>
        /// <param name="pID">属性ID</param>
        /// <param name="pCode">代码</param>
        /// <param name="pName">名称</param>
        /// <returns></returns>
        bool AddTransferredCodeItem(string aType, object pID, string pCode, string pName);

        /// <summary>
        /// 修改属性转换代码信息
        /// </summary>
        /// <param name="aType">属性类别</param>
        /// <param name="pID">属性ID</param>
        /// <param name="pCode">代码</param>
        /// <param name="pName">名称</param>
        /// <returns></returns>
        bool ChangeTransferredCodeItem(string aType, object pID, string pCode, string pName);

        /// <summary>
        /// 删除编码方案属性转换代码
        /// </summary>
        /// <param name="aType">属性类别</param>
        /// <param name="pID">属性ID</param>
        /// <returns></returns>
        bool DeleteTransferredCodeItem(string aType, object pID);

        /// <summary>
        /// 获取转换代码
        /// </summary>
        /// <param name="aType">属性类别</param>
        /// <param name="pID">属性ID</param>
        /// <returns></returns>
        string GetTransferredCode(string aType, object pID);

        /// <summary>
        /// 获取所有转换代码集合
        /// </summary>
        /// <param name="prefixionId"></param>
        /// <returns></returns>
        IList<TransferredCodeInfoDTO> GetAllTransferredCodeItems(object prefixionId);

        /// <summary>
        /// 修改转换代码
        /// </summary>
        /// <param name="transferredCodeList">转换代码列表</param>
        /// <returns></returns>
        bool ChangeTransferredCode(IList<TransferredCodeInfoDTO> transferredCodeList);

        /// <summary>
        /// 修改单个转换代码
        /// </summary>
        /// <param name="transferredCode"></param>
        /// <returns></returns>
        bool ChangeTransferredCode(TransferredCodeInfoDTO transferredCode);

        /// <summary>
        /// 转换代码修改方法
        /// </summary>
        /// <param name="aType">属性类别</param>
        /// <param name="pID">属性ID</param>
        /// <param name="pTransferredCode">转换代码</param>
        /// <returns></returns>
        bool ChangeTransferredCode(string aType, object pID, string pTransferredCode);

        #endregion
    }
}
