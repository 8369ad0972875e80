/*
 * Declares the service contract for SerialNumberParseGenerateRuleDTO records. It adds barcode
 * parsing, serial-number creation and seed bookkeeping to the generic entity interfaces. Parse has
 * three overloads: a single barcode with menuCode, a whereOql dictionary and an optional
 * idInventory; a bare barcode; and a list of barcodes returning a dictionary keyed by barcode.
 * Parse2 is another list form taking one dictionary instead of a list of them.
 * CreateSerialNumbers, GetStartSeed, ReComputeMaxSerialNumber and the older SaveMaxSerialNumber
 * overload each take a propertiesDic and an int ruleId.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Ufida.T.AA.DTO;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Domains;

namespace Ufida.T.AA.Interface
{
    /// <summary>
    /// ISerialNumberParseGenerateRuleService 的摘要说明
    /// </summary>
    public interface ISerialNumberParseGenerateRuleService : IEntityService<SerialNumberParseGenerateRuleDTO>, IPrintCount<SerialNumberParseGenerateRuleDTO>, IEntityFindService<SerialNumberParseGenerateRuleDTO>
    {
        int GetBarCodeFlagLength();
        EnumItem GetEnumItemById(Object idEnumitem);
        SNCodeInformationDTO GetInformationByID(Object idInformation);
        List<InvBarCodeInfo> GetBarCodeInfos(string id, bool isInvId);
        IList GetAllInformations();
        /// <summary>
        /// idInventory is optional, so this overload can be called with only the first three
        /// arguments.
        /// </summary>
        Dictionary<string, string> Parse(string barcode, string menuCode, Dictionary<string, string> whereOqlDic, string idInventory = "");
        Dictionary<string, string> Parse(string barcode);

        /// <summary>
        /// 批量解析条码
        /// </summary>
        /// <param name="barcodeList"></param>
        /// <param name="menuCode"></param>
        /// <param name="whereOqlDic"></param>
        /// <returns>key为条码,value为条码解析出的信息</returns>
        Dictionary<string, Dictionary<string, string>> Parse(List<string> barcodeList, string menuCode, IList<Dictionary<string, string>> whereOqlDic);

        /// <summary>
        /// Same result shape as the list Parse overload above, but with one filter dictionary
        /// shared by all barcodes instead of a list of them.
        /// </summary>
        Dictionary<string, Dictionary<string, string>> Parse2(List<string> barcodeList, string menuCode, Dictionary<string, string> whereOqlDic);

        /// <summary>
        /// 解析条码,但不参入判断条码对应的物料或FlexField
        /// </summary>
        /// <param name="barcode"></param>
        /// <returns></returns>
        Dictionary<string, string> ParseWithoutMenuCode(string barcode);

        SerialNumberParseGenerateRuleDTO FindById(object id);
        IList FindList(string whereOql);
        Dictionary<string, string> ParseBarCodeForPrint(string barcode, string menuCode, string SolutionID);
        int GetCurrentSignLength();
        bool IsSerialNumberParseGenerateRuleHasAnyRecords();
        /// <summary>
        /// Returns a KeyValuePair whose Value is a List&lt;string&gt;; number and startSeed are
        /// ints, and code and keyList are optional, with keyList defaulting to null.
        /// </summary>
        KeyValuePair<string, List<string>> CreateSerialNumbers(Dictionary<string, string> propertiesDic, int ruleId, int number, int startSeed, string code = "", List<string> keyList = null);

        int GetStartSeed(Dictionary<string, string> propertiesDic, int ruleId);

        /// <summary>
        /// Marked Obsolete; the overload below takes only a string key instead of the list,
        /// dictionary and rule id.
        /// </summary>
        [Obsolete]
        void SaveMaxSerialNumber(List<string> serialNumberList, Dictionary<string, string> propertiesDic, int ruleId);

        void SaveMaxSerialNumber(string key);

        void ReComputeMaxSerialNumber(Dictionary<string, string> propertiesDic, int ruleId);

        Scope BeginScope();

        Dictionary<string, string> ParseSNCode(string snCode, Dictionary<string, string> whereOqlDic);
    }
}
