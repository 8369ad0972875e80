using System;
using System.Collections;
using System.Collections.Generic;

using Ufida.T.EAP.Util;
using Ufida.T.EAP.DataStruct;
using Ufida.T.EAP.ReportModel.ReportFunction;
using Ufida.T.SM.Login.UAPSetting.DTO;
using Ufida.T.SM.Login.UAPSetting.DTO.EbuAuthInfoSystem;
using Ufida.T.EAP.DataStruct.Voucher.API;

namespace Ufida.T.GL.Interface
{
    /// <summary>
    /// 商贸AI发票
    /// </summary>
    public interface IMBAIInventoryForInvoiceRequest
    {
        #region 发票识别 
        /// <summary>
        ///  页面查询
        /// </summary>
        /// <param name="paramDic">字段名与参数值的Dictionary</param>
        /// <returns>返回数据Dictionary</returns>
        Dictionary<string, object> FindPageBySimple(String bizCode, Dictionary<string, object> paramDic);

        /// <summary>
        /// 【新一代API】 页面查询（快查）：返回合计行
        /// </summary>
        /// <param name="bizCode"></param>
        /// <param name="paramDic"></param>
        /// <returns></returns>
        IList<TotalField> FindPageSumBySimple(string bizCode, Dictionary<string, object> paramDic);

        /// <summary>
        /// 页面查询
        /// </summary>
        /// <param name="paramDic">字段名与参数值的Dictionary</param>
        /// <returns>返回数据Dictionary</returns>
        Dictionary<string, object> FindPageByAdvance(String bizCode, Dictionary<string, object> paramDic);

        /// <summary>
        /// 【新一代API】 页面查询（高查）：返回合计行
        /// </summary>
        /// <param name="bizCode"></param>
        /// <param name="paramDic"></param>
        /// <returns></returns>
        IList<TotalField> FindPageSumByAdvance(string bizCode, Dictionary<string, object> paramDic);
        #endregion

    }
}
