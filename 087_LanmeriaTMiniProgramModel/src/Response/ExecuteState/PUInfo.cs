/*
 * Reads a purchase status and a packed list of related purchase vouchers from a flat key/value
 * map. It produces one header entry and zero or more detail entries, and returns the status
 * string. ConvertByDic creates both lists anew on every call. The voucher string separates records
 * with ";;" and splits each record into a name and a code on ",,".
 */
using System;
using System.Collections.Generic;

namespace Lanmeria.T.MiniProgram.Model.Response.ExecuteState
{
    /// <summary>
    /// 采购信息
    /// </summary>
    [Serializable]
    public class PUInfo
    {
        public string HeaderName { get { return "PUHeaderInfos"; } }
        public string DetailName { get { return "PUDetailInfos"; } }
        /// <summary>
        /// 头部信息集合
        /// </summary>
        public List<PUHeaderInfo> PUHeaderInfos { get; set; }
        /// <summary>
        /// 详细信息集合
        /// </summary>
        public List<PUDetailInfo> PUDetailInfos { get; set; }
        /// <summary>
        /// 根据标记字段赋值为对象
        /// </summary>
        /// <returns>返回执行状态（部分执行、未执行、全执行）</returns>
        public string ConvertByDic(Dictionary<string, object> keyValues)
        {
            // Returned as "" when PUState is absent.
            string puState = string.Empty;
            this.PUHeaderInfos = new List<PUHeaderInfo>();
            this.PUDetailInfos = new List<PUDetailInfo>();
            var customKey = "PUState";
            var headInfo = new PUHeaderInfo();
            // The map must not be null, and a key that is present needs a non-null value because
            // ToString is called on it directly.
            if (keyValues.ContainsKey(customKey))
            {
                headInfo.PUStatus = keyValues[customKey].ToString();
                puState = keyValues[customKey].ToString();
            }
            // Always added, so exactly one header entry exists after the call.
            this.PUHeaderInfos.Add(headInfo);
            //采购详细信息
            customKey = "PUVoucherInfo";
            if (keyValues.ContainsKey(customKey))
            {
                var voucherInfo = keyValues[customKey].ToString();
                if (!string.IsNullOrEmpty(voucherInfo))
                {
                    // Empty records are kept by StringSplitOptions.None. A trailing ";;" therefore
                    // produces a final "" record, which the check below skips.
                    var arryVoucher = voucherInfo.Split(new string[] { ";;" }, StringSplitOptions.None);
                    if (arryVoucher != null && arryVoucher.Length > 0)
                    {
                        foreach (var voucher in arryVoucher)
                        {
                            // A record needs at least one ",," to count. For example,
                            // "Order,,C7;;Bad" gives a single detail (Order, C7). In "A,,B,,C",
                            // part C is ignored.
                            if (!string.IsNullOrEmpty(voucher) && voucher.Split(new string[] { ",," }, StringSplitOptions.None).Length > 1)
                            {
                                var detailInfo = new PUDetailInfo();
                                detailInfo.RelateVoucherName = voucher.Split(new string[] { ",," }, StringSplitOptions.None)[0];
                                detailInfo.RelateVoucherCode = voucher.Split(new string[] { ",," }, StringSplitOptions.None)[1];
                                // When the key is missing, its value is empty, or no record
                                // qualifies, the detail list stays empty.
                                this.PUDetailInfos.Add(detailInfo);
                            }
                        }
                    }
                }
            }
            return puState;
        }
    }

    /// <summary>
    /// 采购头部信息
    /// </summary>
    [Serializable]
    public class PUHeaderInfo
    {
        /// <summary>
        /// 采购标题
        /// </summary>
        public string PUInfo { get; set; }
        /// <summary>
        /// 采购状态
        /// </summary>
        public string PUStatus { get; set; }
    }

    /// <summary>
    /// 采购详细信息
    /// </summary>
    [Serializable]
    public class PUDetailInfo
    {
        /// <summary>
        /// 采购单据名称，如采购订单，采购单
        /// </summary>
        public string RelateVoucherName { get; set; }

        /// <summary>
        /// 采购编码，如：PO20181015666
        /// </summary>
        public string RelateVoucherCode { get; set; }
    }
}
