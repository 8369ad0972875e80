/*
 * Converts a flat key/value map of sales order deposit figures into one header entry with the
 * deposit status and one detail entry with three formatted amounts, and returns the status string.
 * ConvertByDic creates both lists anew on every call, so repeated calls never accumulate entries.
 * Any amount whose key is missing stays null.
 */
using System;
using System.Collections.Generic;
using Ufida.T.SCM.Base.Util;
using Ufida.T.SCM.Base;

namespace Lanmeria.T.MiniProgram.Model.Response.ExecuteState
{
    /// <summary>
    /// 订金信息
    /// </summary>
    [Serializable]
    public class SubScriptInfo
    {
        /// <summary>
        /// Returns the exact name of the SubScriptHeaderInfos property, and DetailName returns that
        /// of SubScriptDetailInfos.
        /// </summary>
        public string HeaderName { get { return "SubScriptHeaderInfos"; } }
        public string DetailName { get { return "SubScriptDetailInfos"; } }
        /// <summary>
        /// 头部信息集合
        /// </summary>
        public List<SubScriptHeaderInfo> SubScriptHeaderInfos { get; set; }
        /// <summary>
        /// 详细信息集合
        /// </summary>
        public List<SubScriptDetailInfo> SubScriptDetailInfos { get; set; }

        /// <summary>
        /// 根据标记字段赋值为对象
        /// </summary>
        /// <returns>返回执行状态（部分执行、未执行、全执行）</returns>
        public string ConvertByDic(Dictionary<string, object> keyValues)
        {
            // Returned as "" when the status key below is absent.
            string subScriptState = string.Empty;
            this.SubScriptHeaderInfos = new List<SubScriptHeaderInfo>();
            this.SubScriptDetailInfos = new List<SubScriptDetailInfo>();
            //订金头部信息
            var headInfo = new SubScriptHeaderInfo();
            // The status key carries a saleOrder prefix, unlike the status keys read by the other
            // converters in this namespace.
            var customKey = "saleOrderSubScriptState";
            if (keyValues.ContainsKey(customKey))
            {
                // A key that is present needs a non-null value, because ToString is called on it
                // without a check.
                headInfo.SubScriptStatus = keyValues[customKey].ToString();
                subScriptState = keyValues[customKey].ToString();
            }
            // Added unconditionally, so the header list always holds one entry.
            this.SubScriptHeaderInfos.Add(headInfo);
            //订金详细信息
            var detailInfo = new SubScriptDetailInfo();
            // The order total, deposit received and unsettled amount are read from separate keys
            // and never computed from one another.
            customKey = "totalOrigAmountForSaleOrder";
            if (keyValues.ContainsKey(customKey))
            {
                // The value is converted to decimal, formatted with FormatAmount and then turned
                // into a string with ToStr.
                detailInfo.AllOrigAmount = SCMFormat.FormatAmount(keyValues[customKey].DbValueConvertToDecimal()).ToStr();
            }
            customKey = "totalOrigEarnestMoneyForSaleOrder";
            if (keyValues.ContainsKey(customKey))
            {
                detailInfo.OrigEarnestMoney = SCMFormat.FormatAmount(keyValues[customKey].DbValueConvertToDecimal()).ToStr();
            }
            customKey = "totalNoSettleOrigAmountForSaleOrder";
            if (keyValues.ContainsKey(customKey))
            {
                detailInfo.NoSettleOrigAmount = SCMFormat.FormatAmount(keyValues[customKey].DbValueConvertToDecimal()).ToStr();
            }
            // Added even when every key was missing, so exactly one detail entry exists, possibly
            // with all fields null.
            this.SubScriptDetailInfos.Add(detailInfo);
            return subScriptState;
        }

    }

    /// <summary>
    /// 订金头部信息
    /// </summary>
    [Serializable]
    public class SubScriptHeaderInfo
    {
        /// <summary>
        /// 订金标题
        /// </summary>
        public string SubScriptInfo { get; set; }
        /// <summary>
        /// 订金状态
        /// </summary>
        public string SubScriptStatus { get; set; }
    }

    /// <summary>
    /// 订金详细信息
    /// </summary>
    [Serializable]
    public class SubScriptDetailInfo
    {
        /// <summary>
        /// 全部
        /// </summary>
        public string AllOrigAmount { get; set; }
        /// <summary>
        /// 已收取
        /// </summary>
        public string OrigEarnestMoney { get; set; }
        /// <summary>
        /// 未收取
        /// </summary>
        public string NoSettleOrigAmount { get; set; }
    }
}
