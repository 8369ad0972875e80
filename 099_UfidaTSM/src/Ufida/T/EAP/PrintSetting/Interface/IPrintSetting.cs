/*
 * Declares the print settings service: reading and saving print templates, counting prints per
 * voucher against limits, checking template passwords and control flags, and setting a template's
 * system flag. Several operations come in pairs, one keyed by template name and one by template
 * ID.
 */
using System.Collections.Generic;
using Ufida.T.EAP.PrintSetting.DTO;
using Ufida.T.EAP.Domains;
using System.Data;
namespace Ufida.T.EAP.PrintSetting.Interface
{
    public interface IPrintSetting
    {
        IList<PrintSettingDTO> GetPrintSets();

        DataTable GetPrintSetTable();

        void SavePrintSets(IList<PrintSettingDTO> printSetDTOs);

        /// <summary>
        /// 检查凭证是否可以再次打印-客户端使用-服务端缓存数据
        /// </summary>
        /// <param name="voucherInfoName">模板名称</param>
        /// <param name="voucherID">凭证ID</param>
        /// <returns>0为正常可打印，1为提醒，2为禁止打印</returns>
        int CheckPrintCount(string voucherInfoName, string voucherID);
        /// <summary>
        /// ID-keyed counterpart of CheckPrintCount.
        /// </summary>
        int CheckPrintCountByID(string voucherInfoID, string voucherID);
        /// <summary>
        /// 增加凭证打印次数-客户端使用-服务端缓存数据
        /// </summary>
        /// <param name="voucherInfoName">模板名称</param>
        /// <param name="voucherID">凭证ID</param>
        void AddPrintCount(string voucherInfoName, string voucherID);
        void AddPrintCountByID(string voucherInfoID, string voucherID);
        /// <summary>
        /// 检验模板pwd
        /// </summary>
        /// <param name="voucherInfoID">模板ID</param>
        /// <param name="pwd">pwd</param>
        /// <returns></returns>
        bool CheckPwd(string voucherInfoID, string pwd);
        /// <summary>
        /// Name-keyed counterpart of CheckPwd, which takes a template ID instead.
        /// </summary>
        bool CheckPwdByVoucherInfoName(string voucherInfoName, string pwd);

        /// <summary>
        /// These two take only a voucher ID, with no template argument, unlike the check and add
        /// methods.
        /// </summary>
        void DeletePrintCount(string voucherID);
        int GetPrintCount(string voucherID);

        EnumItem GetPrintOccation(string voucherName);

        /// <summary>
        /// This overload also takes a voucher type code.
        /// </summary>
        EnumItem GetPrintOccation(string voucherName, string voucherTypeCode);

        //设置模板的IsSystem属性-客户端使用-服务端缓存
        bool SetIsSystemByVoucherInfoID(string voucherInfoID, bool isSystem);
        bool SetIsSystemByVoucherInfoName(string voucherInfoName, bool isSystem);

        bool CheckControl(string voucherInfoName);
        bool CheckControlByID(string voucherInfoID);
        PrintSettingDTO GetPrintSetByVoucherInfoID(string voucherInfoID);
        PrintSettingDTO GetPrintSetByVoucherTypeCode(string voucherTypeCode, string moduleName);
        PrintSettingDTO GetPrintSetByVoucherInfoName(string voucherInfoName);

        /// <summary>
        /// Batch overload taking data rows and a string-to-int dictionary and returning a list of
        /// strings, the same shape as SetVisible and SetApply in the auxiliary accounting
        /// interface.
        /// </summary>
        List<string> SetIsSystemByVoucherInfoID(List<DataRow> rowList, Dictionary<string, int> sqlDict);
    }
}
