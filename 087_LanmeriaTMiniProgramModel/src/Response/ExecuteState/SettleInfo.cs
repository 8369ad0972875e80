/*
 * Converts a flat key/value map of settlement sums into one header entry with the settle status
 * and one detail entry with three formatted amounts, and returns the status string. ConvertByDic
 * creates both lists anew on every call instead of appending. Every amount goes through the same
 * amount formatting, and an amount whose key is missing stays null.
 */
using System;
using System.Collections.Generic;
using Ufida.T.SCM.Base.Util;
using Ufida.T.SCM.Base;

namespace Lanmeria.T.MiniProgram.Model.Response.ExecuteState
{
    /// <summary>
    /// 结算信息
    /// </summary>
    [Serializable]
    public class SettleInfo
    {
        public string HeaderName { get { return "SettleHeaderInfos"; } }
        public string DetailName { get { return "SettleDetailInfos"; } }
        /// <summary>
        /// 头部信息集合
        /// </summary>
        public List<SettleHeaderInfo> SettleHeaderInfos { get; set; }
        /// <summary>
        /// 详细信息集合
        /// </summary>
        public List<SettleDetailInfo> SettleDetailInfos { get; set; }

        /// <summary>
        /// 根据标记字段赋值为对象
        /// </summary>
        /// <returns>返回执行状态（部分执行、未执行、全执行）</returns>
        public string ConvertByDic(Dictionary<string, object> keyValues)
        {
            // Returned as "" when SettleState is absent.
            string settleState = string.Empty;
            this.SettleHeaderInfos = new List<SettleHeaderInfo>();
            this.SettleDetailInfos = new List<SettleDetailInfo>();
            //结算头部信息
            var headInfo = new SettleHeaderInfo();
            var customKey = "SettleState";
            // A key that is present must map to a non-null value, since ToString is called on it
            // directly, and the map must not be null.
            if (keyValues.ContainsKey(customKey))
            {
                headInfo.SettleStatus = keyValues[customKey].ToString();
                settleState = keyValues[customKey].ToString();
            }
            // Added even without a status, so the header list always has exactly one entry.
            this.SettleHeaderInfos.Add(headInfo);
            //结算详细信息
            var detailInfo = new SettleDetailInfo();
            // The total, settled and unsettled amounts come from three separate keys. The code
            // does not derive one from the others, so their sum is not checked.
            customKey = "sumOrigTaxAmountForSettleInfo";
            if (keyValues.ContainsKey(customKey))
            {
                // The value is converted to decimal, formatted with FormatAmount and then turned
                // into a string with ToStr.
                detailInfo.AllOrigAmount = SCMFormat.FormatAmount(keyValues[customKey].DbValueConvertToDecimal()).ToStr();
            }
            customKey = "sumOrigSettleAmountForSettleInfo";
            if (keyValues.ContainsKey(customKey))
            {
                detailInfo.SettleOrigAmount = SCMFormat.FormatAmount(keyValues[customKey].DbValueConvertToDecimal()).ToStr();
            }
            customKey = "sumNoOrigSettleAmountForSettleInfo";
            if (keyValues.ContainsKey(customKey))
            {
                detailInfo.NoSettleOrigAmount = SCMFormat.FormatAmount(keyValues[customKey].DbValueConvertToDecimal()).ToStr();
            }
            // Added even if none of the three keys was found, so exactly one detail entry always
            // exists.
            this.SettleDetailInfos.Add(detailInfo);
            return settleState;
        }
    }

    /// <summary>
    /// 结算头部信息
    /// </summary>
    [Serializable]
    public class SettleHeaderInfo
    {
        /// <summary>
        /// 结算标题
        /// </summary>
        public string SettleInfo { get; set; }
        /// <summary>
        /// 结算状态
        /// </summary>
        public string SettleStatus { get; set; }
    }

    /// <summary>
    /// 结算详细信息
    /// </summary>
    [Serializable]
    public class SettleDetailInfo
    {
        /// <summary>
        /// 全部
        /// </summary>
        public string AllOrigAmount { get; set; }
        /// <summary>
        /// 已结算
        /// </summary>
        public string SettleOrigAmount { get; set; }
        /// <summary>
        /// 未结算
        /// </summary>
        public string NoSettleOrigAmount { get; set; }
    }
}
