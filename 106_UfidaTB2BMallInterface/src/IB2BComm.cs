using System;
using System.Collections.Generic;
using System.Data;
using Ufida.T.CM.DTO;
using Ufida.T.EAP.Data;
using Newtonsoft.Json;
using System.Security.Cryptography;
using Ufida.T.AA.DTO;
using Ufida.T.ST.DTO;
using Ufida.T.SA.DTO;
using Newtonsoft.Json.Linq;

namespace Ufida.T.B2BMall.Interface
{
    /// <summary>
    /// Shared shop plumbing: host URLs, org identity, dispatch scheduling and tenant lifecycle.
    /// </summary>
    public interface IB2BComm
    {
        /// <summary>
        /// Kept only for older callers; the attribute names the replacement.
        /// </summary>
        [Obsolete("废弃，使用B2BPartnerService.GetDataTable")]
        UFTable FindCustomerList(string columnFields, string columnSetOrderSql, string whereSql);

        #region B2B接口

        /// <summary>
        /// Organization id of this account in the cloud tenant, used to address shop calls.
        /// </summary>
        string GetCloudOrganizationID();

        /// <summary>
        /// 从B2B日志表中删除符合条件的数据
        /// </summary>
        /// <param name="sql"></param>
        [Obsolete("废弃，使用B2BUploadLogService")]
        void SaveUploadLog2DB(string sql);

        /// <summary>
        /// 查询存货类
        /// </summary>
        /// <param name="obj">是否代销</param> 
        /// <param name="whereSql">Sql片段</param>
        /// <param name="inventoryClassCodesResults">待查询的存货类代码集合,多个以;分割</param>
        /// <returns></returns>
        ///<example>
        /// DataTable dataTable = FindClassList(0,"psclassCode > '2222' AND psclassCode < '3331';3301....","3301;3302;330101;330102;330201;330202");
        ///</example>
        [Obsolete("废弃")]
        DataTable FindClassList(int obj, string whereSql, string inventoryClassCodesResults);

        /// <summary>
        /// 获取存货内码对应的存货信息
        /// </summary>
        /// <param name="inventoryId"></param>
        /// <param name="type">否代销类型,Batch,Serial</param>
        /// <returns></returns>
        string GetTS(string inventoryId, string type);

        /// <summary>
        /// 获取存货内码对应的存货信息
        /// </summary>
        /// <param name="idList"></param>
        /// <param name="type">否代销类型,Batch,Serial</param>
        /// <returns></returns>
        Dictionary<string, string> GetTSDic(List<string> idList, string type);

        /// <summary>
        /// Pushes local account information to the shop and returns its response text.
        /// </summary>
        string B2BSetTplusInfo();

        #region 单据上传
        
        /// <summary>
        /// 消息队列执行完成后执行的操作
        /// </summary>
        [Obsolete("废弃，使用B2BDispatchService类的ExecuteDispath")]
        void AfterSyncB2BDataHandle();

        /// <summary>
        /// 新增B2B调度计划（数据{"ids":[x],"doApprove":bool}）
        /// </summary>
        /// <param name="VoucherType"></param>
        /// <param name="data"></param>
        /// /// <returns>新增的数据Id</returns>
        int CreateB2BDispatchData(string VoucherType, string data);
        #endregion
        /// <summary>
        /// Spelled variant kept alongside GetAccInformation; both are marked obsolete.
        /// </summary>
        [Obsolete("废弃")]
        string GetAccInfomation(string cSysid, string optionName); // 专门提供给b2b那边调用用的方法

        [Obsolete("废弃")]
        string GetAccInformation(string dataSource, string cSysid, string optionName);

        #endregion

        #region 消息push
        /// <summary>
        /// 注销认证中心企业
        /// </summary>
        /// <param name="orgId"></param>
        /// <param name="errorMsg"></param>
        /// <returns></returns>
        bool DisableCorpInB2B(string orgId, out string errorMsg);

        /// <summary>
        /// Overload taking an explicit data source, for calls made outside the current account
        /// context.
        /// </summary>
        bool DisableCorpInB2B(string dataSource, string orgId, out string errorMsg);

        /// <summary>
        /// 开启B2B商城
        /// </summary>
        /// <param name="orgId"></param>
        /// <param name="errorMsg"></param>
        /// <returns></returns>
        bool OpenB2BMall(string orgId, out string errorMsg);

        /// <summary>
        /// 获取b2b的请求HostURL
        /// </summary>
        /// <param name="protocol"></param>
        /// <returns></returns>
        string GetB2BHostURL(string protocol = null);

        /// <summary>
        /// 获取B2B仓传送门配置的多个Host
        /// </summary>
        /// <returns></returns>
        string GetB2BHostsURL();

        /// <summary>
        /// B2B版本无权限时，检查和禁用菜单
        /// </summary>
        /// <param name="forceCheck">是否强制检查B2B服务</param>
        void CheckB2BVersionUsableMenu(bool forceCheck = false);
        #endregion

    }
}
