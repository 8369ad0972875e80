/*
 * Builds one purchase-arrival header row and one detail row from a flat key-value dictionary.
 * ConvertByDic replaces both lists and copies the status key into the header. It passes three
 * quantity keys and one amount key into the detail through the SCMFormat helpers, then returns the
 * status text. A missing key leaves its property null, and HeaderName and DetailName return the
 * list property names as fixed strings.
 */
using System;
using System.Collections.Generic;
using Ufida.T.SCM.Base;
using Ufida.T.SCM.Base.Util;

namespace Lanmeria.T.MiniProgram.Model.Response.ExecuteState 
{ 
    [Serializable]
    public class ArrivalInfo
    {
        /// <summary>
        /// These strings match the two list property names exactly, so renaming either list leaves
        /// them out of step.
        /// </summary>
        public string HeaderName   { get { return "ArrivalHeaderInfos"; } }
        public string DetailName   { get { return "ArrivalDetailInfos"; } }
        public List<ArrivalHeaderInfo> ArrivalHeaderInfos { get; set; }
        public List<ArrivalDetailInfo> ArrivalDetailInfos { get; set; }
        /// <summary>
        /// Example: {PurchaseArrivalState: "Done"} gives one header with ArrivalStatus "Done" and
        /// one detail with all four fields null, and returns "Done". An empty dictionary gives the
        /// same two rows and returns an empty string. A null dictionary throws at ContainsKey.
        /// </summary>
        public string ConvertByDic(Dictionary<string, object> keyValues)
        {
            string returnString = string.Empty;

            // Both lists are reassigned on every call, so calling twice does not build up rows.
            ArrivalHeaderInfos = new List<ArrivalHeaderInfo>();
            ArrivalDetailInfos = new List<ArrivalDetailInfo>();

            ArrivalHeaderInfo aiModel = new ArrivalHeaderInfo();
            string strKey = "PurchaseArrivalState";
            if (keyValues.ContainsKey(strKey))
            {
                aiModel.ArrivalStatus = keyValues[strKey].ToString();
                returnString = keyValues[strKey].ToString();
            }
            ArrivalHeaderInfos.Add(aiModel);

            ArrivalDetailInfo aDetailModel = new ArrivalDetailInfo();
            strKey = "totalQuantityForPurchaseReceive";
            if (keyValues.ContainsKey(strKey))
            {
                aDetailModel.AllQuantity = SCMFormat.FormatQuantityIsControlQuantityValidDecimal(ConvertToDecimal.DbValueConvertToDecimal(keyValues[strKey]));
            }
            strKey = "totalPurchaseArrivalQuantity";
            if (keyValues.ContainsKey(strKey))
            {
                aDetailModel.ArrivalQuantity = SCMFormat.FormatQuantityIsControlQuantityValidDecimal(ConvertToDecimal.DbValueConvertToDecimal(keyValues[strKey]));
            }
            strKey = "totalNoPurchaseArrivalQuantity";
            if (keyValues.ContainsKey(strKey))
            {
                aDetailModel.NoArrivalQuantity = SCMFormat.FormatQuantityIsControlQuantityValidDecimal(ConvertToDecimal.DbValueConvertToDecimal(keyValues[strKey]));
            }
            strKey = "sumNoPurchaseArrivalOrigAmount";
            if (keyValues.ContainsKey(strKey))
            {
                aDetailModel.SumNoArrivalOrigAmount = SCMFormat.FormatAmount(ConvertToDecimal.DbValueConvertToDecimal(keyValues[strKey])).ToStr();
            }
            ArrivalDetailInfos.Add(aDetailModel);

            return returnString;
        }
    }
    [Serializable]
    public class ArrivalHeaderInfo
    {
        public string ArrivalInfo { get; set; }
        public string ArrivalStatus { get; set; }
    }
    [Serializable]
    public class ArrivalDetailInfo
    {
        public string AllQuantity { get; set; }
        public string ArrivalQuantity { get; set; }
        public string NoArrivalQuantity { get; set; }
        public string SumNoArrivalOrigAmount { get; set; }
    }
}
