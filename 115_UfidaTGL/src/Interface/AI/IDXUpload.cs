/*
 * Declares the upload contract extended by the voucher, income voucher, inventory and partner
 * interfaces: query a data source from OQL select, where and order parts, check, upload selected
 * rows as a DataTable, and abort.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.DataStruct.Voucher.API;
using Ufida.T.DB.QueryExt;
using Ufida.T.SM.Login.DTO;
using Ufida.T.SM.Login;
using Ufida.T.SM.Login.UAPSetting.DTO.EbuAuthInfoSystem;


namespace Ufida.T.GL.Interface.AI
{
    public interface IDXUpload
    {
        UFTable GetDataSource(string selectOql, string whereOql, string orderOql);
        Tuple<int,int,string>Upload(DataTable selectedRows2Table);
        Dictionary<string, object> CheckUpload();
        /// <summary>
        /// 中止上传，设置异步上传线程退出的标记
        /// </summary>
        void AbortUpload();
    }
}
