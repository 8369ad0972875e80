using System.Collections;
using System.Collections.Generic;
using System.Data;
using Ufida.T.EAP.DTS.DTO;

namespace Ufida.T.EAP.DTS.Interface
{
    /// <summary>
    /// 数据交换服务 (DTS): the import/export templates of the account's data.
    /// </summary>
    public interface IDTS
    {
        /// <summary>
        /// The groups with the templates the list of the type offers.
        /// </summary>
        IList<TemplateGroupDTO> GetTemplateGroups(DTSTypeEnum type);

        IList<TemplateGroupDTO> GetTemplateGroup();

        IList<TemplateDTO> GetTemplateDtosByGroupName(string groupName, DTSTypeEnum type);

        /// <summary>
        /// The menu code of each template's title, for the templates that have one.
        /// </summary>
        Dictionary<string, string> GetMenuCodeNameFromTemplate();

        /// <summary>
        /// The print templates the export and the import offer (columns code, Name, Title,
        /// DisposalType, ModuleName, IsReadOnly, IsSearch).
        /// </summary>
        DataTable GetPrintGetTemplate();

        DataTable GetAllPrintTemplate();

        /// <summary>
        /// The print templates of the voucher that all users have (column id).
        /// </summary>
        DataTable GetVoucherAllUserPrintTemplate(string voucherName);

        /// <summary>
        /// Writes the print templates (ids by title) into files under the folder and returns
        /// their paths.
        /// </summary>
        ArrayList ExportPrintTemplates(ref OperateLogs log, Dictionary<string, string> printTemplates, string path);

        bool ImportPrintTemplates(bool isReplace, string fileName, string voucherName, string localFile, ref string errMsg);

        /// <summary>
        /// Writes the failed lines ("title,file,reason") into a workbook at the path.
        /// </summary>
        void GenerateErrExcel(string file, List<string> failList);
    }
}
