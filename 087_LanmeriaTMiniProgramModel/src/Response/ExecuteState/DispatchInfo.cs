/*
 * Turns a flat key/value map of dispatch figures into one header entry with the dispatch status
 * and one detail entry with three formatted quantities, and returns the status string.
 * ConvertByDic is the only code that fills the two lists. It creates new lists on every call, so a
 * second call discards the first result instead of appending to it. The header and detail types
 * are plain serializable holders, and any string property whose source key is missing stays null.
 */
using System;
using System.Collections.Generic;
using Ufida.T.SCM.Base.Util;
using Ufida.T.SCM.Base;

namespace Lanmeria.T.MiniProgram.Model.Response.ExecuteState
{
    /// <summary>
    /// 发货信息
    /// </summary>
    [Serializable]
    public class DispatchInfo
    {
        /// <summary>
        /// Returns the exact name of the DispatchHeaderInfos property, as DetailName does for
        /// DispatchDetailInfos, so each string has to match its property name.
        /// </summary>
        public string HeaderName { get { return "DispatchHeaderInfos"; } }
        public string DetailName { get { return "DispatchDetailInfos"; } }
        /// <summary>
        /// 头部信息集合
        /// </summary>
        public List<DispatchHeaderInfo> DispatchHeaderInfos { get; set; }
        /// <summary>
        /// 详细信息集合
        /// </summary>
        public List<DispatchDetailInfo> DispatchDetailInfos { get; set; }

        /// <summary>
        /// 根据标记字段赋值为对象
        /// </summary>
        /// <returns>返回执行状态（部分执行、未执行、全执行）</returns>
        public string ConvertByDic(Dictionary<string, object> keyValues)
        {
            // Stays "" when the map has no DispatchState key, so callers get an empty string, not
            // null, for an unknown state.
            string dispatchState = string.Empty;
            this.DispatchHeaderInfos = new List<DispatchHeaderInfo>();
            this.DispatchDetailInfos = new List<DispatchDetailInfo>();
            //发货头部信息
            var headInfo = new DispatchHeaderInfo();
            // The map must not be null, and a key that is present must hold a non-null value,
            // because ToString is called on it without a check.
            var customKey = "DispatchState";
            if (keyValues.ContainsKey(customKey))
            {
                headInfo.DispatchStatus = keyValues[customKey].ToString();
                dispatchState = keyValues[customKey].ToString();
            }
            // Added even when no status was found, so the header list always ends with exactly one
            // entry.
            this.DispatchHeaderInfos.Add(headInfo);
            //发货详细信息
            var detailInfo = new DispatchDetailInfo();
            customKey = "totalQuantityForSaleDispatch";
            if (keyValues.ContainsKey(customKey))
            {
                // A missing key leaves the quantity null rather than "0". Each value that is
                // present is converted to decimal and then passed through quantity formatting.
                detailInfo.AllQuantity = Ufida.T.SCM.Base.SCMFormat.FormatQuantityIsControlQuantityValidDecimal(keyValues[customKey].DbValueConvertToDecimal());
            }
            customKey = "totalSaleOutQuantity";
            if (keyValues.ContainsKey(customKey))
            {
                detailInfo.DispatchQuantity = Ufida.T.SCM.Base.SCMFormat.FormatQuantityIsControlQuantityValidDecimal(keyValues[customKey].DbValueConvertToDecimal());
            }
            customKey = "totalNoSaleOutQuantity";
            if (keyValues.ContainsKey(customKey))
            {
                detailInfo.NoDispatchQuantity = Ufida.T.SCM.Base.SCMFormat.FormatQuantityIsControlQuantityValidDecimal(keyValues[customKey].DbValueConvertToDecimal());
            }
            // Added whether or not any key matched, so the detail list always holds exactly one
            // entry, possibly with every field null.
            this.DispatchDetailInfos.Add(detailInfo);
            return dispatchState;
        }
    }

    /// <summary>
    /// 发货头部信息
    /// </summary>
    [Serializable]
    public class DispatchHeaderInfo
    {
        /// <summary>
        /// 发货标题
        /// </summary>
        public string DispatchInfo { get; set; }
        /// <summary>
        /// 发货状态
        /// </summary>
        public string DispatchStatus { get; set; }
    }

    /// <summary>
    /// 发货详细信息
    /// </summary>
    [Serializable]
    public class DispatchDetailInfo
    {
        /// <summary>
        /// 全部
        /// </summary>
        public string AllQuantity { get; set; }
        /// <summary>
        /// 已发货
        /// </summary>
        public string DispatchQuantity { get; set; }
        /// <summary>
        /// 未发货
        /// </summary>
        public string NoDispatchQuantity { get; set; }
    }
}
