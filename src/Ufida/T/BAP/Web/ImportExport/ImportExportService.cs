// Two steps are plain stand-ins. The voucher's template is the product server's (IVoucherService)
// and the entity behind it the model-metadata engine's, neither of which is here: where the
// template names no title or DTO class, GetDetaMeta takes the registry's, and where it names no
// field, one field (optional) for each value property of the DTO class. ExportTimes counts the
// export's rows in the account database, which is not here: it splits no export into batches.
using System;
using System.Reflection;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.DTOAndExcelTransfer;
using Ufida.T.EAP.Interface;
using Ufida.T.EAP.SystemObject;
using GridTableInfo = Ufida.T.EAP.SystemObject.MelverelGrid.TableInfo;
using GridColumnInfo = Ufida.T.EAP.SystemObject.MelverelGrid.TableColumnInfo;

namespace Ufida.T.BAP.Web.ImportExport
{
    /// <summary>
    /// The import/export of a voucher name: its kind and the metadata of its template.
    /// </summary>
    public class ImportExportService
    {
        /// <summary>
        /// The kind of the voucher's data, by its template's DisposalType; a record when the
        /// registry has no template of the name.
        /// </summary>
        public VoucherType GetRecordType(string voucherName)
        {
            return TypeTransfer.GetTypebyNum(new BaseIOData().GetConfigInfo(voucherName).DisposalType);
        }

        /// <summary>
        /// The template the voucher's import and export use: the table (AlterTemplateMetaData) or
        /// the voucher template (AlterTemplate) its import makes at run time, else the voucher's
        /// template.
        /// </summary>
        public DTO GetDetaMeta(string voucherName, VoucherType type)
        {
            ImportExportConfigInfo info = new BaseIOData().GetConfigInfo(voucherName);
            DTO meta = null;
            if (info.TemplateIsDiffrentFromBrowser == true)
            {
                IAlterTemplateInRunTime alter = (IAlterTemplateInRunTime)info.CreateImport();
                meta = (DTO)alter.AlterTemplateMetaData(voucherName) ?? alter.AlterTemplate(voucherName);
            }
            meta = meta ?? (ServiceFactory.getService() as IVoucherService).getVoucherInfo(voucherName);
            if (string.IsNullOrEmpty(Convert.ToString(meta.GetFieldValue("Title"))))
            {
                meta.SetFieldValue("Title", info.Title);
            }
            if (string.IsNullOrEmpty(Convert.ToString(meta.GetFieldValue("DtoName"))))
            {
                meta.SetFieldValue("DtoName", info.DtoName);
            }
            AddDtoFields(meta, DTOPool.FindType(Convert.ToString(meta.GetFieldValue("DtoName"))));
            return meta;
        }

        /// <summary>
        /// The voucher template as the voucher's import alters it at run time; the stored one when
        /// it alters none.
        /// </summary>
        public VoucherInfo GetVoucherInfoAltered(string voucherName)
        {
            IAlterTemplateInRunTime alter = new BaseIOData().GetConfigInfo(voucherName).CreateImport() as IAlterTemplateInRunTime;
            return (alter == null ? null : alter.AlterTemplate(voucherName)) ?? (ServiceFactory.getService() as IVoucherService).getVoucherInfo(voucherName);
        }

        /// <summary>
        /// The number of batches the export of the rows is written in; -1 writes them at once.
        /// </summary>
        public int ExportTimes(string voucherName, string condition, bool isExportStopped)
        {
            return -1;
        }

        /// <summary>
        /// Gives a template of no field a field for each value, reference and enumeration
        /// property of the DTO class (of its own, and its code and name).
        /// </summary>
        private static void AddDtoFields(DTO meta, Type dtoType)
        {
            VoucherInfo voucher = meta as VoucherInfo;
            GridTableInfo table = meta as GridTableInfo;
            if (dtoType == null || (voucher != null && (voucher.LabelControls.Count > 0 || voucher.Tables.Count > 0)) || (table != null && table.Columns.Count > 0))
            {
                return;
            }
            foreach (PropertyInfo property in dtoType.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                bool ownOrCodeOrName = property.DeclaringType != typeof(DTO) || property.Name == "Code" || property.Name == "Name";
                bool valueType = type == typeof(string) || type.IsPrimitive || type == typeof(decimal) || type == typeof(DateTime) || type.IsEnum
                    || typeof(DTO).IsAssignableFrom(type) || type == typeof(EnumItem);
                if (!ownOrCodeOrName || !valueType || !property.CanWrite || property.GetIndexParameters().Length > 0)
                {
                    continue;
                }
                if (voucher != null)
                {
                    voucher.LabelControls.Add(new LabelControlInfo { ControlID = property.Name, FieldName = property.Name, Title = property.Name });
                }
                else if (table != null)
                {
                    table.Columns.Add(new GridColumnInfo { Name = property.Name, FieldName = property.Name, Title = property.Name, AllowNull = true });
                }
            }
        }
    }
}
