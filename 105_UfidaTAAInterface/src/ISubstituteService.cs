/*
 * Declares the service contract for SubstituteDTO records, combining the voucher and entity
 * service interfaces with disable, audit, lookup and copy members. Several lookups come in pairs
 * that differ by authorization in their names, such as FindList and FindListWithAuth, and
 * FindTable and FindTableNoAuth. FindByIdNoAuth itself has string and object overloads. A default
 * substitute can be looked up either from an InventoryDTO or from an existing SubstituteDTO.
 */
using System.Collections;
using System.Collections.Generic;
using Ufida.T.AA.DTO;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Data;

namespace Ufida.T.AA.Interface
{
	/// <summary>
	/// ISubstituteService 的摘要说明
	/// </summary>
    public interface ISubstituteService : IVoucherService<SubstituteDTO>, IEntityService<SubstituteDTO>, IPrintCount<SubstituteDTO>, IEntityFindService<SubstituteDTO>, IVoucherFindService<SubstituteDTO>
    {
        /// <summary>
        /// 可替代品单据禁用
        /// </summary>
        /// <param name="isDisabled"></param>
        /// <param name="substituteID"></param>
        void Disable(bool isDisabled, string substituteID);


        /// <summary>
        /// Bulk delete takes ids as IList&lt;object&gt;, while DeleteByID further down takes one
        /// string id.
        /// </summary>
        void Deletes(IList<object> substituteIds);

        void Audit(SubstituteDTO substituteDTO);

        /// <summary>
        /// Takes the same single SubstituteDTO argument as Audit and UnAudit.
        /// </summary>
        void WFAudit(SubstituteDTO substituteDTO);

        void UnAudit(SubstituteDTO substituteDTO);


        IList FindList(string whereOql);
        IList FindListWithAuth(string whereOql);
        IList FindHeadList(string selectedFields, string whereOql);

        SubstituteDTO FindByIdNoAuth(string id);
        /// <summary>
        /// The two overloads differ only in the id type, so a string argument binds to the string
        /// overload at compile time and anything else to this one.
        /// </summary>
        SubstituteDTO FindByIdNoAuth(object id);

        IList FindExportList(Dictionary<string, object> metaData, string whereOql);

        SubstituteDTO GetDefaultSubstitute(InventoryDTO inventory);

        /// <summary>
        /// Overload of the lookup above that starts from an existing SubstituteDTO instead of an
        /// InventoryDTO.
        /// </summary>
        SubstituteDTO GetDefaultSubstitute(SubstituteDTO substituteDTO);

        SubstituteDTO GetInstanceByInv(InventoryDTO inventory);
        UFTable FindTable(string whereOql);
        /// <summary>
        /// Same filter argument as FindTable above; the two differ only in name.
        /// </summary>
        UFTable FindTableNoAuth(string whereOql);

        /// <summary>
        /// 查询列表 - 超出数据则返回空
        /// </summary>
        /// <param name="totalCount"></param>
        /// <param name="totalPage"></param>
        /// <param name="whereOql"></param>
        /// <param name="currentPage"></param>
        /// <param name="pageSize"></param>
        UFTable FindPage(out int totalCount, out int totalPage, string whereOql, int currentPage, int pageSize);

        bool CheckSubstituteUsedByID(string substituteID);

        /// <summary>
        /// Returns IList&lt;string&gt;, unlike the getAuthSql on the routing service, which returns
        /// a single string.
        /// </summary>
        IList<string> getAuthSql();
        void DeleteByID(string id);

        /// <summary>
        /// 同步引用属性
        /// </summary>
        /// <param name="dtoList"></param>
        /// <param name="fieldsInfo"></param>
        void SyncReferenceProperty(IList<Ufida.T.EAP.Domains.DTO> dtoList, Dictionary<string, string> fieldsInfo);

        bool IsHasVoucherByMaker();
        /// <summary>
        /// Both checks take no arguments and return bool.
        /// </summary>
        bool IsHasVoucherUnAuditByMaker();

        SubstituteDTO CopyAndNew(SubstituteDTO substituteDTO);

        /// <summary>
        /// 下一记录
        /// </summary>
        /// <param name="totalCount"></param>
        /// <param name="dto"></param>
        /// <param name="whereOql"></param>
        /// <returns></returns>
        SubstituteDTO FindNext(out int totalCount, SubstituteDTO dto, out int currentIndex, string whereOql, int standandLevel);

        /// <summary>
        /// 最后记录
        /// </summary>
        /// <param name="totalCount"></param>
        /// <param name="dto"></param>
        /// <param name="whereOql"></param>
        /// <returns></returns>
        SubstituteDTO FindLast(out int totalCount, SubstituteDTO dto, string whereOql, int standandLevel);
    }
}
