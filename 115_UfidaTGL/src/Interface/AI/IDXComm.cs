/*
 * Declares shared B2B services that are not tied to one document type: the cloud organisation id,
 * timestamp lookups, dispatch records, opening or disabling the company on the platform, host URLs
 * and a menu check. Six members carry [Obsolete], and the messages on some of them name the
 * services to use instead.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Ufida.T.EAP.Data;
using Ufida.T.SM.Login.UAPSetting.DTO;
using Ufida.T.SM.Login.UAPSetting.DTO.EbuAuthInfoSystem;

namespace Ufida.T.GL.Interface.AI
{
    public interface IDXComm
    {
		/// <summary>
		/// 废弃，使用B2BPartnerService.GetDataTable
		/// </summary>
		/// <returns></returns>
		[Obsolete("废弃，使用B2BPartnerService.GetDataTable")]
		UFTable FindCustomerList(string columnFields, string columnSetOrderSql, string whereSql);
		string GetCloudOrganizationID();
		/// <summary>
		/// 废弃，使用B2BUploadLogService
		/// </summary>
		/// <param name="sql"></param>
		[Obsolete("废弃，使用B2BUploadLogService")]
		void SaveUploadLog2DB(string sql);
		/// <summary>
		/// 废弃
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="whereSql"></param>
		/// <param name="inventoryClassCodesResults"></param>
		/// <returns></returns>
		[Obsolete("废弃")]
		DataTable FindClassList(int obj, string whereSql, string inventoryClassCodesResults);
        string GetTS(string inventoryId, string type);
        /// <summary>
        /// Batch form of GetTS: it takes a list of ids with the same type argument and answers with
        /// one string-to-string dictionary.
        /// </summary>
        Dictionary<string, string> GetTSDic(List<string> idList, string type);
        string B2BSetTplusInfo();
        [Obsolete("废弃，使用B2BDispatchService类的ExecuteDispath")]
        void AfterSyncB2BDataHandle();
        int CreateB2BDispatchData(string VoucherType, string data);
        /// <summary>
        /// 废弃
        /// </summary>
        /// <param name="cSysid"></param>
        /// <param name="optionName"></param>
        /// <returns></returns>
        [Obsolete("废弃")]
        string GetAccInfomation(string cSysid, string optionName);
        /// <summary>
        /// 废弃
        /// </summary>
        /// <param name="dataSource"></param>
        /// <param name="cSysid"></param>
        /// <param name="optionName"></param>
        /// <returns></returns>
        [Obsolete("废弃")]
        string GetAccInformation(string dataSource, string cSysid, string optionName);
        /// <summary>
        /// Reports failure through a false return and errorMsg; the overload below adds a
        /// dataSource argument.
        /// </summary>
        bool DisableCorpInB2B(string orgId, out string errorMsg);
        bool DisableCorpInB2B(string dataSource, string orgId, out string errorMsg);
        bool OpenB2BMall(string orgId, out string errorMsg);
        /// <summary>
        /// protocol defaults to null, so callers may omit it.
        /// </summary>
        string GetB2BHostURL(string protocol = null);
        string GetB2BHostsURL();
        void CheckB2BVersionUsableMenu(bool forceCheck = false);
    }
}
