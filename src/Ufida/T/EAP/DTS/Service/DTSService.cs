// The print templates (GetPrintGetTemplate, GetAllPrintTemplate, GetVoucherAllUserPrintTemplate,
// ExportPrintTemplates, ImportPrintTemplates) are plain stand-ins: they are the print engine's,
// kept in the account database, which is not here, so they find no template and import none.
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Ufida.T.BAP.Web.ImportExport;
using Ufida.T.EAP.DTS.DTO;
using Ufida.T.EAP.DTS.Interface;

namespace Ufida.T.EAP.DTS.Service
{
    /// <summary>
    /// 数据交换服务: the import/export templates as the template registry
    /// (config/ImportExportConfig.xml) groups them; every list offers them all.
    /// </summary>
    public class DTSService : IDTS
    {
        public IList<TemplateGroupDTO> GetTemplateGroups(DTSTypeEnum type)
        {
            List<TemplateGroupDTO> groups = new List<TemplateGroupDTO>();
            foreach (XElement group in ImportExportConfigInfo.Registry.Elements("group"))
            {
                groups.Add(new TemplateGroupDTO
                {
                    GroupName = (string)group.Attribute("name"),
                    GroupTitle = (string)group.Attribute("title"),
                    TemplateDtos = group.Elements("template").Select(Template).ToList(),
                });
            }
            return groups;
        }

        public IList<TemplateGroupDTO> GetTemplateGroup()
        {
            return GetTemplateGroups(DTSTypeEnum.Import);
        }

        public IList<TemplateDTO> GetTemplateDtosByGroupName(string groupName, DTSTypeEnum type)
        {
            TemplateGroupDTO group = GetTemplateGroups(type).FirstOrDefault(g => g.GroupName == groupName);
            return group == null ? new List<TemplateDTO>() : group.TemplateDtos;
        }

        public Dictionary<string, string> GetMenuCodeNameFromTemplate()
        {
            Dictionary<string, string> codes = new Dictionary<string, string>();
            foreach (TemplateDTO template in GetTemplateGroups(DTSTypeEnum.dtsLocal).SelectMany(g => g.TemplateDtos))
            {
                if (!string.IsNullOrEmpty(template.MenuCode) && !codes.ContainsKey(template.Title))
                {
                    codes.Add(template.Title, template.MenuCode);
                }
            }
            return codes;
        }

        public DataTable GetPrintGetTemplate()
        {
            return new DataTable();
        }

        public DataTable GetAllPrintTemplate()
        {
            return new DataTable();
        }

        public DataTable GetVoucherAllUserPrintTemplate(string voucherName)
        {
            return new DataTable();
        }

        public ArrayList ExportPrintTemplates(ref OperateLogs log, Dictionary<string, string> printTemplates, string path)
        {
            return new ArrayList();
        }

        public bool ImportPrintTemplates(bool isReplace, string fileName, string voucherName, string localFile, ref string errMsg)
        {
            return false;
        }

        /// <summary>
        /// One row a failed line, its title, file and reason in three cells.
        /// </summary>
        public void GenerateErrExcel(string file, List<string> failList)
        {
            IWorkbook workbook = new XSSFWorkbook();
            ISheet sheet = workbook.CreateSheet("Sheet1");
            for (int i = 0; i < failList.Count; i++)
            {
                IRow row = sheet.CreateRow(i);
                string[] cells = failList[i].Split(new[] { ',' }, 3);
                for (int c = 0; c < cells.Length; c++)
                {
                    row.CreateCell(c).SetCellValue(cells[c]);
                }
            }
            using (FileStream stream = File.Create(file))
            {
                workbook.Write(stream);
            }
        }

        private static TemplateDTO Template(XElement template)
        {
            ImportExportConfigInfo info = ImportExportConfigInfo.FromElement(template);
            return new TemplateDTO
            {
                Name = info.VoucherName,
                Title = info.Title,
                DisposalType = info.DisposalType,
                MenuCode = (string)template.Attribute("menuCode"),
            };
        }
    }
}
