using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Ufida.T.BAP.Base;
using Ufida.T.BAP.Web.ImportExport;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.EAP.SystemObject;
using Ufida.T.PBC.Interface;
using DomainDTO = Ufida.T.EAP.Domains.DTO;
using TableInfo = Ufida.T.EAP.SystemObject.MelverelGrid.TableInfo;

namespace Ufida.T.PBC.UIP
{
    /// <summary>
    /// The import and export of the labour prices (or rules) of a business (GetBizCode, DTO
    /// GetDtoName). Each imported row is made into a DTO (MakeDto), checked (CheckForImport) and
    /// saved: over the row already set on the same dimensions (GetWhereSql), else as a new one.
    /// A code the import could not resolve is left on the row as a "fail_" field (fail_inventory).
    /// </summary>
    public abstract class AlterTemplatePriceSetting<TService, TDTO, TWeiDu> : BaseIOData, IAlterTemplateInRunTime
        where TService : class, IScoreMatchingRuleSetting<TDTO, TWeiDu>, IEntityService<TDTO>, IEntityFindService<TDTO>
        where TDTO : DomainDTO
        where TWeiDu : DomainDTO
    {
        public abstract string GetDtoName();

        public abstract string GetBizCode();

        protected TService CurrentService
        {
            get { return ServiceFactory.getService<TService>(); }
        }

        public override IList ConcreteExportData(string voucherName, string condition)
        {
            return CurrentService.FindList(string.Empty, condition);
        }

        public override void ConcreteImportData(string voucherName, DomainDTO dto)
        {
            TDTO priceSettingdto = (TDTO)dto;
            MakeDto(ref priceSettingdto);
            CheckForImport(priceSettingdto);
            IList existing = CurrentService.FindList("ID", GetWhereSql(priceSettingdto));
            if (existing != null && existing.Count > 0)
            {
                priceSettingdto.ID = ((DomainDTO)existing[0]).ID;
                CurrentService.Update(priceSettingdto);
            }
            else
            {
                CurrentService.Create(priceSettingdto);
            }
        }

        /// <summary>
        /// Fills each IdX field left empty from the archive X the row names (IdInventory from
        /// Inventory).
        /// </summary>
        protected virtual void MakeDto(ref TDTO priceSettingdto)
        {
            foreach (PropertyInfo idProperty in typeof(TDTO).GetProperties())
            {
                PropertyInfo refProperty = idProperty.Name.StartsWith("Id") && idProperty.CanWrite ? typeof(TDTO).GetProperty(idProperty.Name.Substring(2)) : null;
                if (refProperty != null && typeof(DomainDTO).IsAssignableFrom(refProperty.PropertyType) && ObjIsNullOrEmpty(idProperty.GetValue(priceSettingdto, null)))
                {
                    DomainDTO reference = refProperty.GetValue(priceSettingdto, null) as DomainDTO;
                    if (reference != null)
                    {
                        idProperty.SetValue(priceSettingdto, reference.ID, null);
                    }
                }
            }
        }

        /// <summary>
        /// The condition of the rows of the business set on the same dimensions as the DTO; a
        /// subclass adds one condition a dimension.
        /// </summary>
        protected virtual string GetWhereSql(TDTO priceSettingdto)
        {
            return " 1=1 ";
        }

        /// <summary>
        /// Rejects an imported row that breaks the business's rules with a BusinessException.
        /// </summary>
        public virtual void CheckForImport(TDTO dto)
        {
        }

        /// <summary>
        /// Rejects the row when the import could not resolve the code entered for the field.
        /// </summary>
        protected void CheckDtoField(TDTO dto, string fieldName, string title)
        {
            string key = "fail_" + fieldName.ToLower();
            if (dto.DynamicPropertyKeys.Contains(key))
            {
                throw new BusinessException(title + "[" + Convert.ToString(dto.GetFieldValue(key)) + "]不存在！");
            }
        }

        protected bool ObjIsNullOrEmpty(object value)
        {
            return value == null || Convert.ToString(value).Length == 0;
        }

        /// <summary>
        /// The fields of the row that hold a value beyond the DTO's own properties (free items,
        /// user-defined fields), by name, case ignored.
        /// </summary>
        protected Dictionary<string, object> GetDictionaryValue(DomainDTO dto)
        {
            Dictionary<string, object> values = GetMustDictionaryValue(dto);
            foreach (string key in new List<string>(values.Keys))
            {
                if (ObjIsNullOrEmpty(values[key]))
                {
                    values.Remove(key);
                }
            }
            return values;
        }

        /// <summary>
        /// All the fields of the DTO beyond its own properties, by name, case ignored.
        /// </summary>
        protected Dictionary<string, object> GetMustDictionaryValue(DomainDTO dto)
        {
            Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < dto.DynamicPropertyKeys.Count; i++)
            {
                values[Convert.ToString(dto.DynamicPropertyKeys[i])] = dto.DynamicPropertyValues[i];
            }
            return values;
        }

        /// <summary>
        /// The field's value as text; empty when the field is not there.
        /// </summary>
        protected string GetFreeItemValue(Dictionary<string, object> values, string field)
        {
            object value;
            return values.TryGetValue(field, out value) ? Convert.ToString(value) : string.Empty;
        }

        /// <summary>
        /// The stored template of the business is kept.
        /// </summary>
        public VoucherInfo AlterTemplate(string voucherName)
        {
            return null;
        }

        /// <summary>
        /// The grid metadata of the import template: the stored table of the DTO, as
        /// AltertableInfo changes it.
        /// </summary>
        public TableInfo AlterTemplateMetaData(string name)
        {
            VoucherInfo voucherInfo = (ServiceFactory.getService() as Ufida.T.EAP.Interface.IVoucherService).getVoucherInfo(name);
            if (voucherInfo == null || voucherInfo.Tables.Count == 0)
            {
                return null;
            }
            TableInfo tableInfo = voucherInfo.Tables[0].CloneBase() as TableInfo;
            return AltertableInfo(ref tableInfo);
        }

        protected virtual TableInfo AltertableInfo(ref TableInfo tableInfo)
        {
            return tableInfo;
        }
    }
}
