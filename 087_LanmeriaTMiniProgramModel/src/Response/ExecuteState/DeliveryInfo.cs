/*
 * Turns a flat key-value dictionary into one delivery header row and one detail row. ConvertByDic
 * rebuilds both lists on each call, copies DeliveryState into the header and returns it, and
 * formats three quantity keys into the detail. Any absent key leaves its field null, and an empty
 * dictionary returns an empty string.
 */
using System;
using System.Collections.Generic;
using Ufida.T.SCM.Base;
using Ufida.T.SCM.Base.Util;

namespace Lanmeria.T.MiniProgram.Model.Response.ExecuteState 
{ 
    [Serializable]
    public class DeliveryInfo 
    {
        public string HeaderName { get { return "DeliveryHeaderInfos"; } }
        public string DetailName { get { return "DeliveryDetailInfos"; } }
        public List<DeliveryHeaderInfo> DeliveryHeaderInfos { get; set; }
        public List<DeliveryDetailInfo> DeliveryDetailInfos { get; set; }
        /// <summary>
        /// Example: {DeliveryState: "Partial", totalSaleDeliveryQuantity: 5} gives one header with
        /// DeliveryStatus "Partial" and one detail with only DeliveryQuantity set from the
        /// formatted value, and returns "Partial". Unlike ArrivalInfo, there is no amount key.
        /// </summary>
        public string ConvertByDic(Dictionary<string, object> keyValues)
        {
            string returnString = string.Empty;

            DeliveryHeaderInfos = new List<DeliveryHeaderInfo>();
            DeliveryDetailInfos = new List<DeliveryDetailInfo>();

            string keyString = "DeliveryState";
            
            DeliveryHeaderInfo ciModel = new DeliveryHeaderInfo();
            if (keyValues.ContainsKey(keyString))
            {
                ciModel.DeliveryStatus = keyValues[keyString].ToString();
                // If the key is present with a null value, ToString throws NullReferenceException
                // here, after the lists were reset but before any row is added.
                returnString = keyValues[keyString].ToString();
            }
            DeliveryHeaderInfos.Add(ciModel);

            DeliveryDetailInfo cdModel = new DeliveryDetailInfo();
            keyString = "totalQuantityForSaleDelivery";
            if (keyValues.ContainsKey(keyString))
            {
                cdModel.AllQuantity = SCMFormat.FormatQuantityIsControlQuantityValidDecimal(ConvertToDecimal.DbValueConvertToDecimal(keyValues[keyString]));
            }
            keyString = "totalSaleDeliveryQuantity";
            if (keyValues.ContainsKey(keyString))
            {
                cdModel.DeliveryQuantity = SCMFormat.FormatQuantityIsControlQuantityValidDecimal(ConvertToDecimal.DbValueConvertToDecimal(keyValues[keyString]));
            }
            keyString = "totalNoSaleDeliveryQuantity";
            if (keyValues.ContainsKey(keyString))
            {
                cdModel.NoDeliveryQuantity = SCMFormat.FormatQuantityIsControlQuantityValidDecimal(ConvertToDecimal.DbValueConvertToDecimal(keyValues[keyString]));
            }
            DeliveryDetailInfos.Add(cdModel);

            return returnString;
        }
    }
    [Serializable]
    public class DeliveryHeaderInfo
    {
        /// <summary>
        /// ConvertByDic sets only DeliveryStatus on the header, so this property keeps whatever a
        /// caller assigns.
        /// </summary>
        public string DeliveryInfo { get; set; }
        public string DeliveryStatus { get; set; }
    }
    [Serializable]
    public class DeliveryDetailInfo
    {
        public string AllQuantity { get; set; }
        public string DeliveryQuantity { get; set; }
        public string NoDeliveryQuantity { get; set; }

    }
}
