/*
 * Stores and reloads translation processes and write-back rules by code, and filters a source
 * voucher DTO against stored policy conditions before a target voucher is generated from it. It
 * also builds EntityStruInfo trees that describe which head, detail and grandson fields of a
 * voucher or archive can be picked. The tree builders read VoucherInfo from IVoucherService and
 * turn label controls and table columns into nodes whose OPath is the dotted path from the root.
 * Referenced archives are expanded recursively down to a depth limit, and nodes are kept or
 * dropped by IsCanAdd against an EntityStruFilter. Every tree except the write-back ones is
 * finished by GeneratePath, which links each node to its parent and composes the readable
 * OPathDesc. The class keeps no changing state: its readonly fields hold level numbers,
 * source-type tags and error texts, and each method opens its own persister or DB session.
 */
using Lanmeria.TP.EAP.Translate.DTO;
using Lanmeria.TP.EAP.Translate.Interface;
using Lanmeria.TP.EAP.Translate.Service.Util;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Dal;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.Interface;
using Ufida.T.EAP.SystemObject;
using Ufida.T.SM.VoucherSetting.Interface;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;


namespace Lanmeria.TP.EAP.Translate.Service
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    public class DataTranslateService : IDataTranslateService
    {
        /// <summary>
        /// 取得转换方案
        /// </summary>
        /// <returns></returns>
        public ProcessInfo GetProcessInfoByCode(string processCode)
        {
            // Loads the process by its Code through NewDTOPersister.SearchByCode, passing an empty
            // ProcessInfo as the type template; the as cast yields null instead of throwing when
            // the result is not a ProcessInfo, and GetDtoByPolicyCondition tests for that null.
            return new NewDTOPersister().SearchByCode(new ProcessInfo(), processCode) as ProcessInfo;
        }

        /// <summary>
        /// Replaces a whole process by code. After the checks, the old rule rows and the process
        /// row with the same Code are deleted, the process is inserted again, and every rule is
        /// inserted pointing at the new id. The stored state is then read back, so the caller gets
        /// what the database now holds rather than the object passed in.
        /// </summary>
        public ProcessInfo SaveProcessInfo(ProcessInfo processInfo)
        {
            // Each failed precondition throws a plain Exception carrying a user-facing message,
            // and all three checks run before anything is deleted, so invalid input, including a
            // null or empty rule list, leaves the stored rules as they were.
            if (processInfo == null)
            {
                throw new Exception("保存的转换规则对象不能为空！");
            }

            if (string.IsNullOrWhiteSpace(processInfo.Code))
            {
                throw new Exception("保存的转换规则编码不能为空！");
            }

            if (processInfo.TranslateRuleList == null || processInfo.TranslateRuleList.Count == 0)
            {
                throw new Exception("保存的转换规则项不能为空！");
            }

            string code = processInfo.Code;
            NewDTOPersister npersister = new NewDTOPersister();
            DBSession db = DBSessionFactory.getDBSession();
            // Both tables are cleared in one batch, rules first. The code goes through EscapeSql,
            // which doubles single quotes, so a code such as A'B still ends up inside one quoted
            // literal.
            string sql = $@"DELETE FROM TOP_TranslateRule WHERE Code ='{EscapeSql(code)}';
                               DELETE FROM TOP_ProcessInfo WHERE Code = '{EscapeSql(code)}';";
            db.executeNonQuery(sql);
            
            // Create returns the key of the new process row. That key is written into
            // IdprocessInfo of each rule before the rule is inserted, which is how the rules are
            // tied to the process. The caller's rule objects are changed in place.
            object processInfoId = npersister.Create(processInfo);
            foreach (var item in processInfo.TranslateRuleList)
            {
                item.IdprocessInfo = processInfoId;
                npersister.Create(item);
            }
            // Reading back by code returns the freshly stored process together with its rules.
            return GetProcessInfoByCode(code);
        }

        /// <summary>
        /// Collects every policy condition whose ProcessCode equals the code. The OQL where text is
        /// built by concatenation, with quotes doubled by EscapeSql. An unknown code yields an
        /// empty list, never null.
        /// </summary>
        public List<PolicyConditionDTO> GetPolicyConditionInfos(string code)
        {
            List<PolicyConditionDTO> ret = new List<PolicyConditionDTO>();
            string where = " ProcessCode = '" + EscapeSql(code) + "'";
            NewDTOPersister npersister = new NewDTOPersister();
            OqlCommand oqlCommand = new OqlCommand();
            oqlCommand.WhereOql = where;
            foreach (PolicyConditionDTO item in npersister.Search(new PolicyConditionDTO(), oqlCommand))
            {
                ret.Add(item);
            }
            return ret;
        }

        /// <summary>
        /// Same query as GetWriteBackRules: every TransformWriteBackDTO row whose Code equals the
        /// given code, copied from the persister's result into a new list that is empty when
        /// nothing matches.
        /// </summary>
        public List<TransformWriteBackDTO> GetTransformWriteBackInfos(string code)
        {
            List<TransformWriteBackDTO> ret = new List<TransformWriteBackDTO>();
            string where = " Code = '" + EscapeSql(code) + "'";
            NewDTOPersister npersister = new NewDTOPersister();
            OqlCommand oqlCommand = new OqlCommand();
            oqlCommand.WhereOql = where;
            foreach (TransformWriteBackDTO item in npersister.Search(new TransformWriteBackDTO(), oqlCommand))
            {
                ret.Add(item);
            }
            return ret;
        }

        /// <summary>
        /// Used by GetWriteBackInfoByMenuCode. It returns the write-back rules stored for a process
        /// code, or an empty list when none match.
        /// </summary>
        public List<TransformWriteBackDTO> GetWriteBackRules(string code)
        {
            List<TransformWriteBackDTO> ret = new List<TransformWriteBackDTO>();
            NewDTOPersister npersister = new NewDTOPersister();
            OqlCommand oqlCommand = new OqlCommand();
            string where = " Code = '" + EscapeSql(code) + "'";
            oqlCommand.WhereOql = where;
            foreach (TransformWriteBackDTO item in npersister.Search(new TransformWriteBackDTO(), oqlCommand))
            {
                ret.Add(item);
            }
            return ret;
        }
        /// <summary>
        /// Checks a source voucher DTO against the policy conditions of a rule before a target
        /// voucher is generated from it. A failing head condition throws at once, and failing
        /// detail rows are removed. If the main detail collection ends up empty, the whole voucher
        /// is refused with DetailErrInfo. The dto is changed in place, so the caller continues with
        /// only the rows that passed.
        /// </summary>
        public void GetDtoByPolicyCondition(DTO dto, string ruleCode)
        {
            var processInfo = this.GetProcessInfoByCode(ruleCode);
            string voucherName = string.Empty;
            string voucherSubEntityPath = string.Empty;
            // When no process or no source voucher is stored, voucherName stays an empty string
            // and is still passed to getVoucherInfo below.
            if (processInfo != null && !string.IsNullOrWhiteSpace(processInfo.SourceVoucher))
            {
                voucherName = processInfo.SourceVoucher;
            }

            VoucherInfo srcVoucherInfo = (ServiceFactory.getService() as IVoucherService).getVoucherInfo(voucherName);
            // The main detail collection is the first table whose type is Table in any case and
            // which is not a sum detail. Its ParentFieldName is the field on the head DTO that
            // holds the rows. If no table qualifies, the path stays empty.
            foreach (var item in srcVoucherInfo.Tables)
            {
                if (item.TableType.Equals("Table", StringComparison.OrdinalIgnoreCase) && !item.IsSumDetail)
                {
                    voucherSubEntityPath = item.ParentFieldName;
                    break;
                }
            }
            // Conditions are applied in the order the persister returns them. A failing head
            // condition stops the loop by throwing, so later conditions are not applied.
            var conditions = this.GetPolicyConditionInfos(ruleCode);
            if (conditions != null && conditions.Count > 0)
            {
                foreach (var item in conditions)
                {
                    HandleDTOByConditin(item, dto);
                }
            }
                
            // Fires only when the field really is a list with zero rows. A missing field or a
            // non-list value gives null from the as cast, and null == 0 is false, so nothing is
            // thrown. Example: two detail rows that are both removed by detail conditions leave
            // Count 0, and DetailErrInfo is thrown.
            if ((dto.GetFieldValue(voucherSubEntityPath) as IList)?.Count == 0)
            {
                throw new Exception(this.DetailErrInfo);
            }
        }

        /// <summary>
        /// 根据单据档案条件过滤来源单数据
        /// </summary>
        /// <param name="policyConditionDTO"></param>
        /// <param name="dto"></param>
        /// <returns></returns>
        private void HandleDTOByConditin(PolicyConditionDTO policyConditionDTO, DTO dto)
        {
            // Applies one condition to the dto. A condition with an empty value, field name or
            // source type is ignored. Head conditions throw HeadErrInfo on a mismatch, Detail
            // conditions delete non-matching rows from the named detail list, and any other source
            // type does nothing.
            bool boolResult = false;
            bool boolValue = false;
            string policyField = policyConditionDTO.FieldName;
            string policyValue = policyConditionDTO.FieldValue;
            // FieldType decides whether values are compared as booleans. It is lower-cased before
            // being compared with EntityType.BOOL, so it must not be null once a branch reaches
            // that comparison.
            string filedType = policyConditionDTO.FieldType;
            string sourceType = policyConditionDTO.FieldSourceType;
            if (!string.IsNullOrWhiteSpace(policyValue) && !string.IsNullOrWhiteSpace(policyField) && !string.IsNullOrWhiteSpace(sourceType))
            {
                // Head source type: the field is read from the head DTO itself, and any mismatch
                // refuses the whole voucher.
                if (sourceType == this.HeadSourceType)
                {
                    //表头
                    if (policyField.Contains("."))
                    {
                        // A dotted head path must have exactly two parts, such as
                        // Partner.Disabled: the first names a referenced object on the head, the
                        // second a field on it. A path with three or more parts, or a null first
                        // object, passes without any check.
                        string[] fieldArr = policyField.Split('.');
                        if (fieldArr != null && fieldArr.Length == 2)
                        {
                            string foreignField1 = fieldArr[0];
                            string foreignField2 = fieldArr[1];
                            var fieldFirstValue = dto.GetFieldValue(foreignField1);
                            if (fieldFirstValue != null)
                            {
                                // For a referenced DTO only boolean conditions are enforced. Both
                                // the stored value and the field's text must parse with
                                // bool.TryParse and differ before HeadErrInfo is thrown. Example:
                                // condition value false and field value True differ, so generation
                                // is refused; a value that does not parse never fails.
                                if (fieldFirstValue is DTO)
                                {
                                    var sonDto = (fieldFirstValue as DTO);
                                    var fieldSecondValue = sonDto.GetFieldValue(foreignField2);
                                    if (fieldSecondValue != null && filedType.ToLower() == EntityType.BOOL.ToLower() && bool.TryParse(policyValue, out boolResult) && bool.TryParse(fieldSecondValue.ToString(), out boolValue) && boolResult != boolValue)
                                    {
                                        throw new Exception(this.HeadErrInfo);
                                    }
                                }
                                else if (fieldFirstValue is EnumItem enumValue)
                                {
                                    // An enum reference is checked only when the second part is
                                    // code, in any case. The enum item's Code must then equal the
                                    // condition value exactly, case included.
                                    if (foreignField2.ToLower() == "code" && enumValue != null)
                                    {
                                        if (enumValue?.Code != policyValue)
                                        {
                                            throw new Exception(this.HeadErrInfo);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // A plain head field is compared as text: the value's ToString must equal
                        // the condition value exactly. A null field gives null, which never equals
                        // the non-empty condition value, so a missing value also throws.
                        if (dto.GetFieldValue(policyField)?.ToString() != policyValue)
                        {
                            throw new Exception(this.HeadErrInfo);
                        }
                    }
                }
                else if (sourceType == this.DetailSourceType)
                {
                    // Detail source type: the path starts with the name of a detail list on the
                    // head DTO. Two parts name a field on each row, and three parts name a field
                    // on an object that each row references, such as Details.Inventory.Code. Any
                    // other number of parts is ignored.
                    string[] fieldArr = policyField.Split('.');
                    //如果是明细表字段，需要进行过滤
                    if (fieldArr != null && fieldArr.Length == 2)
                    {
                        string detaillName = fieldArr[0];
                        string fieldName = fieldArr[1];
                        // If the named field is not a list, or the list is empty, nothing is
                        // removed.
                        IList details = dto.GetFieldValue(detaillName) as IList;
                        if (details != null && details.Count > 0)
                        {
                            // Rows are visited from the last index down so that RemoveAt does not
                            // shift rows still to be visited. Example: with rows 0, 1 and 2 where
                            // rows 2 and 0 fail, row 2 is removed first, and row 0 is still at
                            // index 0 when it is reached.
                            for (int i = details.Count - 1; i >= 0; i--)
                            {
                                // Each row is cast with as and its field is read straight away, so
                                // every element of the list is expected to be a DTO.
                                var detailDTO = details[i] as DTO;
                                var fieldValue = detailDTO.GetFieldValue(fieldName);
                                // A row whose field is null is kept, whatever the condition says.
                                if (fieldValue != null)
                                {
                                    // In a boolean comparison the row is kept when either text
                                    // fails to parse; only two parsed values that differ remove
                                    // it. Other types compare the ToString text exactly, so a
                                    // stored 1 does not match a decimal field whose value prints
                                    // as 1.00.
                                    if (filedType.ToLower() == EntityType.BOOL.ToLower())
                                    {
                                        if (bool.TryParse(policyValue, out boolResult) && bool.TryParse(fieldValue.ToString(), out boolValue) && boolResult != boolValue)
                                        {
                                            ((IList)dto.GetFieldValue(detaillName)).RemoveAt(i);
                                        }
                                    }
                                    else if (fieldValue.ToString() != policyValue)
                                    {
                                        ((IList)dto.GetFieldValue(detaillName)).RemoveAt(i);
                                    }
                                }
                            }
                        }
                    }
                    else if (fieldArr != null && fieldArr.Length == 3)
                    {
                        // Three-part path: the detail table, a column on each row, and the field
                        // on the object that column holds.
                        string table = fieldArr[0];
                        string column = fieldArr[1];
                        string foreignColumnName = fieldArr[2];
                        IList details = dto.GetFieldValue(table) as IList;
                        if (details != null && details.Count > 0)
                        {
                            for (int i = details.Count - 1; i >= 0; i--)
                            {
                                var detailDTO = details[i] as DTO;
                                var columnValue = detailDTO.GetFieldValue(column);
                                // A null column value keeps the row. A column holding neither a
                                // DTO nor an EnumItem is not checked either.
                                if (columnValue != null)
                                {
                                    // For a referenced DTO the inner field follows the two-part
                                    // rules: null keeps the row, booleans are compared only when
                                    // both parse, and other types are compared by exact text.
                                    if (columnValue is DTO)
                                    {
                                        var sonDto = columnValue as DTO;
                                        var foreignValue = sonDto.GetFieldValue(foreignColumnName);
                                        if (foreignValue != null)
                                        {
                                            if (filedType.ToLower() == EntityType.BOOL.ToLower())
                                            {
                                                if (bool.TryParse(policyValue, out boolResult) && bool.TryParse(foreignValue.ToString(), out boolValue) && boolResult != boolValue)
                                                {
                                                    ((IList)dto.GetFieldValue(table)).RemoveAt(i);
                                                }
                                            }
                                            else if (foreignValue.ToString() != policyValue)
                                            {
                                                ((IList)dto.GetFieldValue(table)).RemoveAt(i);
                                            }
                                        }
                                    }
                                    else if (columnValue is EnumItem enumItem)
                                    {
                                        // For an enum column only a third part of code, in any
                                        // case, is checked; the row is removed when the enum's
                                        // Code differs from the condition value.
                                        if (foreignColumnName.ToLower() == "code" && enumItem != null)
                                        {
                                            if (enumItem?.Code != policyValue)
                                            {
                                                ((IList)dto.GetFieldValue(table)).RemoveAt(i);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 根据dto的类型，处理动态属性
        /// </summary>
        /// <param name="dto"></param>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        private object GetFieldValueForCondition(DTO dto, string fieldName)
        {
            if (dto.IsWeakType)
            {
                return dto.GetDynamicFieldValue(fieldName);
            }
            return dto.GetFieldValue(fieldName);
        }

        #region 目标单据开放字段
        /// <summary>
        /// 获取目标单据档案结构信息
        /// </summary>
        /// <param name="voucherName">单据名称</param>
        /// <returns>实体结构信息</returns>
        public EntityStruInfo GetTargetVoucherStruInfo(string voucherName, bool onlyVisible = true)
        {
            // Builds the field tree of a target voucher for mapping. Head fields go straight into
            // ret.Properties with HeadOrDetail HEAD and their FieldName as OPath. Detail tables
            // and their grandson tables follow through SetDetailOrGrandsonTargetEntityStru, and
            // GeneratePath links parents and fills OPathDesc without full-width conversion.
            VoucherInfo voucherInfo = (ServiceFactory.getService() as IVoucherService).getVoucherInfo(voucherName);

            EntityStruInfo ret = new EntityStruInfo();
            ret.DtoClassName = voucherInfo.DtoName;
            ret.Title = voucherInfo.Title;
            ret.Properties = new List<EntityStruInfo>();
            ret.Name = voucherInfo.Name;

            // 去掉不要显示的字段
            List<string> exclude = GetNeedRemovedName();
            // A head field is offered when it is shown or marked for translation, and also
            // user-definable, mandatory (AllowNone false) or marked for translation. It must also
            // have no RefLinkField and must not be in the excluded list. The translation mark
            // alone satisfies both of the first two tests.
            foreach (LabelControlInfo item in voucherInfo.LabelControls)
            {
                bool isEnableTranslateField = false;
                // The translation mark lives in the DynPropertyString text. The substring test
                // skips loading dynamic properties for controls that cannot carry it, and only a
                // loaded value whose text is exactly 1 counts. Example: a value of true or 0
                // leaves the field under the normal visibility rules.
                if (!string.IsNullOrWhiteSpace(item.DynPropertyString) && item.DynPropertyString.Contains("enabletranslate"))
                {
                    item.LoadDynPropertyFromField("DynPropertyString");
                    var dynValue = item.GetDynamicFieldValue("enabletranslate");
                    if (dynValue != null && dynValue.ToString() == "1")
                    {
                        isEnableTranslateField = true;
                    }
                }
                if (item.ShowSysField || isEnableTranslateField)
                {
                    if (item.AllowUserDef || !item.AllowNone || isEnableTranslateField)
                    {
                        if (string.IsNullOrWhiteSpace(item.RefLinkField) && !exclude.Contains(item.FieldName))
                        {
                            EntityStruInfo property = new EntityStruInfo();
                            property.Name = item.FieldName;
                            property.Title = item.Title;
                            property.HeadOrDetail = HEAD;
                            // GetEntityType turns the raw FieldType into an EntityType value. The
                            // referenced DTO class or enum name is kept on the node only for those
                            // two types.
                            property.EntityType = GetEntityType(item.FieldType);
                            property.OPath = item.FieldName;
                            if (property.EntityType == EntityType.DTO)
                            {
                                property.DtoClassName = item.RefDTOName;
                            }
                            else if (property.EntityType == EntityType.ENUM)
                            {
                                property.EnumName = item.EnumName;
                            }
                            ret.Properties.Add(property);
                        }
                    }
                }
            }
            // Detail tables are added to the same Properties list as the head fields, with an
            // empty path prefix, at the DETAIL level.
            SetDetailOrGrandsonTargetEntityStru(voucherInfo, voucherInfo.Tables, ret, "", DETAIL);
            // Without full-width conversion. This call also sets each node's Parent, which no
            // builder step above assigns.
            GeneratePath(ret, false);
            return ret;
        }

        /// <summary>
        /// 根据明细，取得子表字段
        /// </summary>
        /// <param name="vchInfo"></param>
        /// <param name="tabInfoList"></param>
        /// <param name="ret"></param>
        /// <param name="detailOPath"></param>
        /// <param name="headOrDetail"></param>
        private void SetDetailOrGrandsonTargetEntityStru(VoucherInfo vchInfo, IList<TableInfo> tabInfoList, EntityStruInfo ret, string detailOPath, int headOrDetail)
        {
            // Called once at DETAIL level with all tables of the voucher, then at SON level for
            // each detail's child tables. At DETAIL level only top-level tables are used, and
            // nodes go into ret.Properties. At SON level every passed table is used, and nodes go
            // into ret.Items, which the caller has just created. Recursion stops after SON,
            // because only the DETAIL level recurses.
            foreach (TableInfo item in tabInfoList)
            {
                // Tables whose name ends in _Sum are skipped at every level; the suffix test is
                // case-sensitive.
                if (item.Name.EndsWith("_Sum"))
                {
                    continue;
                }
                if (string.IsNullOrWhiteSpace(item.ParentTable) || item.ParentTable.ToLower() == "table" ||
                    headOrDetail != DETAIL)
                {
                    EntityStruInfo detailStruct = new EntityStruInfo();
                    if (headOrDetail == DETAIL)
                    {
                        ret.Properties.Add(detailStruct);
                    }
                    else
                    {
                        ret.Items.Add(detailStruct);
                    }

                    detailStruct.HeadOrDetail = headOrDetail;
                    detailStruct.EntityType = EntityType.DTOCOLLECTION;
                    detailStruct.Name = item.ParentFieldName;
                    detailStruct.DtoClassName = item.DtoName;
                    detailStruct.Title = item.Title;
                    detailStruct.Items = new List<EntityStruInfo>();

                    // The OPath chains parent paths with dots. Example: a detail field Details
                    // gives OPath Details, a grandson collection SubItems under it gives
                    // Details.SubItems, and its column Qty gives Details.SubItems.Qty. A null
                    // ParentFieldName at the top level gives an empty OPath.
                    if (string.IsNullOrWhiteSpace(detailOPath))
                    {
                        detailStruct.OPath = item.ParentFieldName ?? "";
                    }
                    else
                    {
                        detailStruct.OPath = detailOPath + "." + item.ParentFieldName;
                    }

                    // Columns pass the same tests as head fields in GetTargetVoucherStruInfo, with
                    // AllowNull in place of AllowNone, except that the excluded-name list is not
                    // applied here.
                    foreach (TableColumnInfo columnItem in item.Columns)
                    {
                        bool isEnableTranslateField = false;
                        if (!string.IsNullOrWhiteSpace(columnItem.DynPropertyString) && columnItem.DynPropertyString.Contains("enabletranslate"))
                        {
                            columnItem.LoadDynPropertyFromField("DynPropertyString");
                            var dynValue = columnItem.GetDynamicFieldValue("enabletranslate");
                            if (dynValue != null && dynValue.ToString() == "1")
                            {
                                isEnableTranslateField = true;
                            }
                        }
                        if (columnItem.ShowSysField || isEnableTranslateField)
                        {
                            if (columnItem.AllowUserDef || !columnItem.AllowNull || isEnableTranslateField)
                            {
                                if (string.IsNullOrWhiteSpace(columnItem.RefLinkField))
                                {
                                    EntityStruInfo columnItemStruct = new EntityStruInfo();
                                    columnItemStruct.Name = columnItem.FieldName;
                                    columnItemStruct.Title = columnItem.Title;
                                    columnItemStruct.EntityType = GetEntityType(columnItem.FieldType);
                                    if (columnItemStruct.EntityType == EntityType.DTO)
                                    {
                                        columnItemStruct.DtoClassName = columnItem.RefDtoName;
                                    }
                                    else if (columnItemStruct.EntityType == EntityType.ENUM)
                                    {
                                        columnItemStruct.EnumName = columnItem.EnumName;
                                    }
                                    columnItemStruct.HeadOrDetail = headOrDetail;
                                    columnItemStruct.OPath = detailStruct.OPath + "." + columnItem.FieldName;
                                    detailStruct.Items.Add(columnItemStruct);
                                }
                            }
                        }
                    }

                    //如果是明细，则加入来源单相关字段，同时把明细ts，id加上去
                    if (headOrDetail == DETAIL && item.TableType.Equals("Table", StringComparison.OrdinalIgnoreCase))
                    {
                        // Four extra nodes hold the source voucher's id and ts and the source
                        // row's id and ts. They are added only to detail tables of type Table,
                        // never at SON level. Their OPath starts from the node's Name, which at
                        // this level equals its OPath whenever ParentFieldName is set.
                        EntityStruInfo srcVoucherIdItem = new EntityStruInfo();
                        srcVoucherIdItem.Name = "SourceVoucherId";
                        srcVoucherIdItem.EntityType = EntityType.INT;
                        srcVoucherIdItem.Title = "来源单据ID";
                        srcVoucherIdItem.HeadOrDetail = DETAIL;
                        srcVoucherIdItem.OPath = detailStruct.Name + ".SourceVoucherId";

                        detailStruct.Items.Add(srcVoucherIdItem);

                        EntityStruInfo srcVoucherDetailIdItem = new EntityStruInfo();
                        srcVoucherDetailIdItem.Name = "SourceVoucherDetailId";
                        srcVoucherDetailIdItem.EntityType = EntityType.INT;
                        srcVoucherDetailIdItem.Title = "来源单据明细ID";
                        srcVoucherDetailIdItem.HeadOrDetail = DETAIL;
                        srcVoucherDetailIdItem.OPath = detailStruct.Name + ".SourceVoucherDetailId";
                        detailStruct.Items.Add(srcVoucherDetailIdItem);

                        EntityStruInfo srcVoucherDetailTsItem = new EntityStruInfo();
                        srcVoucherDetailTsItem.Name = "SourceVoucherDetailTs";
                        srcVoucherDetailTsItem.EntityType = EntityType.STRING;
                        srcVoucherDetailTsItem.Title = "来源单据明细Ts";
                        srcVoucherDetailTsItem.HeadOrDetail = DETAIL;
                        srcVoucherDetailTsItem.OPath = detailStruct.Name + ".SourceVoucherDetailTs";
                        detailStruct.Items.Add(srcVoucherDetailTsItem);

                        EntityStruInfo srcVoucherTsItem = new EntityStruInfo();
                        srcVoucherTsItem.Name = "SourceVoucherTs";
                        srcVoucherTsItem.EntityType = EntityType.STRING;
                        srcVoucherTsItem.Title = "来源单据Ts";
                        srcVoucherTsItem.HeadOrDetail = DETAIL;
                        srcVoucherTsItem.OPath = detailStruct.Name + ".SourceVoucherTs";
                        detailStruct.Items.Add(srcVoucherTsItem);
                    }

                    if (headOrDetail == DETAIL)
                    {
                        // 如果是明细，则取出明细和孙子之间的关系,进行递归遍历
                        Dictionary<string, List<TableInfo>> Relation = GetDetailSonRelation(vchInfo);
                        if (Relation.ContainsKey(item.Name))
                        {
                            List<TableInfo> sontabInfoList = Relation[item.Name];
                            // The child call receives the detail node as ret, so grandson
                            // collections land in detailStruct.Items after the detail's own
                            // columns and source fields.
                            SetDetailOrGrandsonTargetEntityStru(vchInfo, sontabInfoList, detailStruct, detailStruct.OPath, SON);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps the raw FieldType text of a voucher control to an EntityType value. Matching is
        /// exact and case-sensitive, and anything else, including null or a lower-case bool, falls
        /// back to EntityType.STRING.
        /// </summary>
        private string GetEntityType(string fieldType)
        {
            switch (fieldType)
            {
                case "Bool":
                    return EntityType.BOOL;
                case "Date":
                    return EntityType.DATE;
                case "DateTime":
                    return EntityType.DATETIME;
                case "Decimal":
                    return EntityType.DECIMAL;
                case "DTO":
                    return EntityType.DTO;
                case "DTOCollection":
                    return EntityType.DTOCOLLECTION;
                case "Enum":
                    return EntityType.ENUM;
                case "ID":
                    return EntityType.ID;
                case "Image":
                    return EntityType.IMAGE;
                case "String":
                    return EntityType.STRING;
                case "TimeStamp":
                    return EntityType.TIMESTAMP;
                case "Int":
                    return EntityType.INT;
                case "Double":
                    return EntityType.Double;
                case "Byte":
                    return EntityType.Byte;
                default:
                    return EntityType.STRING;
            }
        }

        /// <summary>
        /// Builds a new list on each call. It filters only head fields in GetTargetVoucherStruInfo,
        /// matched against FieldName with exact case.
        /// </summary>
        private List<string> GetNeedRemovedName()
        {
            List<string> filedlist = new List<string>()
            {
                "Auditor",
                "Maker",
                "VoucherDate",
                "AuditedDate",
                "PrintCount",
                "Changer",
                "ChangeDate",
                "Closer",
                "CloseDate",
                "Agency",
                "Reviser",
                "Code"
            };
            return filedlist;
        }
        #endregion

        #region 单据档案
        /// <summary>
        /// 取得单据档案结构信息
        /// </summary>
        /// <param name="voucherName">档案名称</param>
        /// <param name="filterInfo">过滤条件</param>
        /// <returns>实体结构信息</returns>
        public EntityStruInfo GetVoucherStruInfo(string voucherName, EntityStruFilter filterInfo)
        {
            // Builds the selectable field tree of a voucher or archive under an EntityStruFilter.
            // The root node has OPath root. Head fields come from SetHeadEntityStru, the head ID
            // and Ts nodes are added when the filter type allows, and detail tables come from
            // SetDetailEntityStru. GeneratePath then sets parents and descriptions, with
            // full-width titles when IsFullWidthTitle is set.
            VoucherInfo voucherInfo = (ServiceFactory.getService() as IVoucherService).getVoucherInfo(voucherName);

            EntityStruInfo ret = new EntityStruInfo();
            ret.DtoClassName = voucherInfo.DtoName;
            ret.Title = voucherInfo.Title;
            ret.Properties = new List<EntityStruInfo>();
            ret.Items = new List<EntityStruInfo>();
            ret.Name = voucherInfo.Name;
            ret.OPath = "root";

            // Head fields are added for a FilterScope.HEAD or FilterScope.HEADANDDETAIL scope, or
            // when IsFormula is set. With no FieldType in the filter, DEPTH2 lets referenced
            // archives be expanded twice below the head: the head runs at depth 2, an archive
            // field at 1 and a field of that archive at 0, and any further reference is cut off at
            // -1.
            if (filterInfo != null && filterInfo.FilterScope == FilterScope.HEAD ||
                filterInfo.FilterScope == FilterScope.HEADANDDETAIL || filterInfo.IsFormula)
            {
                //取得单据头档案过滤条件
                SetHeadEntityStru(voucherInfo, filterInfo, ret, string.Empty, HEAD, DEPTH2);
            }

            // The head ID is offered when no type is filtered or the filter asks for EntityType.ID
            // or EntityType.INT. It is typed INT either way and follows the head fields in
            // Properties.
            if (string.IsNullOrWhiteSpace(filterInfo.FieldType) ||
                filterInfo.FieldType == EntityType.ID ||
                filterInfo.FieldType == EntityType.INT)
            {
                EntityStruInfo idInfo = new EntityStruInfo();
                idInfo.Name = "ID";
                idInfo.EntityType = EntityType.INT;
                idInfo.Title = "ID";
                idInfo.HeadOrDetail = HEAD;
                idInfo.OPath = "ID";
                ret.Properties.Add(idInfo);
            }

            // Ts is a string node, so it appears only for an untyped filter or a STRING filter.
            if (string.IsNullOrWhiteSpace(filterInfo.FieldType) ||
                filterInfo.FieldType == EntityType.STRING)
            {
                EntityStruInfo tsInfo = new EntityStruInfo();
                tsInfo.Name = "Ts";
                tsInfo.EntityType = EntityType.STRING;
                tsInfo.Title = "Ts";
                tsInfo.HeadOrDetail = HEAD;
                tsInfo.OPath = "Ts";
                ret.Properties.Add(tsInfo);
            }


            // Detail collections follow ID and Ts, for a FilterScope.DETAIL or
            // FilterScope.HEADANDDETAIL scope or a formula filter.
            if (filterInfo != null && filterInfo.FilterScope == FilterScope.DETAIL ||
                filterInfo.FilterScope == FilterScope.HEADANDDETAIL || filterInfo.IsFormula)
            {
                // 如果是明细，取得相应的DTO信息
                SetDetailEntityStru(voucherInfo, filterInfo, ret);
            }

            GeneratePath(ret, filterInfo.IsFullWidthTitle);
            return ret;
        }
        #endregion

        #region 目标单据允许开放字段
        /// <summary>
        /// 获取当前单据回写允许回写的字段(只支持布尔、数字类型字段)
        /// </summary>
        /// <param name="voucherName">单据名称</param>
        /// <returns>实体结构信息</returns>
        public EntityStruInfo GetAllowWriteBackFields(string voucherName)
        {
            // Lists the fields of a voucher that a write-back may change: head controls and detail
            // columns that are shown, have no RefLinkField, and have a FieldType of bool or
            // decimal in any case. This builder does not call GeneratePath, so Parent and
            // OPathDesc stay unset on the result.
            VoucherInfo voucherInfo = (ServiceFactory.getService() as IVoucherService).getVoucherInfo(voucherName);

            EntityStruInfo ret = new EntityStruInfo();
            ret.DtoClassName = voucherInfo.DtoName;
            ret.Title = voucherInfo.Title;
            ret.Properties = new List<EntityStruInfo>();
            ret.Name = voucherInfo.Name;

            // 取得单据头参数
            foreach (LabelControlInfo item in voucherInfo.LabelControls)
            {
                if (item.ShowSysField)
                {
                    if (string.IsNullOrWhiteSpace(item.RefLinkField))
                    {
                        //回写功能暂时只支持布尔、数字
                        if (item.FieldType.ToLower() == "bool"
                            || item.FieldType.ToLower() == "decimal")
                        {
                            EntityStruInfo property = new EntityStruInfo();
                            property.Name = item.FieldName;
                            property.Title = item.Title;
                            property.HeadOrDetail = HEAD;
                            property.EntityType = GetEntityType(item.FieldType);
                            property.OPath = item.FieldName;
                            ret.Properties.Add(property);
                        }
                    }
                }
            }

            // 取得单据明细参数, 
            foreach (TableInfo item in voucherInfo.Tables)
            {
                // Each detail table of type Table that is not a sum detail becomes one collection
                // node. Here Name and OPath come from the table's Name rather than its
                // ParentFieldName, and a table with no qualifying columns is still added, empty.
                if (item.TableType.Equals("Table", StringComparison.OrdinalIgnoreCase) && !item.IsSumDetail)
                {
                    EntityStruInfo detailStructInfo = new EntityStruInfo();
                    detailStructInfo.HeadOrDetail = DETAIL;
                    detailStructInfo.EntityType = EntityType.DTOCOLLECTION;
                    detailStructInfo.Name = item.Name;
                    detailStructInfo.OPath = item.Name;
                    detailStructInfo.DtoClassName = item.DtoName;
                    detailStructInfo.Title = item.Title;
                    detailStructInfo.Items = new List<EntityStruInfo>();
                    ret.Properties.Add(detailStructInfo);

                    // 取得明细中的属性
                    foreach (TableColumnInfo columnItem in item.Columns)
                    {
                        if (columnItem.ShowSysField)
                        {
                            if (string.IsNullOrWhiteSpace(columnItem.RefLinkField))
                            {
                                //回写功能暂时只支持布尔、数字
                                if (columnItem.FieldType.ToLower() == "bool"
                                    || columnItem.FieldType.ToLower() == "decimal")
                                {
                                    EntityStruInfo columnItemStruct = new EntityStruInfo();
                                    columnItemStruct.Name = columnItem.FieldName;
                                    columnItemStruct.Title = columnItem.Title;
                                    columnItemStruct.EntityType = GetEntityType(columnItem.FieldType);
                                    columnItemStruct.HeadOrDetail = DETAIL;
                                    // A column path is the table name plus the field name, for
                                    // example Details.Quantity.
                                    columnItemStruct.OPath = detailStructInfo.OPath + "." + columnItem.FieldName;
                                    detailStructInfo.Items.Add(columnItemStruct);
                                }
                            }
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// 获取允许当前单据回写的单据信息
        /// </summary>
        /// <param name="voucherName">目标单据名称</param>
        /// <param name="filterInfo">过滤条件</param>
        /// <returns></returns>
        public EntityStruInfo GetWriteBackTargetFields(string voucherName, EntityStruFilter filterInfo)
        {
            // Returns the fields of the target voucher that a write-back rule may point at. With
            // scope Head, compared as that exact literal, head controls must match the filter's
            // FieldType ignoring case. With any other scope, detail columns of bool or decimal
            // type are returned, and the filter's FieldType is not consulted.
            VoucherInfo voucherInfo = (ServiceFactory.getService() as IVoucherService).getVoucherInfo(voucherName);

            EntityStruInfo ret = new EntityStruInfo();
            ret.DtoClassName = voucherInfo.DtoName;
            ret.Title = voucherInfo.Title;
            ret.Properties = new List<EntityStruInfo>();
            ret.Name = voucherInfo.Name;
            // A null FieldType makes every head Equals test false, so the Head branch then returns
            // no properties.
            string fieldType = filterInfo.FieldType;
            if (filterInfo.FilterScope == "Head")
            {
                foreach (LabelControlInfo item in voucherInfo.LabelControls)
                {
                    if (item.ShowSysField)
                    {
                        if (string.IsNullOrWhiteSpace(item.RefLinkField))
                        {
                            if (item.FieldType.Equals(fieldType, StringComparison.OrdinalIgnoreCase))
                            {
                                EntityStruInfo property = new EntityStruInfo();
                                property.Name = item.FieldName;
                                property.Title = item.Title;
                                property.HeadOrDetail = HEAD;
                                property.EntityType = GetEntityType(item.FieldType);
                                property.OPath = item.FieldName;
                                ret.Properties.Add(property);
                            }
                        }
                    }
                }
            }
            else
            {
                foreach (TableInfo item in voucherInfo.Tables)
                {
                    if (item.TableType.Equals("Table", StringComparison.OrdinalIgnoreCase) && !item.IsSumDetail)
                    {
                        // The root node itself takes on the detail table's name, path, DTO class
                        // and title, and the columns go directly into ret.Properties with a
                        // table-prefixed OPath. When several tables qualify, each later table's
                        // values replace these root fields, while the columns of all tables
                        // accumulate.
                        ret.HeadOrDetail = DETAIL;
                        ret.EntityType = EntityType.DTOCOLLECTION;
                        ret.Name = item.Name;
                        ret.OPath = item.Name;
                        ret.DtoClassName = item.DtoName;
                        ret.Title = item.Title;

                        // 取得明细中的属性
                        foreach (TableColumnInfo columnItem in item.Columns)
                        {
                            if (columnItem.ShowSysField)
                            {
                                if (string.IsNullOrWhiteSpace(columnItem.RefLinkField))
                                {
                                    if (columnItem.FieldType.ToLower() == "bool"
                                        || columnItem.FieldType.ToLower() == "decimal")
                                    {
                                        EntityStruInfo columnItemStruct = new EntityStruInfo();
                                        columnItemStruct.Name = columnItem.FieldName;
                                        columnItemStruct.Title = columnItem.Title;
                                        columnItemStruct.EntityType = GetEntityType(columnItem.FieldType);
                                        columnItemStruct.HeadOrDetail = DETAIL;
                                        columnItemStruct.OPath = item.Name + "." + columnItem.FieldName;
                                        ret.Properties.Add(columnItemStruct);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return ret;
        }
        /// <summary>
        /// 保存回写规则信息
        /// </summary>
        /// <param name="ruleCode">规则编码</param>
        /// <param name="writeBackRules">回写规则</param>
        public void SaveWriteBackRules(string ruleCode,List<TransformWriteBackDTO> writeBackRules)
        {
            // An empty code or an empty rule list returns silently and leaves the rules already
            // stored untouched, so an empty list cannot be used to clear them.
            if (string.IsNullOrWhiteSpace(ruleCode))
            {
                return;
            }

            if (writeBackRules == null || writeBackRules.Count == 0)
            {
                return;
            }

            // All earlier rules for the code are deleted first, then each given rule is inserted
            // with its Code overwritten by ruleCode, so a rule carrying another code is stored
            // under this one.
            DBSession db = DBSessionFactory.getDBSession();
            string sql = $@"DELETE FROM TOP_TransformWriteBack WHERE Code ='{EscapeSql(ruleCode)}'";
            db.executeNonQuery(sql);
            NewDTOPersister npersister = new NewDTOPersister();
            foreach (var item in writeBackRules)
            {
                item.Code = ruleCode;
                npersister.Create(item);
            }
        }

        #endregion


        /// <summary>
        /// 取得档案表头层级信息
        /// </summary>
        /// <param name="vchInfo"></param>
        /// <param name="filterInfo"></param>
        /// <param name="ret"></param>
        /// <param name="prefix"></param>
        /// <param name="depth"></param>
        private void SetHeadEntityStru(VoucherInfo vchInfo, EntityStruFilter filterInfo, EntityStruInfo ret, string prefix, int headOrDetail, int depth)
        {
            // Adds the head fields of vchInfo to ret.Properties, with every OPath starting with
            // prefix. It serves the voucher head with an empty prefix and, through
            // SetDocEntityStru, referenced archives with a prefix such as Partner. depth counts
            // the archive levels still allowed, and a negative depth adds nothing.
            if (depth < 0)
            {
                return;
            }

            // The scope test admits Head, Detail and HeadAndDetail scopes, formula filters and a
            // null filter. Detail is included because archives referenced from detail columns are
            // expanded through this same method.
            if ((filterInfo != null && (filterInfo.FilterScope == FilterScope.HEAD || filterInfo.FilterScope == FilterScope.DETAIL ||
                                        filterInfo.FilterScope == FilterScope.HEADANDDETAIL || filterInfo.IsFormula))
                || filterInfo == null)
            {
                //取得单据头档案过滤条件
                Dictionary<string, EntityStruInfo> subTableDic = new Dictionary<string, EntityStruInfo>();
                // First pass: for every DTO-typed control, remember its referenced DTO class and
                // its title by Name. A later field whose RefLinkField names such a control is
                // grouped under a node carrying that class and title. If two controls share a
                // name, the first one wins.
                Dictionary<string, string> subTableDTODic = new Dictionary<string, string>();
                Dictionary<string, string> subTableTitleDict = new Dictionary<string, string>();
                List<string> tmpList = new List<string>();
                foreach (LabelControlInfo item in vchInfo.LabelControls)
                {
                    if (item.FieldType == EntityType.DTO)
                    {
                        if (!subTableDTODic.ContainsKey(item.Name))
                        {
                            subTableDTODic.Add(item.Name, item.RefDTOName);
                        }
                        if (!subTableTitleDict.ContainsKey(item.Name))
                        {
                            subTableTitleDict.Add(item.Name, item.Title);
                        }
                    }
                }
                foreach (LabelControlInfo labelControl in vchInfo.LabelControls)
                {
                    // Hidden controls and Image or TimeStamp controls are never offered.
                    if (labelControl.ShowSysField && labelControl.FieldType != EntityType.IMAGE && labelControl.FieldType != EntityType.TIMESTAMP)
                    {
                        // A control with a RefLinkField is a field of a referenced object shown on
                        // the head. All fields with the same RefLinkField share one wrapper node
                        // from subTableDic. Example: with an empty prefix, RefLinkField Partner
                        // and FieldName Name, the wrapper has OPath Partner and the field has
                        // Partner.Name.
                        if (!string.IsNullOrWhiteSpace(labelControl.RefLinkField))
                        {
                            // 这个链接要生成外层对象
                            EntityStruInfo subTableStruct = new EntityStruInfo();
                            if (subTableDic.ContainsKey(labelControl.RefLinkField))
                            {
                                subTableStruct = subTableDic[labelControl.RefLinkField];
                            }
                            else
                            {
                                subTableStruct.OPath = prefix + labelControl.RefLinkField;
                                subTableStruct.Name = labelControl.RefLinkField;
                                // The wrapper's title comes from the DTO control named after the
                                // RefLinkField when there is one, otherwise from the first linked
                                // field that created the wrapper.
                                if (subTableTitleDict.ContainsKey(labelControl.RefLinkField))
                                {
                                    subTableStruct.Title = subTableTitleDict[labelControl.RefLinkField];
                                }
                                else
                                {
                                    subTableStruct.Title = labelControl.Title;
                                }

                                subTableStruct.EntityType = EntityType.DTO;
                                if (subTableDTODic.ContainsKey(subTableStruct.Name))
                                {
                                    subTableStruct.DtoClassName = subTableDTODic[subTableStruct.Name];
                                }

                                subTableStruct.Properties = new List<EntityStruInfo>();
                                subTableStruct.HeadOrDetail = headOrDetail;
                                subTableDic.Add(labelControl.RefLinkField, subTableStruct);
                            }

                            // 取得单据头中外键字段的信息
                            EntityStruInfo headStruct = new EntityStruInfo();
                            headStruct.Name = labelControl.FieldName;
                            headStruct.EntityType = GetEntityType(labelControl.FieldType);
                            headStruct.Title = labelControl.Title;
                            headStruct.HeadOrDetail = headOrDetail;
                            headStruct.OPath = prefix + labelControl.RefLinkField + "." + labelControl.FieldName;
                            if (headStruct.EntityType == EntityType.DTO)
                            {
                                headStruct.DtoClassName = labelControl.RefDTOName;
                            }
                            else if (headStruct.EntityType == EntityType.ENUM)
                            {
                                headStruct.EnumName = labelControl.EnumName;
                            }
                            // A field that passes the filter goes into the wrapper, and the
                            // wrapper is added to ret once, tracked by OPath in tmpList. If the
                            // field fails, the wrapper itself is tested, so a DTO filter on the
                            // referenced class can still pick a wrapper that has no children.
                            if (IsCanAdd(filterInfo, headStruct))
                            {
                                subTableStruct.Properties.Add(headStruct);
                                if (!tmpList.Contains(subTableStruct.OPath))
                                {
                                    ret.Properties.Add(subTableStruct);
                                    tmpList.Add(subTableStruct.OPath);
                                }
                            }
                            else
                            {
                                if (IsCanAdd(filterInfo, subTableStruct))
                                {
                                    if (!tmpList.Contains(subTableStruct.OPath))
                                    {
                                        ret.Properties.Add(subTableStruct);
                                        tmpList.Add(subTableStruct.OPath);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A plain control becomes a node at prefix plus FieldName.
                            EntityStruInfo primaryStruct = new EntityStruInfo();
                            primaryStruct.Name = labelControl.FieldName;
                            primaryStruct.Title = labelControl.Title;
                            primaryStruct.HeadOrDetail = headOrDetail;
                            primaryStruct.EntityType = GetEntityType(labelControl.FieldType);
                            primaryStruct.OPath = prefix + labelControl.FieldName;
                            if (primaryStruct.EntityType == EntityType.DTO)
                            {
                                primaryStruct.DtoClassName = labelControl.RefDTOName;
                                // Archive fields are expanded only when the filter has no
                                // FieldType. The child call gets depth minus one and the prefix
                                // extended by the field name and a dot, so nested paths read like
                                // Partner.Department.Code.
                                int newDepth = depth - 1;
                                if (filterInfo == null || string.IsNullOrWhiteSpace(filterInfo.FieldType))
                                {
                                    SetDocProperty(filterInfo, primaryStruct, prefix + labelControl.FieldName + ".",
                                        headOrDetail, newDepth);
                                }
                            }
                            else if (primaryStruct.EntityType == EntityType.ENUM)
                            {
                                primaryStruct.EnumName = labelControl.EnumName;
                                // Under the same condition, an enum field gets Code and Name child
                                // nodes.
                                if (filterInfo == null || string.IsNullOrWhiteSpace(filterInfo.FieldType))
                                {
                                    SetDefaultDocOrEnumProperty(filterInfo, primaryStruct,
                                        prefix + labelControl.FieldName + ".", headOrDetail);
                                }
                            }

                            // Expanded children are attached before this test, and the node is
                            // kept only if it passes; tmpList keeps one node per OPath.
                            if (IsCanAdd(filterInfo, primaryStruct) && !tmpList.Contains(primaryStruct.OPath))
                            {
                                ret.Properties.Add(primaryStruct);
                                tmpList.Add(primaryStruct.OPath);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Used by SetDocProperty to expand a referenced archive. The archive's head structure is
        /// built by the same code as a voucher head, with the given prefix and depth.
        /// </summary>
        private void SetDocEntityStru(VoucherInfo vchInfo, EntityStruFilter filterInfo, EntityStruInfo ret, string prefix, int headOrDetail, int depth)
        {
            SetHeadEntityStru(vchInfo, filterInfo, ret, prefix, headOrDetail, depth);
        }

        /// <summary>
        /// 设置明细表的结构
        /// </summary>
        /// <param name="vchInfo">档案VoucherInfo</param>
        /// <param name="filterInfo">过滤条件</param>
        /// <param name="ret">实体结构信息</param>
        private void SetDetailEntityStru(VoucherInfo vchInfo, EntityStruFilter filterInfo, EntityStruInfo ret)
        {
            // Adds one DTOCOLLECTION node per top-level detail table to ret.Properties, for a
            // Detail, HeadAndDetail or formula filter. Each node holds the table's shown columns
            // without a RefLinkField, a detail ID and Ts, and its grandson tables in Items, with
            // OPath built from ParentFieldName.
            if ((filterInfo != null && (filterInfo.FilterScope == FilterScope.DETAIL ||
                                        filterInfo.FilterScope == FilterScope.HEADANDDETAIL || filterInfo.IsFormula)) ||
                filterInfo == null)
            {
                Dictionary<string, string> subTableDTODic = new Dictionary<string, string>();
                List<string> tmpList = new List<string>();
                List<string> attachTmpList = new List<string>();
                Dictionary<string, EntityStruInfo> attachResult = new Dictionary<string, EntityStruInfo>();
                // 获取关联关系
                Dictionary<string, List<TableInfo>> detailSonRelation = GetDetailSonRelation(vchInfo);


                foreach (TableInfo item in vchInfo.Tables)
                {
                    attachTmpList.Clear();
                    attachResult.Clear();
                    subTableDTODic.Clear();
                    // Only top-level tables count here: those with no ParentTable, or with a
                    // ParentTable of table in any case.
                    if (string.IsNullOrWhiteSpace(item.ParentTable) || item.ParentTable.ToLower() == "table")
                    {
                        if (!item.Name.EndsWith("_Sum"))
                        {//去除汇总表
                            Dictionary<string, string> subTableDic = new Dictionary<string, string>();
                            foreach (TableColumnInfo labelControl in item.Columns)
                            {
                                if (labelControl.FieldType == EntityType.DTO)
                                {
                                    if (!subTableDic.ContainsKey(labelControl.Name))
                                    {
                                        subTableDic.Add(labelControl.Name, labelControl.RefDtoName);
                                    }
                                    if (!subTableDTODic.ContainsKey(labelControl.Name))
                                    {
                                        subTableDTODic.Add(labelControl.Name, labelControl.Title);
                                    }
                                }
                            }
                            EntityStruInfo detailStruct = new EntityStruInfo();
                            detailStruct.HeadOrDetail = DETAIL;
                            detailStruct.EntityType = EntityType.DTOCOLLECTION;
                            detailStruct.Name = item.ParentFieldName;
                            detailStruct.DtoClassName = item.DtoName;
                            detailStruct.Title = item.Title;
                            detailStruct.Properties = new List<EntityStruInfo>();
                            detailStruct.OPath = item.ParentFieldName;
                            detailStruct.Items = new List<EntityStruInfo>();


                            // 单据明细表中的参数
                            foreach (TableColumnInfo columnItem in item.Columns)
                            {
                                // Columns with a RefLinkField are not added at this level, unlike
                                // in grandson tables. Hidden, Image and TimeStamp columns are
                                // skipped.
                                if (columnItem.ShowSysField && columnItem.FieldType != EntityType.IMAGE && columnItem.FieldType != EntityType.TIMESTAMP)
                                {
                                    if (string.IsNullOrWhiteSpace(columnItem.RefLinkField))
                                    {
                                        EntityStruInfo columnItemStruct = new EntityStruInfo();
                                        columnItemStruct.Name = columnItem.FieldName;
                                        columnItemStruct.Title = columnItem.Title ?? "";
                                        columnItemStruct.EntityType = GetEntityType(columnItem.FieldType);
                                        // An archive referenced from a detail column is expanded
                                        // with the full DEPTH2 budget under the prefix
                                        // ParentFieldName.FieldName., giving paths such as
                                        // Details.Inventory.Code. Enum columns get Code and Name
                                        // children, as on the head.
                                        if (columnItemStruct.EntityType == EntityType.DTO)
                                        {
                                            columnItemStruct.DtoClassName = columnItem.RefDtoName;
                                            if (filterInfo == null || string.IsNullOrWhiteSpace(filterInfo.FieldType))
                                            {
                                                SetDocProperty(filterInfo, columnItemStruct,
                                                    item.ParentFieldName + "." + columnItem.FieldName + ".", DETAIL, DEPTH2);
                                            }
                                        }
                                        else if (columnItemStruct.EntityType == EntityType.ENUM)
                                        {
                                            columnItemStruct.EnumName = columnItem.EnumName;
                                            if (filterInfo == null || string.IsNullOrWhiteSpace(filterInfo.FieldType))
                                            {
                                                SetDefaultDocOrEnumProperty(filterInfo, columnItemStruct,
                                                    item.ParentFieldName + "." + columnItem.FieldName + ".", DETAIL);
                                            }
                                        }
                                        columnItemStruct.HeadOrDetail = DETAIL;
                                        columnItemStruct.OPath = detailStruct.Name + "." + columnItem.FieldName;

                                        // attachTmpList is cleared for each table and keeps one
                                        // column node per OPath within that table.
                                        if (IsCanAdd(filterInfo, columnItemStruct) && !attachTmpList.Contains(columnItemStruct.OPath))
                                        {
                                            detailStruct.Items.Add(columnItemStruct);
                                            attachTmpList.Add(columnItemStruct.OPath);
                                        }
                                    }
                                }
                            }


                            // 把明细ts，id加上去
                            if (filterInfo == null || string.IsNullOrWhiteSpace(filterInfo.FieldType) ||
                                filterInfo.FieldType == EntityType.ID ||
                                filterInfo.FieldType == EntityType.INT)
                            {
                                // Detail ID and Ts follow the columns, under the same type rules
                                // as the head ID and Ts, with titles that mark them as row values.
                                EntityStruInfo idInfo = new EntityStruInfo();
                                idInfo.Name = "ID";
                                idInfo.EntityType = EntityType.INT;
                                idInfo.Title = "明细ID";
                                idInfo.HeadOrDetail = DETAIL;
                                idInfo.OPath = detailStruct.Name + ".ID";
                                detailStruct.Items.Add(idInfo);
                            }

                            if (filterInfo == null || string.IsNullOrWhiteSpace(filterInfo.FieldType) ||
                                filterInfo.FieldType == EntityType.STRING)
                            {
                                EntityStruInfo tsInfo = new EntityStruInfo();
                                tsInfo.Name = "Ts";
                                tsInfo.EntityType = EntityType.STRING;
                                tsInfo.Title = "明细Ts";
                                tsInfo.HeadOrDetail = DETAIL;
                                tsInfo.OPath = detailStruct.Name + ".Ts";
                                detailStruct.Items.Add(tsInfo);
                            }

                            // 取得孙子明细的信息
                            List<TableInfo> sontableInfoList = null;
                            // Grandson collections go into the detail node's Items, after the ID
                            // and Ts.
                            if (detailSonRelation.ContainsKey(item.Name))
                            {
                                sontableInfoList = detailSonRelation[item.Name];
                                SetGrandsonEntityStru(sontableInfoList, filterInfo, detailStruct, detailStruct.OPath);
                            }

                            // 去掉没有列的表的表头
                            if (!tmpList.Contains(detailStruct.OPath))
                            {
                                // A detail table is kept only if at least one node was added to
                                // its Items, or if the filter asks for DTOCOLLECTION itself; this
                                // drops tables that the filter left empty.
                                if (detailStruct.Items.Count > 0 || filterInfo.FieldType == EntityType.DTOCOLLECTION)
                                {
                                    ret.Properties.Add(detailStruct);
                                    tmpList.Add(detailStruct.OPath);
                                }
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        ///根据孙子表，取得内部内容
        /// </summary>
        /// <param name="sonTableInfoList">兄弟表结构</param>
        /// <param name="filterInfo">过滤条件</param>
        /// <param name="ret">返回值</param>
        /// <param name="detailOPath">明细的OPath</param>
        private void SetGrandsonEntityStru(List<TableInfo> sonTableInfoList, EntityStruFilter filterInfo, EntityStruInfo ret, string detailOPath)
        {
            // Builds the grandson collections of one detail into ret.Items, each with OPath
            // detailOPath plus the table's ParentFieldName. Unlike the detail level, it also
            // groups columns that have a RefLinkField under one wrapper node per link, much as
            // SetHeadEntityStru does for head fields.
            if (sonTableInfoList == null || sonTableInfoList.Count == 0)
            {
                return;
            }

            if ((filterInfo != null && (filterInfo.FilterScope == FilterScope.DETAIL ||
                                        filterInfo.FilterScope == FilterScope.HEADANDDETAIL || filterInfo.IsFormula)) ||
                filterInfo == null)
            {
                Dictionary<string, string> subTableDTODic = new Dictionary<string, string>();
                List<string> tmpList = new List<string>();
                List<string> attachTmpList = new List<string>();
                Dictionary<string, EntityStruInfo> attachResult = new Dictionary<string, EntityStruInfo>();

                // 对于孙子表
                foreach (TableInfo item in sonTableInfoList)
                {
                    // The per-table collections are cleared here, so the same link name in two
                    // grandson tables yields two separate wrappers.
                    attachTmpList.Clear();
                    attachResult.Clear();
                    subTableDTODic.Clear();

                    // Tables whose name ends in _Sum are skipped.
                    if (item.Name.EndsWith("_Sum"))
                    {
                        continue;
                    }
                    // subTableDic maps DTO-typed columns by Name to their referenced DTO class,
                    // and subTableDTODic maps them to their title; together they give a link
                    // wrapper its class and title.
                    Dictionary<string, string> subTableDic = new Dictionary<string, string>();
                    foreach (TableColumnInfo labelControl in item.Columns)
                    {
                        if (labelControl.FieldType == EntityType.DTO)
                        {
                            if (!subTableDic.ContainsKey(labelControl.Name))
                            {
                                subTableDic.Add(labelControl.Name, labelControl.RefDtoName);
                            }
                            if (!subTableDTODic.ContainsKey(labelControl.Name))
                            {
                                subTableDTODic.Add(labelControl.Name, labelControl.Title);
                            }
                        }
                    }

                    // Grandson nodes are marked SON and get Properties and Items lists of their
                    // own.
                    EntityStruInfo detailStruct = new EntityStruInfo();
                    detailStruct.HeadOrDetail = SON;
                    detailStruct.EntityType = EntityType.DTOCOLLECTION;
                    detailStruct.Name = item.ParentFieldName;
                    detailStruct.DtoClassName = item.DtoName;
                    detailStruct.Title = item.Title;
                    detailStruct.Properties = new List<EntityStruInfo>();
                    detailStruct.OPath = detailOPath + "." + item.ParentFieldName;
                    detailStruct.Items = new List<EntityStruInfo>();

                    // 单据明细表中的参数
                    foreach (TableColumnInfo columnItem in item.Columns)
                    {
                        if (columnItem.ShowSysField && columnItem.FieldType != EntityType.IMAGE && columnItem.FieldType != EntityType.TIMESTAMP)
                        {
                            bool isColumnHasExtInfo = false;
                            // isColumnHasExtInfo is true only for the column that creates a
                            // wrapper. The wrapper is put into detailStruct.Items only while that
                            // column is handled; later columns with the same RefLinkField only add
                            // themselves to the wrapper's Properties.
                            if (!string.IsNullOrWhiteSpace(columnItem.RefLinkField))
                            {
                                // 这个链接要生成外层对象
                                EntityStruInfo refLinkStruct = new EntityStruInfo();
                                if (!attachResult.ContainsKey(columnItem.RefLinkField))
                                {
                                    refLinkStruct.Name = columnItem.RefLinkField;
                                    refLinkStruct.OPath = detailStruct.OPath + "." + columnItem.RefLinkField;
                                    refLinkStruct.HeadOrDetail = SON;
                                    refLinkStruct.EntityType = EntityType.DTO;
                                    if (subTableDTODic.ContainsKey(columnItem.RefLinkField))
                                    {
                                        refLinkStruct.Title = subTableDTODic[columnItem.RefLinkField];
                                    }
                                    else
                                    {
                                        refLinkStruct.Title = columnItem.Title ?? "";
                                    }
                                    if (subTableDic.ContainsKey(refLinkStruct.Name))
                                    {
                                        refLinkStruct.DtoClassName = subTableDic[refLinkStruct.Name];
                                    }
                                    refLinkStruct.Properties = new List<EntityStruInfo>();

                                    isColumnHasExtInfo = true;
                                    attachResult.Add(columnItem.RefLinkField, refLinkStruct);
                                }
                                else
                                {
                                    refLinkStruct = attachResult[columnItem.RefLinkField];
                                }

                                // 取得参数中外键字段的信息
                                EntityStruInfo columnItemStruct = new EntityStruInfo();
                                columnItemStruct.Name = columnItem.FieldName;
                                columnItemStruct.Title = columnItem.Title ?? "";
                                columnItemStruct.EntityType = GetEntityType(columnItem.FieldType);
                                if (columnItemStruct.EntityType == EntityType.DTO)
                                {
                                    columnItemStruct.DtoClassName = columnItem.RefDtoName;
                                }
                                else if (columnItemStruct.EntityType == EntityType.ENUM)
                                {
                                    columnItemStruct.EnumName = columnItem.EnumName;
                                }
                                columnItemStruct.HeadOrDetail = SON;
                                // A linked column's path is the grandson OPath, the link name and
                                // the field, for example Details.SubItems.Inventory.Code.
                                columnItemStruct.OPath = detailStruct.OPath + "." + columnItem.RefLinkField + "." + columnItem.FieldName;
                                if (IsCanAdd(filterInfo, columnItemStruct))
                                {
                                    refLinkStruct.Properties.Add(columnItemStruct);
                                    if (isColumnHasExtInfo && !attachTmpList.Contains(refLinkStruct.OPath))
                                    {
                                        detailStruct.Items.Add(refLinkStruct);
                                        attachTmpList.Add(refLinkStruct.OPath);
                                    }
                                }
                                else
                                {
                                    // 有外键参数但是类型不符合过滤条件时判断本身是否符合过滤条件
                                    if (isColumnHasExtInfo && IsCanAdd(filterInfo, refLinkStruct))
                                    {
                                        if (!attachTmpList.Contains(refLinkStruct.OPath))
                                        {
                                            detailStruct.Items.Add(refLinkStruct);
                                            attachTmpList.Add(refLinkStruct.OPath);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                EntityStruInfo columnItemStruct = new EntityStruInfo();
                                columnItemStruct.Name = columnItem.FieldName;
                                columnItemStruct.Title = columnItem.Title ?? "";
                                columnItemStruct.EntityType = GetEntityType(columnItem.FieldType);
                                if (columnItemStruct.EntityType == EntityType.DTO)
                                {
                                    columnItemStruct.DtoClassName = columnItem.RefDtoName;
                                    // A plain DTO column is expanded only when there is no type
                                    // filter and RefDtoName is not empty, using DEPTH2 and SON as
                                    // the level.
                                    if ((filterInfo == null || string.IsNullOrWhiteSpace(filterInfo.FieldType)) &&
                                         !string.IsNullOrWhiteSpace(columnItem.RefDtoName)) //自身关联
                                    {
                                        SetDocProperty(filterInfo, columnItemStruct,
                                           detailStruct.OPath + "." + columnItem.FieldName + ".", SON, DEPTH2);
                                    }
                                }
                                else if (columnItemStruct.EntityType == EntityType.ENUM)
                                {
                                    columnItemStruct.EnumName = columnItem.EnumName;
                                    if (filterInfo == null || string.IsNullOrWhiteSpace(filterInfo.FieldType))
                                    {
                                        SetDefaultDocOrEnumProperty(filterInfo, columnItemStruct,
                                            detailStruct.OPath + "." + columnItem.FieldName + ".", SON);
                                    }
                                }
                                columnItemStruct.HeadOrDetail = SON;
                                columnItemStruct.OPath = detailStruct.OPath + "." + columnItem.FieldName;
                                if (IsCanAdd(filterInfo, columnItemStruct) && !attachTmpList.Contains(columnItemStruct.OPath))
                                {
                                    detailStruct.Items.Add(columnItemStruct);
                                    attachTmpList.Add(columnItemStruct.OPath);
                                }
                            }
                        }
                    }

                    // 去掉没有列的表的表头
                    if (!tmpList.Contains(detailStruct.OPath))
                    {
                        // As at detail level, a grandson table with no nodes is dropped unless the
                        // filter asks for DTOCOLLECTION.
                        if (detailStruct.Items.Count > 0 || filterInfo.FieldType == EntityType.DTOCOLLECTION)
                        {
                            ret.Items.Add(detailStruct);
                            tmpList.Add(detailStruct.OPath);

                        }
                    }

                }
            }
        }

        /// <summary>
        /// 取得明细表和孙子表之间的关系
        /// </summary>
        /// <param name="vchInfo">档案VoucherInfo</param>
        /// <returns>以父表名称为键的子表集合</returns>
        private Dictionary<string, List<TableInfo>> GetDetailSonRelation(VoucherInfo vchInfo)
        {
            // Maps each parent table name to its child tables. Top-level tables get an entry with
            // an empty list, _Sum tables are ignored, and a child seen before its parent still
            // creates the entry. Example: tables Detail with no parent and SubItem with parent
            // Detail give Detail mapped to [SubItem], and SubItem has no entry of its own.
            Dictionary<string, List<TableInfo>> relation = new Dictionary<string, List<TableInfo>>();
            foreach (TableInfo item in vchInfo.Tables)
            {
                if (item.Name.EndsWith("_Sum"))
                {
                    continue;
                }

                if (string.IsNullOrWhiteSpace(item.ParentTable))
                {
                    if (!relation.ContainsKey(item.Name))
                    {
                        relation.Add(item.Name, new List<TableInfo>());
                    }
                }
                else if (!relation.ContainsKey(item.ParentTable))
                {
                    relation.Add(item.ParentTable, new List<TableInfo>() { item });
                }
                else
                {
                    relation[item.ParentTable].Add(item);
                }
            }
            return relation;
        }

        /// <summary>
        /// 根据档案属性递归取得档案相应的DTO属性信息
        /// </summary>
        /// <param name="filterInfo">过滤条件</param>
        /// <param name="ret">返回值</param>
        /// <param name="prefix">前缀</param>
        /// <param name="headOrDetail"></param>
        /// <param name="depth"></param>
        private void SetDocProperty(EntityStruFilter filterInfo, EntityStruInfo ret, string prefix, int headOrDetail,
            int depth)
        {
            // Expands a DTO node into the fields of the archive it refers to. A null filter, a
            // null node or a negative depth stops here. If the DTO class is one of the archives
            // known to GetVoucherInfo, its head fields are added through SetDocEntityStru at the
            // same depth; otherwise the node only gets Code and Name children.
            if (filterInfo == null || ret == null || depth < 0)
            {
                return;
            }

            // 加入递归获得的档案
            VoucherInfo vchInfo = GetVoucherInfo(ret.DtoClassName);
            if (vchInfo != null)
            {
                SetDocEntityStru(vchInfo, filterInfo, ret, prefix, headOrDetail, depth);
            }
            else
            {
                // 如果档案为空，那么取得默认的值
                SetDefaultDocOrEnumProperty(filterInfo, ret, prefix, headOrDetail);
            }
        }

        /// <summary>
        /// 根据档案属性递归取得档案相应的DTO具体的默认属性信息
        /// </summary>
        /// <param name="filterInfo">过滤条件</param>
        /// <param name="propertypeInfo">返回值</param>
        /// <param name="prefix">前缀</param>
        /// <param name="headOrDetail"></param>
        private void SetDefaultDocOrEnumProperty(EntityStruFilter filterInfo, EntityStruInfo propertypeInfo,
            string prefix, int headOrDetail)
        {
            // Adds Code and Name string children to a DTO or enum node, with OPaths of prefix plus
            // Code and prefix plus Name, for example Partner.Code. They are added only when the
            // filter has no type or asks for STRING, and a Properties list is created if the node
            // has none.
            if (filterInfo == null || propertypeInfo == null)
            {
                return;
            }

            if ((filterInfo.FieldType == EntityType.STRING || string.IsNullOrWhiteSpace(filterInfo.FieldType)))
            {
                EntityStruInfo codeInfo = new EntityStruInfo();
                codeInfo.Name = "Code";
                codeInfo.EntityType = EntityType.STRING;
                codeInfo.Title = "编码";
                codeInfo.HeadOrDetail = headOrDetail;
                codeInfo.OPath = prefix + "Code";

                EntityStruInfo nameInfo = new EntityStruInfo();
                nameInfo.Name = "Name";
                nameInfo.EntityType = EntityType.STRING;
                nameInfo.Title = "名称";
                nameInfo.HeadOrDetail = headOrDetail;
                nameInfo.OPath = prefix + "Name";
                if (propertypeInfo.Properties == null)
                {
                    propertypeInfo.Properties = new List<EntityStruInfo>();
                }

                propertypeInfo.Properties.Add(codeInfo);
                propertypeInfo.Properties.Add(nameInfo);
            }
        }

        /// <summary>
        /// 以档案的方式取得单据，对于个别档案，dll查不到，在此进行处理
        /// </summary>
        /// <param name="dtoname"></param>
        /// <returns></returns>
        private VoucherInfo GetVoucherInfo(string dtoname)
        {
            // Resolves an archive's voucher definition from its DTO class name through a fixed
            // table of 31 names, each being the archive name followed by DTO. A class not in the
            // table returns null, which makes SetDocProperty fall back to Code and Name. The table
            // is rebuilt on each call.
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("WarehouseDTO", "Warehouse");
            dic.Add("PartnerDTO", "Partner");
            dic.Add("PersonDTO", "Person");
            dic.Add("InventoryDTO", "Inventory");
            dic.Add("DepartmentDTO", "Department");
            dic.Add("AccountDTO", "Account");
            dic.Add("StoreDTO", "Store");
            dic.Add("MemberDTO", "Member");
            dic.Add("ProjectDTO", "Project");
            dic.Add("ProcessDTO", "Process");
            dic.Add("EquipmentDTO", "Equipment");
            dic.Add("WorkCenterDTO", "WorkCenter");
            dic.Add("BusiTypeDTO", "BusiType");
            dic.Add("BankAccountDTO", "BankAccount");
            dic.Add("SettleStyleDTO", "SettleStyle");
            dic.Add("ExpenseItemDTO", "ExpenseItem");
            dic.Add("CurrencyDTO", "Currency");
            dic.Add("PartnerClassDTO", "PartnerClass");
            dic.Add("UnitDTO", "Unit");
            dic.Add("UnitGroupDTO", "UnitGroup");
            dic.Add("InvLocationDTO", "InvLocation");
            dic.Add("IncomeDTO", "Income");
            dic.Add("AssetClassDTO", "AssetClass");
            dic.Add("ProjectClassDTO", "ProjectClass");
            dic.Add("ProcessTeamDTO", "ProcessTeam");
            dic.Add("ESettleStyleDTO", "ESettleStyle");
            dic.Add("WageClassDTO", "WageClass");
            dic.Add("WorkCenterClassDTO", "WorkCenterClass");
            dic.Add("LogisticsCampanyDTO", "LogisticsCampany");
            dic.Add("LogisticsNetworkDTO", "LogisticsNetwork");
            dic.Add("SalaryItemDTO", "SalaryItem");

            if (dic.ContainsKey(dtoname))
            {
                return (ServiceFactory.getService() as IVoucherService).getVoucherInfo(dic[dtoname]);
            }

            return null;
        }

        private bool IsSameClassName(string filterClassName, string dtoClassName)
        {
            // An empty or null filter name matches any class; otherwise the two names must be
            // equal, case included.
            if (string.IsNullOrEmpty(filterClassName))
            {
                return true;
            }
            return filterClassName == dtoClassName ? true : false;
        }

        /// <summary>
        /// 过滤条件的判断
        /// </summary>
        /// <param name="filterInfo">过滤条件</param>
        /// <param name="propertypeInfo">返回值</param>
        /// <returns>是否能加入到返回值</returns>
        private bool IsCanAdd(EntityStruFilter filterInfo, EntityStruInfo propertypeInfo)
        {
            // Decides whether a node fits the filter's FieldType. No type lets everything through.
            // DTO and ENUM filters compare the DTO class or enum name, with an empty filter name
            // matching all. Any other type must equal the node's EntityType, apart from the
            // widenings below. Example: a filter type of decimal also admits INT and Double nodes.
            bool b = false;
            if (string.IsNullOrEmpty(filterInfo.FieldType))
            {
                b = true;
            }
            else if (filterInfo.FieldType == EntityType.DTO &&
                     IsSameClassName(filterInfo.dtoClassName, propertypeInfo.DtoClassName))
            {
                b = true;
            }
            else if (filterInfo.FieldType == EntityType.ENUM &&
                     IsSameClassName(filterInfo.EnumName, propertypeInfo.EnumName))
            {
                b = true;
            }
            else if (filterInfo.FieldType != EntityType.DTO && filterInfo.FieldType != EntityType.ENUM)
            {
                if (filterInfo.FieldType == propertypeInfo.EntityType)
                {
                    b = true;
                }
                else
                {
                    // The filter type is lower-cased for these widenings: date and datetime accept
                    // each other, decimal also takes INT and Double nodes, and double also takes
                    // INT and DECIMAL nodes. Every other type needs an exact match.
                    switch (filterInfo.FieldType.ToLower())
                    {
                        case "date":
                            if (propertypeInfo.EntityType == EntityType.DATETIME)
                            {
                                b = true;
                            }
                            break;
                        case "datetime":
                            if (propertypeInfo.EntityType == EntityType.DATE)
                            {
                                b = true;
                            }
                            break;
                        case "decimal":
                            if (propertypeInfo.EntityType == EntityType.INT || propertypeInfo.EntityType == EntityType.Double)
                            {
                                b = true;
                            }
                            break;
                        case "double":
                            if (propertypeInfo.EntityType == EntityType.INT || propertypeInfo.EntityType == EntityType.DECIMAL)
                            {
                                b = true;
                            }
                            break;
                    }
                }
            }

            return b;
        }

        /// <summary>
        /// 转义拼接到SQL字符串中的值
        /// </summary>
        /// <param name="value">原始值</param>
        /// <returns>转义后的值</returns>
        private string EscapeSql(string value)
        {
            // Doubles every single quote, so A'B becomes A''B inside the quoted literal. null
            // stays null, and a null interpolated into the SQL text becomes an empty string.
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// 生成OPath归属路径和整个数据结构的信息（带有层级关系的树型结构）
        /// </summary>
        /// <param name="entityStruInfo">实体数据结构</param>
        private void GeneratePath(EntityStruInfo entityStruInfo, bool IsFullWidthTitle)
        {
            // Walks the tree depth first, Properties before Items, setting each child's Parent and
            // its readable path OPathDesc to the parent's OPathDesc, a dot and the child's Title.
            // The root keeps its own OPathDesc. Example: a root with no OPathDesc, a detail titled
            // Details and its column titled Qty give Details and Details.Qty.
            if (IsFullWidthTitle)
            {
                entityStruInfo.Title = Utils.ToFullWidthChar(entityStruInfo.Title);
                entityStruInfo.OPathDesc = Utils.ToFullWidthChar(entityStruInfo.OPathDesc);
            }
            // With IsFullWidthTitle set, the title is converted before the children are visited,
            // so every description built below already uses the converted text.
            if (entityStruInfo.Parent != null)
            {
                if (!string.IsNullOrEmpty(entityStruInfo.Parent.OPathDesc))
                {
                    entityStruInfo.OPathDesc = entityStruInfo.Parent.OPathDesc + "." + entityStruInfo.Title;
                }
                else
                {
                    entityStruInfo.OPathDesc = entityStruInfo.Title;
                }
            }

            if (entityStruInfo.Properties != null)
            {
                foreach (EntityStruInfo info in entityStruInfo.Properties)
                {
                    info.Parent = entityStruInfo;
                    GeneratePath(info, IsFullWidthTitle);
                }
            }

            if (entityStruInfo.Items != null)
            {
                foreach (EntityStruInfo info in entityStruInfo.Items)
                {
                    info.Parent = entityStruInfo;
                    GeneratePath(info, IsFullWidthTitle);
                }
            }
        }

        public EntityStruInfo MergeEntityStruInfo(EntityStruInfo struInfo, ProcessInfo procInfo)
        {
            foreach (var ruleInfo in procInfo.TranslateRuleList)
            {
            }

            Dictionary<string, TranslateRuleInfo> itemDic = new Dictionary<string, TranslateRuleInfo>();
            return null;
        }

        #region 转换模块代码开始
        public void RuleInfoIsValid(TranslateRuleInfo info)
        {
            // Type 1 rules take their value from a source field and must name its title, field and
            // path. Type 2 rules need an expression and its description. Every rule needs a target
            // field, title, type and path, and the first missing value throws with a message
            // naming it.
            if (info.TranslateRuleType == 1)
            {
                if (string.IsNullOrEmpty(info.SourceFieldTitle))
                {
                    throw new Exception("来源字段标题：SourceFieldTitle，不应该为空。");
                }

                if (string.IsNullOrEmpty(info.SourceField))
                {
                    throw new Exception("来源字段名称：SourceField，不应该为空。");
                }

                if (string.IsNullOrEmpty(info.Source))
                {
                    throw new Exception("来源字段路径：Source，不应该为空。");
                }
            }

            if (string.IsNullOrEmpty(info.TargetField))
            {
                throw new Exception("目前字段名称：TargetField，不应该为空。");
            }

            if (string.IsNullOrEmpty(info.TargetFieldTitle))
            {
                throw new Exception("目前字段标题：TargetFieldTitle，不应该为空。");
            }

            if (string.IsNullOrEmpty(info.TargetFieldType))
            {
                throw new Exception("目前字段类型：TargetFieldType，不应该为空。");
            }

            if (string.IsNullOrEmpty(info.Target))
            {
                throw new Exception("目前字段路径：Target，不应该为空。");
            }

            if (string.IsNullOrEmpty(info.Target))
            {
                throw new Exception("目前字段路径：Target，不应该为空。");
            }

            if (info.TranslateRuleType == 2)
            {
                if (string.IsNullOrEmpty(info.Expression))
                {
                    throw new Exception("表达式：Expression，不应该为空。");
                }

                if (string.IsNullOrEmpty(info.ExpressionDesc))
                {
                    throw new Exception("表达式描述：ExpressionDesc，不应该为空。");
                }
            }
        }

        public string ToFullWidthChar(string orgText)
        {
            // Exposes the same Utils conversion that GeneratePath uses for full-width titles.
            return Utils.ToFullWidthChar(orgText);
        }

        public List<TransformWriteBackDTO> GetWriteBackInfoByMenuCode(string menuCode)
        {
            // Finds the write-back rules for the voucher behind a menu code. The voucher name
            // comes from IVoucherTypeService, then the code of one process with that source
            // voucher and ProcessType 1 is read, then its rules through GetWriteBackRules. An
            // unknown menu code, or no such process, gives an empty list.
            List<TransformWriteBackDTO> ret = new List<TransformWriteBackDTO>();
            string voucherName =
                (ServiceFactory.getService() as IVoucherTypeService).GetVoucherNameByBizCode(menuCode);
            if (!string.IsNullOrWhiteSpace(voucherName))
            {
                DBSession db = DBSessionFactory.getDBSession();
                string sql = $@"SELECT TOP 1 Code FROM TOP_ProcessInfo WHERE SourceVoucher ='{EscapeSql(voucherName)}'  and ProcessType = 1";
                var code = db.findValue(sql);
                // A null or blank value from findValue leaves the list empty.
                if (!string.IsNullOrWhiteSpace(code?.ToString()))
                {
                    ret = GetWriteBackRules(code.ToString());
                }
            }

            return ret;
        }
        #endregion 转换模块代码结束

        #region 依赖关键字段
        /// <summary>
        /// Level numbers stored in HeadOrDetail: 1 for head, 2 for detail and 3 for grandson.
        /// SetDetailOrGrandsonTargetEntityStru also uses them to decide where nodes go and whether
        /// to recurse.
        /// </summary>
        public readonly int HEAD = 1;
        public readonly int DETAIL = 2;
        public readonly int SON = 3;
        /// <summary>
        /// Depth budget for archive expansion, used as the starting depth for head fields and for
        /// each detail or grandson DTO column.
        /// </summary>
        public readonly int DEPTH2 = 2;
        /// <summary>
        /// Compared with PolicyConditionDTO.FieldSourceType, exactly and with case, to choose
        /// between head checks and detail row filtering.
        /// </summary>
        public readonly string HeadSourceType = "Head";
        public readonly string DetailSourceType = "Detail";
        /// <summary>
        /// Message thrown when a head condition fails.
        /// </summary>
        public readonly string HeadErrInfo = "当前单据档案已停用或其它不满足生单条件，不能再生单";
        /// <summary>
        /// Message thrown by GetDtoByPolicyCondition when no rows remain in the main detail
        /// collection.
        /// </summary>
        public readonly string DetailErrInfo = "当前单据明细数量已全部流转或档案已停用或其它不满足生单条件，不能再生单";
        #endregion
    }
}
