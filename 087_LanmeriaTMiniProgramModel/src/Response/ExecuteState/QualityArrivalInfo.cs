/*
 * Builds the arrival view of a document from a flat key/value map. It produces one header entry
 * carrying the arrival status and one detail entry with three formatted quantities and one
 * formatted amount, and it also returns the status string. ConvertByDic creates both lists anew on
 * each call instead of appending. The quantities and the amount go through different formatting
 * calls.
 */
using System;
using System.Collections.Generic;
using Ufida.T.SCM.Base.Util;
using Ufida.T.SCM.Base;

namespace Lanmeria.T.MiniProgram.Model.Response.ExecuteState
{
    /// <summary>
    /// 到货信息
    /// </summary>
    [Serializable]
    public class QualityArrivalInfo
    {
        public string HeaderName { get { return "QualityArrivalHeaderInfos"; } }
        public string DetailName { get { return "QualityArrivalDetailInfos"; } }
        /// <summary>
        /// 头部信息集合
        /// </summary>
        public List<QualityArrivalHeaderInfo> QualityArrivalHeaderInfos { get; set; }
        /// <summary>
        /// 详细信息集合
        /// </summary>
        public List<QualityArrivalDetailInfo> QualityArrivalDetailInfos { get; set; }

        /// <summary>
        /// 根据标记字段赋值为对象
        /// </summary>
        /// <returns>返回执行状态（部分执行、未执行、全执行）</returns>
        public string ConvertByDic(Dictionary<string, object> keyValues)
        {
            // Returned as "" when QualityArrivalState is absent.
            string qualityArrivalState = string.Empty;
            this.QualityArrivalHeaderInfos = new List<QualityArrivalHeaderInfo>();
            this.QualityArrivalDetailInfos = new List<QualityArrivalDetailInfo>();
            //到货头部信息
            var headInfo = new QualityArrivalHeaderInfo();
            var customKey = "QualityArrivalState";
            // ToString runs on the stored value without a check, so a key that is present needs a
            // non-null value, and the map itself must not be null.
            if (keyValues.ContainsKey(customKey))
            {
                headInfo.QualityArrivalStatus = keyValues[customKey].ToString();
                qualityArrivalState = keyValues[customKey].ToString();
            }
            // Always added, so the header list ends with exactly one entry.
            this.QualityArrivalHeaderInfos.Add(headInfo);
            //到货详细信息
            var detailInfo = new QualityArrivalDetailInfo();
            // The total is read from the same key that ReceiveInfo uses for its total. The arrived
            // and not-arrived figures come from arrival-specific keys.
            customKey = "totalQuantityForPurchaseReceive";
            if (keyValues.ContainsKey(customKey))
            {
                // Left null when the key is missing. A value that is present is converted to
                // decimal and then passed through quantity formatting.
                detailInfo.AllQuantity = Ufida.T.SCM.Base.SCMFormat.FormatQuantityIsControlQuantityValidDecimal(keyValues[customKey].DbValueConvertToDecimal());
            }
            customKey = "totalQualityArrivalQuantity";
            if (keyValues.ContainsKey(customKey))
            {
                detailInfo.QualityArrivalQuantity = Ufida.T.SCM.Base.SCMFormat.FormatQuantityIsControlQuantityValidDecimal(keyValues[customKey].DbValueConvertToDecimal());
            }
            customKey = "totalNoQualityArrivalQuantity";
            if (keyValues.ContainsKey(customKey))
            {
                detailInfo.NoQualityArrivalQuantity = Ufida.T.SCM.Base.SCMFormat.FormatQuantityIsControlQuantityValidDecimal(keyValues[customKey].DbValueConvertToDecimal());
            }
            customKey = "sumNoQualityArrivalOrigAmount";
            if (keyValues.ContainsKey(customKey))
            {
                // Unlike the quantities above, this amount goes through FormatAmount and is then
                // turned into a string by ToStr.
                detailInfo.SumNoQualityArrivalOrigAmount = SCMFormat.FormatAmount(keyValues[customKey].DbValueConvertToDecimal()).ToStr();
            }
            // Added even if every key was missing, so exactly one detail entry exists, possibly
            // with all fields null.
            this.QualityArrivalDetailInfos.Add(detailInfo);
            return qualityArrivalState;
        }
    }

    /// <summary>
    /// 到货头部信息
    /// </summary>
    [Serializable]
    public class QualityArrivalHeaderInfo
    {
        /// <summary>
        /// 到货标题
        /// </summary>
        public string QualityArrivalInfo { get; set; }
        /// <summary>
        /// 到货状态
        /// </summary>
        public string QualityArrivalStatus { get; set; }
    }

    /// <summary>
    /// 到货详细信息
    /// </summary>
    [Serializable]
    public class QualityArrivalDetailInfo
    {
        /// <summary>
        /// 全部
        /// </summary>
        public string AllQuantity { get; set; }
        /// <summary>
        /// 已到货
        /// </summary>
        public string QualityArrivalQuantity { get; set; }
        /// <summary>
        /// 未到货
        /// </summary>
        public string NoQualityArrivalQuantity { get; set; }

        /// <summary>
        /// Formatted amount read from sumNoQualityArrivalOrigAmount, or null when that key was
        /// absent.
        /// </summary>
        public string SumNoQualityArrivalOrigAmount { get; set; }
    }
}
