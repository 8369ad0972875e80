/*
 * Reads a sales invoice status and a packed list of invoice code pairs from a flat key/value map.
 * It produces one header entry and zero or more detail entries, and returns the status string.
 * ConvertByDic creates both lists anew on every call. Pairs arrive as one string: records are
 * separated by ";;" and the two codes inside a record by ",,".
 */
using System;
using System.Collections.Generic;

namespace Lanmeria.T.MiniProgram.Model.Response.ExecuteState
{
    /// <summary>
    /// 销售发票信息
    /// </summary>
    [Serializable]
    public class SaleInvoiceInfo
    {

        public string HeaderName { get { return "SaleInvoiceHeaderInfos"; } }
        public string DetailName { get { return "SaleInvoiceDetailInfos"; } }
        /// <summary>
        /// 头部信息集合
        /// </summary>
        public List<SaleInvoiceHeaderInfo> SaleInvoiceHeaderInfos { get; set; }
        /// <summary>
        /// 详细信息集合
        /// </summary>
        public List<SaleInvoiceDetailInfo> SaleInvoiceDetailInfos { get; set; }

        /// <summary>
        /// 根据标记字段赋值为对象
        /// </summary>
        /// <returns>返回执行状态（部分执行、未执行、全执行）</returns>
        public string ConvertByDic(Dictionary<string, object> keyValues)
        {
            // Returned as "" when SaleInvoiceState is absent.
            string saleInvoiceState = string.Empty;
            this.SaleInvoiceHeaderInfos = new List<SaleInvoiceHeaderInfo>();
            this.SaleInvoiceDetailInfos = new List<SaleInvoiceDetailInfo>();
            //销售发票头部信息
            var headInfo = new SaleInvoiceHeaderInfo();
            var customKey = "SaleInvoiceState";
            // The map must not be null, and a key that is present needs a non-null value because
            // ToString is called on it without a check.
            if (keyValues.ContainsKey(customKey))
            {
                headInfo.SaleInvoiceStatus = keyValues[customKey].ToString();
                saleInvoiceState = keyValues[customKey].ToString();
            }
            // Always added, so exactly one header entry exists after the call.
            this.SaleInvoiceHeaderInfos.Add(headInfo);
            //销售发票详细信息
            customKey = "invoiceCodeAndNo";
            if (keyValues.ContainsKey(customKey))
            {
                // RemoveEmptyEntries drops empty records, so "A,,1;;;;B,,2;;" yields just two
                // records. An empty stored value yields none and leaves the detail list empty.
                var arryCodeAndNo = keyValues[customKey].ToString().Split(new string[] { ";;" }, StringSplitOptions.RemoveEmptyEntries);
                if (arryCodeAndNo != null && arryCodeAndNo.Length>0)
                {
                    foreach (var codeAndNo in arryCodeAndNo)
                    {
                        if (!string.IsNullOrEmpty(codeAndNo))
                        {
                            var getCodeAndNo = codeAndNo.Split(new string[] { ",," }, StringSplitOptions.None);
                            // Part 0 becomes the voucher code and part 1 the invoice code. Records
                            // without ",," are skipped, and parts beyond the second are ignored.
                            // For example, "V01,,N9" gives SaleInvoiceVoucherCode V01 and
                            // SaleInvoiceCode N9.
                            if (getCodeAndNo!=null && getCodeAndNo.Length>1)
                            {
                                var detailInfo = new SaleInvoiceDetailInfo();
                                detailInfo.SaleInvoiceVoucherCode = getCodeAndNo[0];
                                detailInfo.SaleInvoiceCode = getCodeAndNo[1];
                                this.SaleInvoiceDetailInfos.Add(detailInfo);
                            }
                        }
                    }
                }
            }
            return saleInvoiceState;
        }
    }

    /// <summary>
    /// 销售发票头部信息
    /// </summary>
    [Serializable]
    public class SaleInvoiceHeaderInfo
    {
        /// <summary>
        /// 销售发票标题
        /// </summary>
        public string SaleInvoiceInfo { get; set; }
        /// <summary>
        /// 销售发票状态
        /// </summary>
        public string SaleInvoiceStatus { get; set; }
    }

    /// <summary>
    /// 销售发票详细信息
    /// </summary>
    [Serializable]
    public class SaleInvoiceDetailInfo
    {
        /// <summary>
        /// Filled from the part before the first ",," in a record.
        /// </summary>
        public string SaleInvoiceVoucherCode { get; set; }
        /// <summary>
        /// Filled from the part after the first ",," in a record.
        /// </summary>
        public string SaleInvoiceCode { get; set; }
    }
}
