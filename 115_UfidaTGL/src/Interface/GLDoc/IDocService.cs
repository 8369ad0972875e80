/*
 * Extends the generic document base contract with DocDTO lifecycle operations: insert, cashier
 * audit, posting, error marking, invalidation, deletion and merging. Most of these have a reverse
 * member and a batch member that takes id strings. It also declares cash-flow helpers, reindexing,
 * missing-number search, paged grid queries, import and export, external create and delete entry
 * points, entry lookups by id, and a temporary store keyed per user. Batch members return object,
 * string or dictionary values whose shape the signatures leave open.
 */
using System.Collections.Generic;
using Ufida.T.GL.DTO.GLDoc;
using Ufida.T.GL.Interface.DocBase;
using Ufida.T.EAP.Data;
using System.Collections;
using Ufida.T.SM.PeriodSetting.DTO;
using Ufida.T.AA.FI.DTO;
using Ufida.T.SM.VoucherSetting.DTO;
using Ufida.T.GL.DTO.GLReferenceDoc;
using Ufida.T.GL.DTO.GLTempDoc;

namespace Ufida.T.GL.Interface.GLDoc
{
    public interface IDocService : IDocBaseService<DocDTO>
    {
        void InsertSave(DocDTO doc);

        void CashierAudit(DocDTO doc);

        void UnCashierAudit(DocDTO doc);

        void Post(DocDTO doc);

        /// <summary>
        /// Post and UnPost form a pair over the same DocDTO argument, as do CashierAudit and
        /// UnCashierAudit, MakerError and UnMakerError, and Invalidate and Validate.
        /// </summary>
        void UnPost(DocDTO doc);

        /// <summary>
        /// Posts and UnPosts are overloaded. The list form takes document id strings and returns
        /// object. The dictionary form takes search parameters and returns void.
        /// </summary>
        object Posts(List<string> docIds);

        object UnPosts(List<string> docIds);

        void MakerError(DocDTO doc);

        object MakerErrors(List<string> docIds);

        void UnMakerError(DocDTO doc);

        object UnMakerErrors(List<string> docIds);

        void Invalidate(DocDTO doc);

        void Validate(DocDTO doc);

        void DeleteDoc(DocDTO doc);

        /// <summary>
        /// The ReturnCode variants of delete and create return an object result, whereas DeleteDoc
        /// returns void and CreateDoc returns a string.
        /// </summary>
        object ReturnCodeDeleteDoc(DocDTO doc);

        void MergeDoc(DocDTO doc);

        IList<CashFlowInfoDTO> AutoCashFlowInfos(DocDTO docDto);

        /// <summary>
        /// Returns the cash-flow amount as a nullable decimal and reports the side through the out
        /// isDebit flag, so callers read both values from one call.
        /// </summary>
        decimal? GetDocCashFlowAmount(DocDTO docDto, out bool isDebit);

        bool IsCashierDoc(DocDTO docDto);

        DocDTO IntroductionDoc(object asgs);

        DocDTO GetReverseDoc(DocDTO docDto);

        void ReIndexDocNo(DocReIndexParaDTO reIndexPara);

        void Posts(Dictionary<string, string> searchParam);

        void UnPosts(Dictionary<string, string> searchParam);

        /// <summary>
        /// docInfo is an untyped string-keyed dictionary, so the signature does not enforce which
        /// keys it must hold.
        /// </summary>
        void CreateCashFlowInfos(Dictionary<string, object> docInfo, IList<CashFlowInfoDTO> cashFlowInfos);

        /**
		 * 企业版升级
		 */
		ReorganizeState GetReorganizeState();

        /**
		 * 过账-显示部分
		 */
        UFTable GetPostDocTable(Dictionary<string, string> searchParam);

        /// <summary>
        /// The post and unpost screens build their tables from the same kind of search dictionary
        /// that the dictionary overloads of Posts and UnPosts take.
        /// </summary>
        UFTable GetUnPostDocTable(Dictionary<string, string> searchParam);

        UFTable FindMissingNo(PeriodDTO periodDTO, IList<DocTypeDTO> docTypeList);

        /**
		 * 按查询条件查找凭证某字段值
         * 该方法只给IBP接口使用，其他场景请不要使用
		 */
        UFTable FindTableSelectField(string whereOql, string selectFieldOql);

        IList FindDocJournalSelectField(string whereOql, string selectedOql);

        /**
         * 获取关联凭证信息
         */
        UFTable GetAssociateVoucherInfo(object docId);

        /// <summary>
        /// Returns a where-clause string and also hands back an integer through the out count
        /// parameter.
        /// </summary>
        string GetPostInvalidWhere(Dictionary<string, string> searchParam, out int count);

        string GetUnPostInvalidWhere(Dictionary<string, string> searchParam, out int count);
        /**
         * 现金流量序时簿相关操作
         */
        void CashDailyAssociateCheck(object docId);

        bool IsDocFromCashDaily(object docId);               

        bool CheckDocExist(object docId);

        UFTable FindByRelation(object sourceVoucherID, VoucherTypeDTO voucherTypeDto, string selectFields, string unknownParam, int relationPosition);

        bool CheckIsVoucherExist(object idVoucherType, object idVoucher);

        EntryDTO FindEntry(object id);

        TempEntryDTO FindTempEntry(object id);

        ReferenceEntryDTO FindReferenceEntry(object id);

        List<string> GetAuxInfosColumns(string auxInfos);

        /// <summary>
        /// Both members take an OQL where string and return a string built from it.
        /// </summary>
        string GetWhereSqlForHeadIds(string whereOql);

        string GetForHeadIdsString(string whereOql);

        string GetReferenceDocAuth();

        object Audits(List<string> docIds);

        object Unaudits(List<string> docIds);

        object Deletes(List<string> docIds);


        /// <summary>
        /// Pages with currentPage and pageSize. GetGrid1DataCount takes the same whereOql, so a
        /// grid can pair the total with each page.
        /// </summary>
        UFTable GetGrid1DataTable(string whereOql, int currentPage, int pageSize, string selectFields);

        int GetGrid1DataCount(string whereOql);

        /// <summary>
        /// Import and export use non-generic IList, so element types are not checked at compile
        /// time.
        /// </summary>
        void ImportDoc(IList list);
        IList ExportDoc(string whereOql);

        string ExternalDataCreate(DocDTO dto);

        string CreateDoc(DocDTO dto);

        object ReturnCodeCreateDoc(DocDTO dto);

        /// <summary>
        /// The batchRollback flag is passed to the external batch create. CreateBatch instead takes
        /// an open parameter dictionary.
        /// </summary>
        string ExternalDataBatchCreate(IList<DocDTO> dtos, bool batchRollback);

        string CreateBatch(IList<DocDTO> dtos, Dictionary<string, object> param);

        UFTable ExternalAccountFindTable(string selectFields, string whereSql);

        Dictionary<string, string> ExternalDeletes(List<string> docIds);

        UFTable GetComparisonAccountIDS(string accid);

        void UpdateEntryAuxName(string whereSql);

        /// <summary>
        /// 外部导出接口
        /// </summary>
        /// <param name="dtos"></param>
        /// <returns></returns>
        System.Data.DataTable QueryDoc(List<DocDTO> dtos);

        /// <summary>
        /// 外部导入接口
        /// </summary>
        /// <param name="dtos"></param>
        /// <returns></returns>
        Dictionary<string, string> DeleteBatchDoc(List<DocDTO> dtos);

		/// <summary>
		/// 对象：科目下是否有下级
		/// </summary>
		/// <param name="idAccount"></param>
		/// <returns></returns>
		AccountReturnData GetAccountChildsCount(int idAccount);

		/// <summary>
		/// 记录用户操作informationnode
		/// </summary>
		/// <param name="actionName"></param>
		void RecordAction(string actionName);
        #region 保存临时文件
        /// <summary>
        /// The temporary store is keyed by both key and userid. Saving takes an object, while the
        /// caller picks T only when reading back.
        /// </summary>
        bool SaveDocToTempTable(string key, int userid, object doc);

        T GetTempDataByKeyAndUserId<T>(string key, int userid);
		#endregion
	}
}
