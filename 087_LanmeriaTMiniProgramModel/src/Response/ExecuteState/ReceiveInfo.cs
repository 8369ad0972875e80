/*
 * Converts a flat key/value map of receipt figures into one header entry with the receive status
 * and one detail entry with three formatted quantities, and returns the status string.
 * ConvertByDic creates both lists anew on each call, so results never accumulate across calls. Any
 * detail property whose key is missing stays null.
 */
using System;
using System.Collections.Generic;
using Ufida.T.SCM.Base.Util;
using Ufida.T.SCM.Base;

namespace Lanmeria.T.MiniProgram.Model.Response.ExecuteState
{
    /// <summary>
    /// 入库信息
    /// </summary>
    [Serializable]
    public class ReceiveInfo
    {

        /// <summary>
        /// Returns the exact name of the ReceiveHeaderInfos property, and DetailName returns that
        /// of ReceiveDetailInfos.
        /// </summary>
        public string HeaderName { get { return "ReceiveHeaderInfos"; } }
        public string DetailName { get { return "ReceiveDetailInfos"; } }
        /// <summary>
        /// 头部信息集合
        /// </summary>
        public List<ReceiveHeaderInfo> ReceiveHeaderInfos { get; set; }
        /// <summary>
        /// 详细信息集合
        /// </summary>
        public List<ReceiveDetailInfo> ReceiveDetailInfos { get; set; }

        /// <summary>
        /// 根据标记字段赋值为对象
        /// </summary>
        /// <returns>返回执行状态（部分执行、未执行、全执行）</returns>
        public string ConvertByDic(Dictionary<string, object> keyValues)
        {
            // Returned as "" when ReceiveState is absent.
            string receiveState = string.Empty;
            this.ReceiveHeaderInfos = new List<ReceiveHeaderInfo>();
            this.ReceiveDetailInfos = new List<ReceiveDetailInfo>();
            //入库头部信息
            var headInfo = new ReceiveHeaderInfo();
            var customKey = "ReceiveState";
            // A key that is present must hold a non-null value, since ToString is called on it
            // directly, and the map must not be null.
            if (keyValues.ContainsKey(customKey))
            {
                headInfo.ReceiveStatus =  keyValues[customKey].ToString();
                receiveState = keyValues[customKey].ToString();
            }
            // Added unconditionally, so the header list always holds one entry.
            this.ReceiveHeaderInfos.Add(headInfo);
            //入库详细信息
            var detailInfo = new ReceiveDetailInfo();
            // This total key is shared with QualityArrivalInfo. The received and not-received
            // figures use receive-specific keys.
            customKey = "totalQuantityForPurchaseReceive";
            if (keyValues.ContainsKey(customKey))
            {
                // The value is converted to decimal and then passed through quantity formatting. A
                // missing key leaves the field null, not "0".
                detailInfo.AllQuantity = Ufida.T.SCM.Base.SCMFormat.FormatQuantityIsControlQuantityValidDecimal(keyValues[customKey].DbValueConvertToDecimal());
            }
            customKey = "totalReceiveInQuantity";
            if (keyValues.ContainsKey(customKey))
            {
                detailInfo.ReceiveQuantity = Ufida.T.SCM.Base.SCMFormat.FormatQuantityIsControlQuantityValidDecimal(keyValues[customKey].DbValueConvertToDecimal());
            }
            customKey = "totalNoReceiveInQuantity";
            if (keyValues.ContainsKey(customKey))
            {
                detailInfo.NoReceiveQuantity = Ufida.T.SCM.Base.SCMFormat.FormatQuantityIsControlQuantityValidDecimal(keyValues[customKey].DbValueConvertToDecimal());
            }
            // Added even when none of the three keys was present.
            this.ReceiveDetailInfos.Add(detailInfo);
            return receiveState;
        }
    }

    /// <summary>
    /// 入库头部信息
    /// </summary>
    [Serializable]
    public class ReceiveHeaderInfo
    {
        /// <summary>
        /// 入库标题
        /// </summary>
        public string ReceiveInfo { get; set; }
        /// <summary>
        /// 入库状态
        /// </summary>
        public string ReceiveStatus { get; set; }
    }

    /// <summary>
    /// 入库详细信息
    /// </summary>
    [Serializable]
    public class ReceiveDetailInfo
    {
        /// <summary>
        /// 全部
        /// </summary>
        public string AllQuantity { get; set; }
        /// <summary>
        /// 已入库
        /// </summary>
        public string ReceiveQuantity { get; set; }
        /// <summary>
        /// 未入库
        /// </summary>
        public string NoReceiveQuantity { get; set; }
    }
}
