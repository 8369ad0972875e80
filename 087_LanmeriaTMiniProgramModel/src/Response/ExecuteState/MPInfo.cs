/*
 * Reads a production status and a packed list of related production vouchers from a flat key/value
 * map. It produces one header entry and zero or more detail entries, and returns the status
 * string. ConvertByDic creates both lists anew on every call. Vouchers arrive as a single string:
 * records are separated by ";;", and the name and code inside a record are separated by ",,".
 */
using System;
using System.Collections.Generic;

namespace Lanmeria.T.MiniProgram.Model.Response.ExecuteState
{
    /// <summary>
    /// 生产信息
    /// </summary>
    [Serializable]
    public class MPInfo
    {
        public string HeaderName { get { return "MPHeaderInfos"; } }
        public string DetailName { get { return "MPDetailInfos"; } }
        /// <summary>
        /// 头部信息集合
        /// </summary>
        public List<MPHeaderInfo> MPHeaderInfos { get; set; }
        /// <summary>
        /// 详细信息集合
        /// </summary>
        public List<MPDetailInfo> MPDetailInfos { get; set; }
        /// <summary>
        /// 根据标记字段赋值为对象
        /// </summary>
        /// <returns>返回执行状态（部分执行、未执行、全执行）</returns>
        public string ConvertByDic(Dictionary<string, object> keyValues)
        {
            // Returned as "" when MPState is absent.
            string mpState = string.Empty;
            this.MPHeaderInfos = new List<MPHeaderInfo>();
            this.MPDetailInfos = new List<MPDetailInfo>();
            var customKey = "MPState";
            var headInfo = new MPHeaderInfo();
            // A key that is present must map to a non-null value, since ToString is called on it
            // without a check.
            if (keyValues.ContainsKey(customKey))
            {
                headInfo.MPStatus = keyValues[customKey].ToString();
                mpState = keyValues[customKey].ToString();
            }
            // Added even without a status, so the header list always holds exactly one entry.
            this.MPHeaderInfos.Add(headInfo);
            //生产详细信息
            customKey = "MPVoucherInfo";
            if (keyValues.ContainsKey(customKey))
            {
                var voucherInfo = keyValues[customKey].ToString();
                if (!string.IsNullOrEmpty(voucherInfo))
                {
                    // StringSplitOptions.None keeps empty records, so "A,,1;;" yields "A,,1" and
                    // "". The empty record is skipped below.
                    var arryVoucher = voucherInfo.Split(new string[] { ";;" }, StringSplitOptions.None);
                    if (arryVoucher != null && arryVoucher.Length > 0)
                    {
                        foreach (var voucher in arryVoucher)
                        {
                            // Records without a ",," separator are dropped silently. For example,
                            // "Order,,P01;;Card,,W02;;X" gives two details, (Order, P01) and
                            // (Card, W02), because "X" has only one part. A third part, as in
                            // "A,,B,,C", is ignored.
                            if (!string.IsNullOrEmpty(voucher) && voucher.Split(new string[] { ",," }, StringSplitOptions.None).Length > 1)
                            {
                                var detailInfo = new MPDetailInfo();
                                detailInfo.RelateVoucherName = voucher.Split(new string[] { ",," }, StringSplitOptions.None)[0];
                                detailInfo.RelateVoucherCode = voucher.Split(new string[] { ",," }, StringSplitOptions.None)[1];
                                // Details are added in the order the records appear in the string.
                                // When no record qualifies, the detail list stays empty.
                                this.MPDetailInfos.Add(detailInfo);
                            }
                        }
                    }
                }
            }
            return mpState;
        }
    }

    /// <summary>
    /// 生产头部信息
    /// </summary>
    [Serializable]
    public class MPHeaderInfo
    {
        /// <summary>
        /// 生产标题
        /// </summary>
        public string MPInfo { get; set; }
        /// <summary>
        /// 生产状态
        /// </summary>
        public string MPStatus { get; set; }
    }

    /// <summary>
    /// 生产详细信息
    /// </summary>
    [Serializable]
    public class MPDetailInfo
    {
        /// <summary>
        /// 生产单据名称，如生产订单，生产工时卡
        /// </summary>
        public string RelateVoucherName { get; set; }

        /// <summary>
        /// 生产编码，如：PO20181015666
        /// </summary>
        public string RelateVoucherCode { get; set; }
    }
}
