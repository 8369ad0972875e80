/*
 * Runs after a custom document is created, edited or deleted. It keeps a link table of
 * source-to-target detail rows in step with the document and writes values back to the source
 * document it was generated from. Each After* handler takes a lock and calls PreCheckAndInit
 * first, which loads the source and target types, the generation rule, the link table name and the
 * detail names into instance fields that the later steps read. Creation then checks concurrency,
 * writes links for the changed detail rows and writes values back to the source rows and header.
 * Editing skips the concurrency check. Deletion removes the document's links and reverses the
 * write-back. DefVchHaveRelationData separately reports whether a custom document is already the
 * source of any link.
 */
using Lanmeria.TP.EAP.Translate.DTO;
using Lanmeria.TP.EAP.Translate.Interface;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using Ufida.T.BAP.Base.Util;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Dal;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.Interface;
using Ufida.T.EAP.Logging;
using Ufida.T.EAP.SystemObject;
using Ufida.T.EAP.SystemObject.MelverelGrid;
using Ufida.T.EAP.Voucher.Interface;
using Ufida.T.SM.AccountOption.Interface;
using Ufida.T.SM.VoucherSetting.DTO;
using Ufida.T.SM.VoucherSetting.Interface;
using VoucherTypeDTO = Ufida.T.SM.VoucherSetting.DTO.VoucherTypeDTO;

namespace Lanmeria.TP.EAP.Translate.Service
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// 自定义单据自定义生单后置操作
    /// </summary>
    [Component(LifetimeType.Singleton)]
    public class DefGenerateVchAfterOptService : IDefGenerateVchAfterOpt
    {
        #region private fields
        /// <summary>
        /// Source and target document types of the current call. PreCheckAndInit clears and reloads
        /// both. The link and write-back steps read their ID and Code, and use 0 and an empty code
        /// when a type is null.
        /// </summary>
        private VoucherTypeDTO _srcVoucherType;
        private VoucherTypeDTO _tarVoucherType;
        private string _excessControlOptName = string.Empty;
        /// <summary>
        /// Name of the property on the target document that holds its detail rows. It comes from
        /// the target's first detail table that is not a summary table, and stays empty until a
        /// rule is found.
        /// </summary>
        private string _tarDetailName = string.Empty;
        /// <summary>
        /// Weak-type DTO names of the source header and of its first non-summary detail table. They
        /// drive the concurrency check and the loading of source rows for write-back.
        /// </summary>
        private string _srcVoucherDtoName = string.Empty;
        private string _srcVoucherDetailDtoName = string.Empty;
        /// <summary>
        /// Name of the table that holds the source-to-target row links for the current rule. It is
        /// interpolated into every link INSERT and DELETE statement.
        /// </summary>
        private string _defRelation = string.Empty;
        /// <summary>
        /// Code of the generation rule found in TOP_ProcessInfo. UpdateBack passes it as it stands,
        /// empty included, to fetch the write-back rules.
        /// </summary>
        private string ruleCode = string.Empty;
        /// <summary>
        /// The class is registered as a singleton and keeps per-call state in instance fields. Each
        /// After* handler therefore holds this lock for its whole run, so two saves cannot
        /// overwrite each other's rule, types and table names midway.
        /// </summary>
        private readonly object _syncRoot = new object();
        /// <summary>
        /// Supplies the table layout and DTO names of a document type by its display name;
        /// PreCheckAndInit reads it for both the source and the target.
        /// </summary>
        private readonly IVoucherService _voucherService = ServiceFactory.getService<IVoucherService>();
        private ILog log = LogManager.GetLogger(nameof(DefGenerateVchAfterOptService));
        private readonly IDataTranslateService _dataTranService = ServiceFactory.getService<IDataTranslateService>();
        /// <summary>
        /// Loads document types and source rows by code or ID, and saves the changed source rows in
        /// UpdateToDB.
        /// </summary>
        private readonly NewDTOPersister _persister = new NewDTOPersister();
        #endregion

        /// <summary>
        /// SQL字符串值转义
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(string value)
        {
            // Doubles each single quote so the value can sit inside a single-quoted SQL literal,
            // e.g. a'b becomes a''b. A null input returns null, which string interpolation writes
            // as nothing.
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// 生单时前置检查&参数初始化
        /// </summary>
        /// <param name="voucherDTO"></param>
        private void PreCheckAndInit(DTO voucherDTO)
        {
            // Every field is cleared first because the instance is shared across calls. When a
            // check below returns early, the later steps see empty names and null types instead of
            // the previous document's rule.
            _srcVoucherType = null;
            _tarVoucherType = null;
            _excessControlOptName = string.Empty;
            _tarDetailName = string.Empty;
            _srcVoucherDtoName = string.Empty;
            _srcVoucherDetailDtoName = string.Empty;
            _defRelation = string.Empty;
            ruleCode = string.Empty;
            //生单时前置检查
            if (!IsSupportTopDefGenerateVch())
            {
                // With the option off, all fields stay cleared. The callers still run their
                // remaining steps on these empty values.
                return;
            }

            string srcVoucherCode = string.Empty;
            string tarVoucherCode = string.Empty;
            string srcVoucherName = string.Empty;
            string tarVoucherName = string.Empty;
            // The target type's code arrives in the dynamic field _busicode_fortopgeneratevch. A
            // document without that field, or with a blank value in it, is left without a rule.
            if (!voucherDTO.DynamicPropertyKeys.Contains("_busicode_fortopgeneratevch") || string.IsNullOrWhiteSpace(voucherDTO.GetDynamicFieldValue("_busicode_fortopgeneratevch")?.ToString()))
            {
                return;
            }
            else
            {
                // The header's idsourcevouchertype gives the source type's ID; without it the
                // source type cannot be looked up.
                if (string.IsNullOrWhiteSpace(voucherDTO.GetFieldValue("idsourcevouchertype")?.ToString()))
                {
                    return;
                }
                tarVoucherCode = voucherDTO.GetDynamicFieldValue("_busicode_fortopgeneratevch")?.ToString();
                // The target type is found by code and the source type by ID. The as casts give
                // null when the persister returns something that is not a VoucherTypeDTO.
                _tarVoucherType = _persister.SearchByCode(new VoucherTypeDTO(), tarVoucherCode) as VoucherTypeDTO;
                _srcVoucherType = _persister.SearchByID(new VoucherTypeDTO(), voucherDTO.GetFieldValue("idsourcevouchertype")) as VoucherTypeDTO;
                // Only custom source document types go on to load a rule. For any other source
                // type, the rule fields keep their cleared values.
                if (!_srcVoucherType.IsDevVch)
                {
                    return;
                }
                else
                {
                    srcVoucherName = _srcVoucherType.VoucherName;
                    tarVoucherName = _tarVoucherType.VoucherName;
                    srcVoucherCode = _srcVoucherType.Code;
                    //查询生单规则
                    var dt = DBSessionFactory.getDBSession().findDataTable($"SELECT TOP 1 ExcessControlOptName,DefRelation,Code FROM TOP_ProcessInfo WHERE SourceVoucher ='{EscapeSql(srcVoucherName)}' and TargetVoucher='{EscapeSql(tarVoucherName)}' and ProcessType = 1");
                    if (dt == null || dt.Rows.Count == 0)
                    {
                        // A missing rule throws. AfterCreateDto logs and rethrows the error, while
                        // the edit and delete handlers only log it.
                        throw new Exception($"{srcVoucherName}到{tarVoucherName}的生单规则不存在");
                    }
                    _excessControlOptName = dt.Rows[0]["ExcessControlOptName"]?.ToString();
                    _defRelation = dt.Rows[0]["DefRelation"]?.ToString();
                    // This code keys the write-back rules that UpdateBack fetches.
                    ruleCode = dt.Rows[0]["Code"]?.ToString();
                    if (string.IsNullOrWhiteSpace(_defRelation))
                    {
                        // A blank DefRelation falls back to a table named from the two type codes,
                        // e.g. source code A1 and target code B2 give TOP_A1ToB2_Relation.
                        // DefVchHaveRelationData builds the same name when it searches for links.
                        _defRelation = "TOP_" + srcVoucherCode + "To" + tarVoucherCode + "_Relation";
                    }
                    //目标单据明细表名称
                    var voucherTypeInfo = _voucherService.getVoucherInfo(tarVoucherName);
                    // The first table of type Table that is not a summary detail is taken as the
                    // target's detail table, and its ParentFieldName is the property the rows hang
                    // from. If no table qualifies, _tarDetailName stays empty.
                    foreach (var tableInfo in voucherTypeInfo.Tables)
                    {
                        if (tableInfo.TableType.Equals("Table", StringComparison.OrdinalIgnoreCase) && !tableInfo.IsSumDetail)
                        {
                            _tarDetailName = tableInfo.ParentFieldName;
                            break;
                        }
                    }
                    //源单据DTO及明细名称
                    var srcVoucherInfo = _voucherService.getVoucherInfo(srcVoucherName);
                    // On the source side DTO names are kept rather than a property name, because
                    // GetUpdateSourceHead and GetUpdateSourceDetail load source rows as weak-typed
                    // DTOs by these names.
                    _srcVoucherDtoName = srcVoucherInfo.DtoName;
                    foreach (var tableInfo in srcVoucherInfo.Tables)
                    {
                        if (tableInfo.TableType.Equals("Table", StringComparison.OrdinalIgnoreCase) && !tableInfo.IsSumDetail)
                        {
                            _srcVoucherDetailDtoName = tableInfo.DtoName;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 保存单据前后置操作
        /// </summary>
        /// <param name="voucherDTO"></param>
        public void AfterCreateDto(DTO voucherDTO)
        {
            // Errors that reach here (a missing rule, a failed concurrency check, links that
            // cannot be written) are logged and rethrown, so they stop the save. The steps after
            // the failing one are skipped. UpdateBack logs its own errors.
            lock (_syncRoot)
            try
            {
                // PreCheckAndInit must run first, since the next three calls read only the fields
                // it sets. The concurrency check comes before any link is written.
                PreCheckAndInit(voucherDTO);
                CheckConcurrency(voucherDTO);
                SaveGenerateVchRel(voucherDTO);
                UpdateBack(voucherDTO);
            }
            catch (Exception e)
            {
                log.Error("自定义生单保存后置操作报错!" + e.Message + "堆栈:" + e.StackTrace);
                throw;
            }
        }

        //修改保存单据的后置操作
        public void AfterUpdateDto(DTO voucherDTO)
        {
            // Editing runs the same steps as creation except the concurrency check. Unlike
            // AfterCreateDto, errors are only logged here and never reach the caller.
            lock (_syncRoot)
            try
            {
                PreCheckAndInit(voucherDTO);
                SaveGenerateVchRel(voucherDTO);
                UpdateBack(voucherDTO);
            }
            catch (Exception e)
            {
                log.Error("自定义生单修改后置操作报错!" + e.Message + "堆栈:" + e.StackTrace);
            }
        }

        //删除的话 只要删除生单关系
        public void AfterDeleteDto(DTO voucherDTO)
        {
            // Deletion removes all links of this target document, then runs the write-back with
            // operation delete. That marks every detail row and the header Deleted, so the source
            // values are reversed. Errors are logged and not passed on.
            lock (_syncRoot)
            try
            {
                PreCheckAndInit(voucherDTO);
                DeleteGenerateVchRel(voucherDTO);
                UpdateBack(voucherDTO, "delete");
            }
            catch (Exception e)
            {
                log.Error("自定义生单删除后置操作报错!" + e.Message + "堆栈:" + e.StackTrace);
            }
        }
        #region 保存自定义生单关系相关代码
        /// <summary>
        /// 并发检查
        /// </summary>
        /// <param name="voucherDTO"></param>
        public void CheckConcurrency(DTO voucherDTO)
        {
            // Both DTOs start empty so the catch blocks below have an object to put the name on.
            var srcDetailWeakTypeDTO = new DTO();
            var srcHeadWeakTypeDTO = new DTO();
            try
            {
                srcHeadWeakTypeDTO = DTOPool.getDTOByName(_srcVoucherDtoName);
            }
            catch
            {
                // When DTOPool cannot supply a DTO for the name, the exception is swallowed and a
                // bare DTO carrying only the weak-type name is passed on instead; the same applies
                // to the detail DTO below.
                srcHeadWeakTypeDTO.WeakTypeDtoName = _srcVoucherDtoName;
            }
            try
            {
                srcDetailWeakTypeDTO = DTOPool.getDTOByName(_srcVoucherDetailDtoName);
            }
            catch
            {
                srcDetailWeakTypeDTO.WeakTypeDtoName = _srcVoucherDetailDtoName;
            }
            IList tarDetailRows;
            //目标单据行数
            if (voucherDTO.IsWeakType)
            {
                // Weak-typed documents keep their detail list in a dynamic field, others in a
                // regular field. SaveGenerateVchRel and UpdateBack use the same switch.
                tarDetailRows = voucherDTO.GetDynamicFieldValue(_tarDetailName) as IList;
            }
            else
            {
                tarDetailRows = voucherDTO.GetFieldValue(_tarDetailName) as IList;
            }
            //并发校验
            ConcurrencyHelper.CheckConcurrency(tarDetailRows, srcDetailWeakTypeDTO, srcHeadWeakTypeDTO);
        }

        /// <summary>
        /// 保存生单关系
        /// </summary>
        /// <param name="voucherDTO"></param>
        public void SaveGenerateVchRel(DTO voucherDTO)
        {
            // Writes one link row per changed target detail row that names both a source document
            // and a source detail row.
            var dbSession = DBSessionFactory.getDBSession();
            int idSrcVoucherType = 0;
            int idTarVoucherType = 0;
            int srcVoucherId = 0;
            int tarVoucherId = 0;
            int srcDetailId = 0;
            int tarDetailId = 0;
            int idBaseUnit = 0;
            int idSubUnit = 0;
            int idUnit = 0;
            int idUnit2 = 0;
            decimal quantity = 0;
            decimal quantity2 = 0;
            decimal unitExchangeRate = 0;
            decimal baseQuantity = 0;
            decimal subQuantity = 0;
            string srcVoucherTypeCode = string.Empty;
            string tarVoucherTypeCode = string.Empty;
            // Type IDs and codes default to 0 and empty when PreCheckAndInit left a type null.
            if (_srcVoucherType != null)
            {
                idSrcVoucherType = Convert.ToInt32(_srcVoucherType.ID);
                srcVoucherTypeCode = _srcVoucherType.Code;
            }
            if (_tarVoucherType != null)
            {
                idTarVoucherType = Convert.ToInt32(_tarVoucherType.ID);
                tarVoucherTypeCode = _tarVoucherType.Code;
            }
            IList tarDetailRows = (voucherDTO.IsWeakType ? voucherDTO.GetDynamicFieldValue(_tarDetailName) : voucherDTO.GetFieldValue(_tarDetailName)) as IList;
            //目标单据id
            tarVoucherId = !string.IsNullOrWhiteSpace(voucherDTO.GetFieldValue("ID")?.ToString() ?? "") ? Convert.ToInt32(voucherDTO.GetFieldValue("ID")) : 0;
            // With no detail rows nothing is written. Each numeric field below is read the same
            // way: a null or blank value becomes 0, and any other value goes through Convert,
            // which throws on text that is not a number.
            if (tarDetailRows != null && tarDetailRows.Count > 0)
            {
                StringBuilder sqlInsert = new StringBuilder("");
                StringBuilder sqlDelete = new StringBuilder("");
                for (int i = 0; i < tarDetailRows.Count; i++)
                {
                    DTO detailDTO = tarDetailRows[i] as DTO;
                    DTOStatus dtoStatus = (DTOStatus)detailDTO.GetFieldValue("Status");
                    // Rows whose Status is Unchaged need no link change and are skipped, including
                    // the batch check further down.
                    if (dtoStatus != DTOStatus.Unchaged)
                    {
                        srcVoucherId = !string.IsNullOrWhiteSpace(detailDTO.GetFieldValue("SourceVoucherId")?.ToString() ?? "") ? Convert.ToInt32(detailDTO.GetFieldValue("SourceVoucherId")) : 0;
                        srcDetailId = !string.IsNullOrWhiteSpace(detailDTO.GetFieldValue("SourceVoucherDetailId")?.ToString() ?? "") ? Convert.ToInt32(detailDTO.GetFieldValue("SourceVoucherDetailId")) : 0;
                        // Only rows carrying both source IDs get a link. Other rows are skipped,
                        // and the batch check is skipped for them too.
                        if (srcVoucherId != 0 && srcDetailId != 0)
                        {
                            quantity = !string.IsNullOrWhiteSpace(detailDTO.GetFieldValue("quantity")?.ToString() ?? "") ? Convert.ToDecimal(detailDTO.GetFieldValue("quantity")) : decimal.Zero;
                            quantity2 = !string.IsNullOrWhiteSpace(detailDTO.GetFieldValue("quantity2")?.ToString() ?? "") ? Convert.ToDecimal(detailDTO.GetFieldValue("quantity2")) : decimal.Zero;
                            tarDetailId = !string.IsNullOrWhiteSpace(detailDTO.GetFieldValue("ID")?.ToString() ?? "") ? Convert.ToInt32(detailDTO.GetFieldValue("ID")) : 0;
                            idBaseUnit = !string.IsNullOrWhiteSpace(detailDTO.GetFieldValue("IdBaseUnit")?.ToString() ?? "") ? Convert.ToInt32(detailDTO.GetFieldValue("IdBaseUnit")) : 0;
                            idSubUnit = !string.IsNullOrWhiteSpace(detailDTO.GetFieldValue("IdSubUnit")?.ToString() ?? "") ? Convert.ToInt32(detailDTO.GetFieldValue("IdSubUnit")) : 0;
                            idUnit = !string.IsNullOrWhiteSpace(detailDTO.GetFieldValue("IdUnit")?.ToString() ?? "") ? Convert.ToInt32(detailDTO.GetFieldValue("IdUnit")) : 0;
                            idUnit2 = !string.IsNullOrWhiteSpace(detailDTO.GetFieldValue("IdUnit2")?.ToString() ?? "") ? Convert.ToInt32(detailDTO.GetFieldValue("IdUnit2")) : 0;
                            unitExchangeRate = !string.IsNullOrWhiteSpace(detailDTO.GetFieldValue("UnitExchangeRate")?.ToString() ?? "") ? Convert.ToDecimal(detailDTO.GetFieldValue("UnitExchangeRate")) : decimal.Zero;
                            baseQuantity = !string.IsNullOrWhiteSpace(detailDTO.GetFieldValue("BaseQuantity")?.ToString() ?? "") ? Convert.ToDecimal(detailDTO.GetFieldValue("BaseQuantity")) : decimal.Zero;
                            subQuantity = !string.IsNullOrWhiteSpace(detailDTO.GetFieldValue("SubQuantity")?.ToString() ?? "") ? Convert.ToDecimal(detailDTO.GetFieldValue("SubQuantity")) : decimal.Zero;

                            // New rows add one VALUES tuple whose order matches the column list of
                            // the INSERT built when the batch is flushed. The trailing comma is
                            // trimmed there.
                            if (dtoStatus == DTOStatus.New)
                            {
                                sqlInsert.Append("\r\n");
                                sqlInsert.Append("(");
                                sqlInsert.Append($"{idSrcVoucherType},");
                                sqlInsert.Append($"{idTarVoucherType},");
                                sqlInsert.Append("'" + EscapeSql(srcVoucherTypeCode) + "',");
                                sqlInsert.Append("'" + EscapeSql(tarVoucherTypeCode) + "',");
                                sqlInsert.Append($"{srcVoucherId},");
                                sqlInsert.Append($"{tarVoucherId},");
                                sqlInsert.Append($"{srcDetailId},");
                                sqlInsert.Append($"{tarDetailId},");
                                sqlInsert.Append($"{idBaseUnit},");
                                sqlInsert.Append($"{idSubUnit},");
                                sqlInsert.Append($"{idUnit},");
                                sqlInsert.Append($"{idUnit2},");
                                sqlInsert.Append($"{quantity},");
                                sqlInsert.Append($"{quantity2},");
                                sqlInsert.Append($"{unitExchangeRate},");
                                sqlInsert.Append($"{baseQuantity},");
                                sqlInsert.Append($"{subQuantity}");
                                sqlInsert.Append("),");
                            }
                            else if (dtoStatus == DTOStatus.Updated)
                            {
                                // An updated row's link is replaced. Its old row, matched by type
                                // pair and both detail IDs, is deleted, and a fresh tuple with the
                                // current quantities and units is queued. At flush the deletes go
                                // ahead of the INSERT, so the new row is not removed by its own
                                // DELETE.
                                sqlDelete.Append("\r\n");
                                sqlDelete.Append($"DELETE FROM {_defRelation} WHERE IdSrcVoucherType ={idSrcVoucherType} and IdTarVoucherType={idTarVoucherType} and SrcDetailId={srcDetailId} and TarDetailId={tarDetailId};");
                                sqlInsert.Append("\r\n");
                                sqlInsert.Append("(");
                                sqlInsert.Append($"{idSrcVoucherType},");
                                sqlInsert.Append($"{idTarVoucherType},");
                                sqlInsert.Append("'" + EscapeSql(srcVoucherTypeCode) + "',");
                                sqlInsert.Append("'" + EscapeSql(tarVoucherTypeCode) + "',");
                                sqlInsert.Append($"{srcVoucherId},");
                                sqlInsert.Append($"{tarVoucherId},");
                                sqlInsert.Append($"{srcDetailId},");
                                sqlInsert.Append($"{tarDetailId},");
                                sqlInsert.Append($"{idBaseUnit},");
                                sqlInsert.Append($"{idSubUnit},");
                                sqlInsert.Append($"{idUnit},");
                                sqlInsert.Append($"{idUnit2},");
                                sqlInsert.Append($"{quantity},");
                                sqlInsert.Append($"{quantity2},");
                                sqlInsert.Append($"{unitExchangeRate},");
                                sqlInsert.Append($"{baseQuantity},");
                                sqlInsert.Append($"{subQuantity}");
                                sqlInsert.Append("),");
                            }
                            else if (dtoStatus == DTOStatus.Deleted)
                            {
                                // A deleted row only removes its link and queues no tuple.
                                sqlDelete.Append($"DELETE FROM {_defRelation} WHERE IdSrcVoucherType ={idSrcVoucherType} and IdTarVoucherType={idTarVoucherType} and SrcDetailId={srcDetailId} and TarDetailId={tarDetailId};");
                            }
                            // Every 200th row index flushes both buffers as one command: deletes
                            // first, then one multi-row INSERT. E.g. with 450 linked rows, flushes
                            // happen at indexes 199 and 399 and the last 50 go out after the loop.
                            // The check only runs for linked rows, so if the row at index 199 is
                            // unlinked, its batch carries on to the next flush.
                            if ((i + 1) % 200 == 0)
                            {
                                string sql = string.Empty;
                                if (!string.IsNullOrWhiteSpace(sqlDelete.ToString()))
                                {
                                    sql += sqlDelete.ToString();
                                    // Buffers are reset after each flush so no statement is sent
                                    // twice.
                                    sqlDelete = new StringBuilder("");
                                }
                                if (!string.IsNullOrWhiteSpace(sqlInsert.ToString()))
                                {
                                    // Each tuple ends with a comma; the last one is dropped so the
                                    // VALUES list is valid.
                                    if (sqlInsert.ToString().EndsWith(","))
                                    {
                                        sqlInsert.Length -= 1;
                                    }
                                    sql += "Insert Into " + _defRelation + " (IdSrcVoucherType,IdTarVoucherType,SrcVoucherTypeCode,TarVoucherTypeCode,SrcVoucherId,TarVoucherId,SrcDetailId,TarDetailId,IdBaseUnit,IdSubUnit,IdUnit,IdUnit2,Quantity,Quantity2,UnitExchangeRate,BaseQuantity,SubQuantity) VALUES ";
                                    sql += sqlInsert.ToString();
                                    sqlInsert = new StringBuilder("");
                                }
                                if (!string.IsNullOrWhiteSpace(sql))
                                {
                                    dbSession.executeNonQuery(sql);
                                }
                            }
                        }
                    }
                }
                //不足200的行数
                if (sqlDelete.Length > 0 || sqlInsert.Length > 0)
                {
                    // Sends whatever the loop left after its last flush, in the same
                    // delete-then-insert order.
                    string sql = string.Empty;
                    if (!string.IsNullOrWhiteSpace(sqlDelete.ToString()))
                    {
                        sql += sqlDelete.ToString();
                    }
                    if (!string.IsNullOrWhiteSpace(sqlInsert.ToString()))
                    {
                        if (sqlInsert.ToString().EndsWith(","))
                        {
                            sqlInsert.Length -= 1;
                        }
                        sql += "Insert Into " + _defRelation + " (IdSrcVoucherType,IdTarVoucherType,SrcVoucherTypeCode,TarVoucherTypeCode,SrcVoucherId,TarVoucherId,SrcDetailId,TarDetailId,IdBaseUnit,IdSubUnit,IdUnit,IdUnit2,Quantity,Quantity2,UnitExchangeRate,BaseQuantity,SubQuantity) VALUES ";
                        sql += sqlInsert.ToString();
                    }
                    if (!string.IsNullOrWhiteSpace(sql))
                    {
                        dbSession.executeNonQuery(sql);
                    }
                }
            }
        }

        /// <summary>
        /// 删除生单关系
        /// </summary>
        /// <param name="voucherDTO"></param>
        public void DeleteGenerateVchRel(DTO voucherDTO)
        {
            // Removes every link whose target is this document within the current type pair,
            // whatever its detail rows. A null ID gives 0, which matches only links stored with
            // target ID 0.
            var session = DBSessionFactory.getDBSession();
            int srcVchTypeId = 0;
            int tarVCHTypeId = 0;

            if (_srcVoucherType != null)
            {
                srcVchTypeId = Convert.ToInt32(_srcVoucherType.ID);
            }
            if (_tarVoucherType != null)
            {
                tarVCHTypeId = Convert.ToInt32(_tarVoucherType.ID);
            }

            int tarVoucherid = voucherDTO.GetFieldValue("ID") != null ? Convert.ToInt32(voucherDTO.GetFieldValue("ID")) : 0;
            string sqlDelete = $"DELETE FROM {_defRelation} WHERE IdSrcVoucherType ={srcVchTypeId} and IdTarVoucherType={tarVCHTypeId} and TarVoucherId={tarVoucherid};";
            //删除生单关系
            session.executeNonQuery(sqlDelete);
        }
        #endregion

        #region 保存目标单据回写源单相关代码

        /// <summary>
        /// 回写方式
        /// </summary>
        public enum WriteBacktype
        {
            /// <summary>
            /// 累加
            /// </summary>
            [Description("累加")]
            Add,
            /// <summary>
            /// 累减
            /// </summary>
            [Description("累减")]
            Subtract,
            /// <summary>
            /// 等于
            /// </summary>
            [Description("等于")]
            Equal,
            /// <summary>
            /// 公式
            /// </summary>
            [Description("公式")]
            Formula
        }
        /// <summary>
        /// 保存后回写源单
        /// </summary>
        /// <param name="voucherDTO">目标单据DTO</param>
        public void UpdateBack(DTO voucherDTO, string operation = "")
        {
            // Write-back changes source rows in memory and saves them all at the end through
            // UpdateToDB, so a failure before that point leaves the source rows unsaved. Errors
            // are logged and swallowed, so they never reach the After* handlers.
            try
            {
                // Rules are fetched by the rule code PreCheckAndInit found. A null or empty list
                // ends the write-back.
                var writeBackInfos = _dataTranService.GetTransformWriteBackInfos(ruleCode);
                if (writeBackInfos == null || writeBackInfos.Count == 0)
                {
                    return;
                }
                // Rules with SourcePart 2 are applied to the source header and rules with
                // SourcePart 1 to its detail rows. Rules with any other value are not applied.
                var headWriteBackList = writeBackInfos.Where(x => x.SourcePart == 2).ToList();
                var detailWriteBackList = writeBackInfos.Where(x => x.SourcePart == 1).ToList();
                //单据状态为修改的情况下获取旧值
                DTO oldVoucherDTO = voucherDTO.GetDynamicFieldValue("__old_dto__") as DTO;//未修改前的单据
                // The pre-edit copy of the target arrives in the dynamic field __old_dto__. Its
                // detail list supplies each updated row's old values.
                IList oldDetailList = null;
                if (oldVoucherDTO != null)
                {
                    oldDetailList = (oldVoucherDTO.IsWeakType ? oldVoucherDTO.GetDynamicFieldValue(_tarDetailName) : oldVoucherDTO.GetFieldValue(_tarDetailName)) as IList;
                }
                IList currentDetailList = (voucherDTO.IsWeakType ? voucherDTO.GetDynamicFieldValue(_tarDetailName) : voucherDTO.GetFieldValue(_tarDetailName)) as IList;
                // Both dictionaries are keyed by source row ID, so each source row is saved once
                // however many target rows point to it.
                Dictionary<object, DTO> detailUpdateDetailsDic = new Dictionary<object, DTO>();
                Dictionary<object, DTO> headUpdateDetailsDic = new Dictionary<object, DTO>();
                string sourceVoucherId = string.Empty;
                // Detail write-back runs only when the target has rows and at least one detail
                // rule exists.
                if (currentDetailList != null && currentDetailList.Count > 0 && detailWriteBackList?.Count > 0)
                {
                    //回写明细源单
                    foreach (var currentDetail in currentDetailList)
                    {
                        DTO currentDetailDTO = currentDetail as DTO;
                        if (currentDetailDTO != null)
                        {
                            // On delete every row is treated as deleted whatever its own status,
                            // so the reversing branch below applies to all of them.
                            if (operation == "delete" && currentDetailDTO.Status != DTOStatus.Deleted)
                            {
                                currentDetailDTO.Status = DTOStatus.Deleted;
                            }
                            //当前明细的SourceVoucherId，每行明细保存的都是同一个值
                            var sourceHeadId = currentDetailDTO.GetFieldValue("SourceVoucherId");
                            var sourceDetailId = currentDetailDTO.GetFieldValue("SourceVoucherDetailId");
                            if (!string.IsNullOrWhiteSpace(sourceDetailId?.ToString()) && !string.IsNullOrWhiteSpace(sourceHeadId?.ToString()))
                            {
                                // The source header ID is taken from linked rows; the last linked
                                // row's value is the one used for header write-back below.
                                sourceVoucherId = sourceHeadId?.ToString();
                                // A source row already changed by an earlier target row is reused
                                // from the dictionary rather than reloaded, so changes add up.
                                // E.g. with Add, a source value of 10 and two new target rows of 3
                                // each pointing at it: the first gives 13, and the second starts
                                // from the cached 13 and gives 16.
                                var sourceDetailDTO = detailUpdateDetailsDic.Values.FirstOrDefault(d => d.ID?.ToString() == sourceDetailId.ToString()) ?? GetUpdateSourceDetail(sourceDetailId);
                                // Unchanged target rows, and source rows that cannot be loaded,
                                // write nothing back.
                                if (sourceDetailDTO != null && currentDetailDTO.Status != DTOStatus.Unchaged)
                                {
                                    if (currentDetailDTO.Status == DTOStatus.New)
                                    {
                                        UpdateBackOnCreate(currentDetailDTO, sourceDetailDTO, detailWriteBackList, detailUpdateDetailsDic);
                                    }
                                    else if (currentDetailDTO.Status == DTOStatus.Deleted)
                                    {
                                        UpdateBackOnDelete(currentDetailDTO, sourceDetailDTO, detailWriteBackList, detailUpdateDetailsDic);
                                    }
                                    else if (currentDetailDTO.Status == DTOStatus.Updated)
                                    {
                                        // An updated row needs its pre-edit values to compute the
                                        // change; when no old copy is found, the row is skipped.
                                        DTO oldDetailDTO = GetOldDetailDTO(oldDetailList, currentDetailDTO.ID.ToString());
                                        if (oldDetailDTO != null)
                                        {
                                            UpdateBackOnUpdate(currentDetailDTO, oldDetailDTO, sourceDetailDTO, detailWriteBackList, detailUpdateDetailsDic);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // The header is marked Deleted on delete for the same reason as the rows above.
                if (operation == "delete" && voucherDTO.Status != DTOStatus.Deleted)
                {
                    voucherDTO.Status = DTOStatus.Deleted;
                }
                if (headWriteBackList?.Count > 0 || detailWriteBackList?.Count > 0)
                {
                    // Header write-back needs a source ID from at least one linked detail row. A
                    // document with no linked rows leaves the source header alone.
                    if (!string.IsNullOrWhiteSpace(sourceVoucherId))
                    {
                        var sourceHeadDTO = GetUpdateSourceHead(sourceVoucherId);
                        if (sourceHeadDTO != null)
                        {
                            if (voucherDTO.Status == DTOStatus.New)
                            {
                                UpdateBackOnCreate(voucherDTO, sourceHeadDTO, headWriteBackList, headUpdateDetailsDic);
                            }
                            else if (voucherDTO.Status == DTOStatus.Updated)
                            {
                                if (oldVoucherDTO != null)
                                {
                                    UpdateBackOnUpdate(voucherDTO, oldVoucherDTO, sourceHeadDTO, headWriteBackList, headUpdateDetailsDic);
                                }
                            }
                            else if (voucherDTO.Status == DTOStatus.Deleted)
                            {
                                UpdateBackOnDelete(voucherDTO, sourceHeadDTO, headWriteBackList, headUpdateDetailsDic);
                            }
                            // When no header rule changed anything, the source header is still
                            // marked Updated, gets the current time in its Updated field and is
                            // queued. So a loaded source header is saved whenever write-back
                            // reaches this point.
                            if (headUpdateDetailsDic.Count == 0)
                            {
                                sourceHeadDTO.Status = DTOStatus.Updated;
                                sourceHeadDTO.SetFieldValue("Updated", DateTime.Now);
                                headUpdateDetailsDic.Add(sourceHeadDTO.ID, sourceHeadDTO);
                            }
                        }
                    }
                }
                //更新数据库
                UpdateToDB(detailUpdateDetailsDic);
                // Source detail rows are saved before the header.
                UpdateToDB(headUpdateDetailsDic);
            }
            catch (Exception e)
            {
                log.Error("自定义生单回写报错+" + e.Message + e.StackTrace);
            }
        }

        #region 回写单据头和单据体相关类

        /// <summary>
        /// 获取待回写的源单体
        /// </summary>
        /// <param name="sourceDetailId"></param>
        /// <returns></returns>
        private DTO GetUpdateSourceDetail(object sourceDetailId)
        {
            // The empty DTO only carries the weak-type name of the source detail table. SearchByID
            // receives it with the ID, and its result is returned as is.
            var detail = new DTO()
            {
                WeakTypeDtoName = _srcVoucherDetailDtoName,
            };
            return _persister.SearchByID(detail, sourceDetailId);
        }
        /// <summary>
        /// 获取待回写的源单单据头
        /// </summary>
        /// <param name="sourceHeadId"></param>
        /// <returns></returns>
        private DTO GetUpdateSourceHead(object sourceHeadId)
        {
            // Same lookup for the source header, using the source header's DTO name.
            var head = new DTO
            {
                WeakTypeDtoName = _srcVoucherDtoName
            };
            return _persister.SearchByID(head, sourceHeadId);
        }

        /// <summary>
        /// 走这儿说明目标单据是修改操作，获取目标单据旧值
        /// </summary>
        /// <param name="oldList"></param>
        /// <param name="detailID"></param>
        /// <returns></returns>
        private DTO GetOldDetailDTO(IList oldList, string detailID)
        {
            DTO dto = new DTO();
            // Finds the old copy of a detail row by comparing IDs as strings, e.g. an ID of 15
            // matches the text 15. A null or empty list, no match, or reaching an item that is not
            // a DTO all give null; the search stops at the first non-DTO item.
            if (oldList == null || oldList.Count == 0)
            {
                return null;
            }
            foreach (var item in oldList)
            {
                dto = item as DTO;
                if (dto == null)
                {
                    return null;
                }
                if (dto.ID?.ToString() == detailID)
                {
                    return dto;
                }
            }
            return null;
        }

        #endregion

        #region 保存时的回写
        /// <summary>
        /// 保存时的回写
        /// </summary>
        /// <param name="sourceDetailDTO"></param>
        /// <param name="currentDetailDTO"></param>
        /// <param name="detailWriteBackList"></param>
        /// <param name="detailUpdateDetailsDic"></param>
        private void UpdateBackOnCreate(DTO currentDetailDTO, DTO sourceDetailDTO, List<TransformWriteBackDTO> detailWriteBackList, Dictionary<object, DTO> detailUpdateDetailsDic)
        {
            // For each rule, the source field gets a value computed from the target row's field
            // and the source row's current value. A rule missing its source field, its type or its
            // write-back type is skipped. A rule without a target field still runs, with a null
            // target value.
            foreach (var item in detailWriteBackList)
            {
                //源字段名
                var sourceField = item.SourceField;
                //目标字段名
                var targetField = item.TargetField;
                //源字段类型
                var sourceFieldtype = item.SourceFieldType;
                //回写方式
                var writeBackType = item.WriteBackType;
                if (string.IsNullOrWhiteSpace(sourceField) || string.IsNullOrWhiteSpace(sourceFieldtype) || string.IsNullOrWhiteSpace(writeBackType))
                {
                    continue;
                }
                object objectSourceValue = null;
                object objectCurrentValue = null;
                //目标单据要回写字段当前值
                if (!string.IsNullOrWhiteSpace(targetField))
                {
                    objectCurrentValue = currentDetailDTO.GetFieldValue(targetField);
                }
                //源单据要回写字段源单值
                if (!string.IsNullOrWhiteSpace(sourceField))
                {
                    objectSourceValue = sourceDetailDTO.GetFieldValue(sourceField);
                }
                // Status New selects the creation branch of GetValue; a null result means this
                // rule writes nothing.
                var objValue = GetValue(item, objectCurrentValue, objectSourceValue, DTOStatus.New);
                if (objValue != null)
                {
                    // The value is set on the cached source row, the row is marked Updated, and
                    // the field is recorded once in ChangedProperty. The row is then registered
                    // under its ID so UpdateToDB saves it.
                    sourceDetailDTO.SetFieldValue(sourceField, objValue);
                    //待回写的源单的状态需要更改
                    sourceDetailDTO.Status = DTOStatus.Updated;
                    if (!sourceDetailDTO.ChangedProperty.Contains(sourceField))
                    {
                        sourceDetailDTO.ChangedProperty.Add(sourceField);
                    }
                    if (!detailUpdateDetailsDic.ContainsKey(sourceDetailDTO.ID))
                    {
                        detailUpdateDetailsDic.Add(sourceDetailDTO.ID, sourceDetailDTO);
                    }
                }
            }
        }


        #endregion


        #region 删除时的回写
        /// <summary>
        /// 删除时的回写
        /// </summary>
        /// <param name="sourceDetailDTO"></param>
        /// <param name="currentDetailDTO"></param>
        /// <param name="detailWriteBackList"></param>
        /// <param name="detailUpdateDetailsDic"></param>
        private void UpdateBackOnDelete(DTO currentDetailDTO, DTO sourceDetailDTO, List<TransformWriteBackDTO> detailWriteBackList, Dictionary<object, DTO> detailUpdateDetailsDic)
        {
            // Same per-rule flow as UpdateBackOnCreate; only the arguments given to GetValue
            // differ.
            foreach (var item in detailWriteBackList)
            {
                //源字段名
                var sourceField = item.SourceField;
                //目标字段名
                var targetField = item.TargetField;
                //源字段类型
                var sourceFieldtype = item.SourceFieldType;
                //回写方式
                var writeBackType = item.WriteBackType;
                if (string.IsNullOrWhiteSpace(sourceField) || string.IsNullOrWhiteSpace(sourceFieldtype) || string.IsNullOrWhiteSpace(writeBackType))
                {
                    continue;
                }
                object objectSourceValue = null;
                object objectCurrentValue = null;
                //目标单据要回写字段当前值
                if (!string.IsNullOrWhiteSpace(targetField))
                {
                    objectCurrentValue = currentDetailDTO.GetFieldValue(targetField);
                }
                //源单据要回写字段源单值
                if (!string.IsNullOrWhiteSpace(sourceField))
                {
                    objectSourceValue = sourceDetailDTO.GetFieldValue(sourceField);
                }
                // Deletion passes status Deleted and operation delete. Decimal rules are therefore
                // reversed (Add subtracts the target value, Subtract adds it back), and bool rules
                // write the opposite value.
                var objValue = GetValue(item, objectCurrentValue, objectSourceValue, DTOStatus.Deleted, "delete");
                if (objValue != null)
                {
                    sourceDetailDTO.SetFieldValue(sourceField, objValue);
                    //待回写的源单的状态需要更改
                    sourceDetailDTO.Status = DTOStatus.Updated;
                    if (!sourceDetailDTO.ChangedProperty.Contains(sourceField))
                    {
                        sourceDetailDTO.ChangedProperty.Add(sourceField);
                    }
                    if (!detailUpdateDetailsDic.ContainsKey(sourceDetailDTO.ID))
                    {
                        detailUpdateDetailsDic.Add(sourceDetailDTO.ID, sourceDetailDTO);
                    }
                }
            }
        }
        #endregion

        #region 修改时的回写
        /// <summary>
        /// 修改时的回写
        /// </summary>
        /// <param name="sourceDetailDTO"></param>
        /// <param name="currentDetailDTO"></param>
        /// <param name="detailWriteBackList"></param>
        /// <param name="detailUpdateDetailsDic"></param>
        private void UpdateBackOnUpdate(DTO currentDetailDTO, DTO oldVoucherDetail, DTO sourceDetailDTO, List<TransformWriteBackDTO> detailWriteBackList, Dictionary<object, DTO> detailUpdateDetailsDic)
        {
            // Edits write back only the change: for decimal fields, GetValue receives new minus
            // old, and the actual new value goes along separately for rules that copy it.
            object objValue = null;
            foreach (var item in detailWriteBackList)
            {
                //源字段名
                var sourceField = item.SourceField;
                //目标字段名
                var targetField = item.TargetField;
                //源字段类型
                var sourceFieldtype = item.SourceFieldType;
                //回写方式
                var writeBackType = item.WriteBackType;
                if (string.IsNullOrWhiteSpace(sourceField) || string.IsNullOrWhiteSpace(sourceFieldtype) || string.IsNullOrWhiteSpace(writeBackType))
                {
                    continue;
                }
                object objectSourceValue = null;
                object objectCurrentValue = null;
                object objectOldValue = null;
                decimal decimalCurrentValue = 0;
                //目标单据要回写字段当前值
                if (!string.IsNullOrWhiteSpace(targetField))
                {
                    //当前修改的值
                    objectCurrentValue = currentDetailDTO.GetFieldValue(targetField);
                    //修改之前的值
                    objectOldValue = oldVoucherDetail.GetFieldValue(targetField);
                }
                //源单据要回写字段源单值
                if (!string.IsNullOrWhiteSpace(sourceField))
                {
                    objectSourceValue = sourceDetailDTO.GetFieldValue(sourceField);
                }
                //如果当前单据字段是decimal类型的 计算差值
                if (sourceFieldtype == EntityType.DECIMAL)
                {
                    // The casts unbox the field values as nullable decimals, so each must be a
                    // boxed decimal or null, and null counts as 0. E.g. old 5 and new 8 give a
                    // change of 3; with Add a source value of 20 becomes 23, and with Subtract it
                    // becomes 17.
                    decimalCurrentValue = ((decimal?)objectCurrentValue).GetValueOrDefault();
                    decimal decimalOldValue = ((decimal?)objectOldValue).GetValueOrDefault();
                    objectCurrentValue = decimalCurrentValue - decimalOldValue;
                }
                // For non-decimal fields decimalCurrentValue stays 0, and the raw target value is
                // passed instead of a difference.
                objValue = GetValue(item, objectCurrentValue, objectSourceValue, DTOStatus.Updated, "", decimalCurrentValue);
                if (objValue != null)
                {
                    sourceDetailDTO.SetFieldValue(sourceField, objValue);
                    //待回写的源单的状态需要更改
                    sourceDetailDTO.Status = DTOStatus.Updated;
                    if (!sourceDetailDTO.ChangedProperty.Contains(sourceField))
                    {
                        sourceDetailDTO.ChangedProperty.Add(sourceField);
                    }
                    if (!detailUpdateDetailsDic.ContainsKey(sourceDetailDTO.ID))
                    {
                        detailUpdateDetailsDic.Add(sourceDetailDTO.ID, sourceDetailDTO);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// 数据库调用
        /// </summary>
        /// <param name="detailUpdateDetailsDic"></param>
        private void UpdateToDB(Dictionary<object, DTO> detailUpdateDetailsDic)
        {
            // Saves each queued source row through the persister, one Update call per row.
            if (detailUpdateDetailsDic != null && detailUpdateDetailsDic.Count > 0)
            {
                foreach (var item in detailUpdateDetailsDic)
                {
                    _persister.Update(item.Value);
                }
            }
        }

        /// <summary>
        /// 获取回写的值
        /// </summary>
        /// <param name="writeBackInfo">回写规则信息</param>
        /// <param name="objectOldValue">目标单据当前字段的值</param>
        /// <param name="objectSourceValue">源单据当前字段的值</param>
        /// <param name="dtoStatus">单据状态，新增、修改、删除</param>
        /// <param name="operation">单据操作，删除时为delete</param>
        /// <param name="currentValue">目标单据当前字段的实际取值</param>
        /// <returns>返回null表示回写失败，不需要回写</returns>
        private object GetValue(TransformWriteBackDTO writeBackInfo, object objectOldValue, object objectSourceValue, DTOStatus dtoStatus, string operation = "", object currentValue = null)
        {
            // Returns the value to store in the source field, or null to write nothing. Only bool
            // and decimal source fields produce a value; any other type gives null. Write-back
            // types are matched against the WriteBacktype names, ignoring case.
            object retValue = null;
            //源字段名
            var sourceField = writeBackInfo.SourceField;
            //目标字段名
            var targetField = writeBackInfo.TargetField;
            //源字段类型
            var sourceFieldtype = writeBackInfo.SourceFieldType;
            //回写方式
            var writeBackType = writeBackInfo.WriteBackType;
            //回写规则表达式
            var expression = writeBackInfo.Expression;
            decimal decimalOldValue = 0;
            if (string.IsNullOrWhiteSpace(sourceField) || string.IsNullOrWhiteSpace(sourceFieldtype) || string.IsNullOrWhiteSpace(writeBackType))
            {
                return null;
            }
            // Bool fields support only Formula and Equal; other write-back types give null.
            if (sourceFieldtype == EntityType.BOOL)
            {
                if (writeBackType.ToLower() == WriteBacktype.Formula.ToString().ToLower())
                {
                    if (string.IsNullOrWhiteSpace(expression))
                    {
                        return null;
                    }
                    // The expressions 1 and 0 are accepted as true and false. Any other text that
                    // bool.TryParse rejects gives null.
                    if (expression == "1")
                    {
                        expression = "true";
                    }
                    else if (expression == "0")
                    {
                        expression = "false";
                    }
                    if (bool.TryParse(expression, out _))
                    {
                        // On delete the configured value is inverted, e.g. an expression of 1
                        // writes false, undoing what creation wrote.
                        if (operation != "delete")
                        {
                            retValue = bool.Parse(expression);
                        }
                        else
                        {
                            retValue = !bool.Parse(expression);
                        }
                    }
                }
                else if (writeBackType.ToLower() == WriteBacktype.Equal.ToString().ToLower())
                {
                    //值采用目标字段值
                    if (bool.TryParse(objectOldValue?.ToString(), out _))
                    {
                        //追溯单据修改或者删除情况下：
                        //源单据字段类型为“布尔”，源单据表单回写方式是“等于”；业务含义为如果有下游单据过账过来，则更改追溯单据的单据状态属性（布尔型）。
                        //场景：任务单生成采购单为过账状态，则修改/删除/撤销过账时：采购单（上层）反写任务单（下层）“已过账”字段，把任务单“已过账”字段由是改为否。
                        if (operation != "delete")
                        {
                            // Equal copies the target's bool value, and on delete its opposite is
                            // written. A target value whose text is not a bool gives null.
                            retValue = bool.Parse(objectOldValue.ToString());
                        }
                        else
                        {
                            retValue = !bool.Parse(objectOldValue.ToString());
                        }
                    }
                }
            }
            else if (sourceFieldtype == EntityType.DECIMAL)
            {
                // Both values are unboxed as nullable decimals, with null taken as 0. Here
                // oldValue holds the target's value on create and delete, and the new-minus-old
                // change on edit.
                decimal oldValue = ((decimal?)objectOldValue).GetValueOrDefault();
                decimal sourceValue = ((decimal?)objectSourceValue).GetValueOrDefault();
                if (writeBackType.ToLower() == WriteBacktype.Add.ToString().ToLower())
                {
                    // Add: creation and edit add the target value or change to the source, and
                    // deletion subtracts it. E.g. a source of 10 becomes 14 when a row of 4 is
                    // created, and goes back to 10 when that row is deleted.
                    if (dtoStatus == DTOStatus.Deleted)
                    {
                        retValue = sourceValue - oldValue;
                    }
                    else if (dtoStatus == DTOStatus.New)
                    {
                        retValue = sourceValue + oldValue;
                    }
                    else if (dtoStatus == DTOStatus.Updated)
                    {
                        retValue = sourceValue + oldValue;
                    }
                }
                else if (writeBackType.ToLower() == WriteBacktype.Subtract.ToString().ToLower())
                {
                    // Subtract mirrors Add: creation and edit subtract, and deletion adds back.
                    // E.g. a source of 10 and a row of 4 give 6 on creation, and 10 again on
                    // deletion.
                    if (dtoStatus == DTOStatus.Deleted)
                    {
                        retValue = sourceValue + oldValue;
                    }
                    if (dtoStatus == DTOStatus.New)
                    {
                        retValue = sourceValue - oldValue;
                    }
                    if (dtoStatus == DTOStatus.Updated)
                    {
                        retValue = sourceValue - oldValue;
                    }
                }
                else if (writeBackType.ToLower() == WriteBacktype.Formula.ToString().ToLower())
                {
                    // Formula writes the expression itself as a constant decimal. A blank
                    // expression, or text that does not parse, gives null.
                    if (string.IsNullOrWhiteSpace(expression))
                    {
                        return null;
                    }
                    if (decimal.TryParse(expression, out _))
                    {
                        retValue = decimal.Parse(expression);
                    }
                }
                else
                {
                    // Any other write-back type, Equal included, copies a value. Creation copies
                    // the target value and edit copies the actual new target value. Deletion uses
                    // decimalOldValue, which is 0 in this method.
                    if (dtoStatus == DTOStatus.Deleted)
                    {
                        retValue = decimalOldValue;
                    }
                    else if (dtoStatus == DTOStatus.Updated)
                    {
                        retValue = currentValue;
                    }
                    else
                    {
                        retValue = objectOldValue;
                    }
                }
            }
            return retValue;
        }
        #endregion

        /// <summary>
        /// 判断自定义单据能否弃审。下层存在下层则不允许被弃审
        /// </summary>
        public bool DefVchHaveRelationData(string busiCode, DTO dto)
        {
            // Errors are logged and reported as false.
            try
            {
                // Returns true only when a link table of some rule with this custom type as source
                // holds a row naming this document as its source. An empty code, a document with
                // no ID, or a type that is not custom gives false.
                if (string.IsNullOrEmpty(busiCode))
                {
                    return false;
                }
                string tarId = dto.ID?.ToString();
                if (string.IsNullOrWhiteSpace(tarId))
                {
                    return false;
                }
                // The type is looked up by its code to get its display name, which is what
                // TOP_ProcessInfo stores in SourceVoucher.
                var voucherTypeService = ServiceFactory.getService() as IVoucherTypeService;
                VoucherTypeDTO voucherTypeDTO = voucherTypeService.FindByCode(busiCode);
                //如果不是自定义单据应该不允许
                if (!voucherTypeDTO.IsDevVch)
                {
                    return false;
                }
                string voucherName = voucherTypeDTO.VoucherName;
                string idSrctargetVoucherType = voucherTypeDTO.ID?.ToString();
                var dbSession = DBSessionFactory.getDBSession();
                // All rules for this source type are read, because each target type can have its
                // own link table.
                var dt = dbSession.findDataTable($"SELECT DefRelation,TargetVoucher FROM TOP_ProcessInfo WHERE SourceVoucher ='{EscapeSql(voucherName)}' and ProcessType = 1");
                if (dt.Rows.Count > 0)
                {
                    bool havRelations = false;
                    foreach (DataRow row in dt.Rows)
                    {
                        //表名
                        string defRelation = row["DefRelation"]?.ToString();
                        if (string.IsNullOrWhiteSpace(defRelation))
                        {
                            // Rules with no DefRelation keep their links in the default table,
                            // named from the two type codes as PreCheckAndInit names it.
                            defRelation = "TOP_" + voucherTypeDTO.Code + "To" + voucherTypeService.FindByVoucherName(row["TargetVoucher"]?.ToString())?.Code + "_Relation";
                        }
                        // The first table holding a link with this type and document as source
                        // ends the search. E.g. with three rules and links only in the second
                        // table, the result is true after two counts.
                        if (dbSession.getCount(defRelation, $"IdSrcVoucherType={idSrctargetVoucherType} AND SrcVoucherId ={tarId}") > 0)
                        {
                            havRelations = true;
                            break;
                        }
                    }
                    return havRelations;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception e)
            {
                log.Error("判断自定义单据能否弃审报错!" + e.Message + "堆栈:" + e.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// 目前推出基础版本不支持自定义单据生单生成其它自定义单据，所以需要根据科目参数来判断
        ///  TOP_SupportTopDefGenerateVch
        /// </summary>
        /// <returns></returns>
        private bool IsSupportTopDefGenerateVch()
        {
            // Generation between custom documents is enabled only when the account option
            // "SupportTopDefGenerateVch" under "TOP" is exactly "1". Any other value, including an
            // empty one or an option the account does not have, turns off all of the after-save
            // handling.
            return (ServiceFactory.getService() as IAccountOptionService).GetAccountInfo("TOP", "SupportTopDefGenerateVch")?.Value == "1";
        }
    }
}
