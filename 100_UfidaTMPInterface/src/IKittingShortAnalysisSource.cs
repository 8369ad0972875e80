using Ufida.T.AA;
using Ufida.T.AA.DTO;
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.Domains;
using Ufida.T.MP.DTO;
using System.Collections.Generic;

namespace Ufida.T.MP.Interface
{
    /// <summary>
    /// Source documents for shortage analysis are held per user id, so two users can prepare
    /// analyses side by side without mixing rows.
    /// </summary>
    public interface IKittingShortAnalysisSource :
        IEntityService<KittingShortAnalysisSourceDTO>,
        IPrintCount<KittingShortAnalysisSourceDTO>,
        IEntityFindService<KittingShortAnalysisSourceDTO>        
    {                
        /// <summary>
        /// 根据源单据生成缺料分析原始单据
        /// </summary>
        /// <param name="currUserID"></param>
        /// <param name="idsourceVoucherType"></param>
        /// <param name="sourceVoucherDetailIDs"></param>
        /// <param name="totalCount"></param>
        /// <returns></returns>
        int SourceVoucherDetailsToSourceVoucherSelected(string currUserID, string idsourceVoucherType, IList<object> sourceVoucherDetailIDs, ref int totalCount);   
        /// <summary>
        /// 清空该用户ID对应的临时缺料分析原始单据明细
        /// </summary>
        /// <param name="currUserID"></param>
        void ClearSourceVoucher(string currUserID,string analysisType,string voucherDate);
        /// <summary>
        /// 根据查询条件查临时缺料分析原始单据明细表的数据
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="totalCount"></param>
        /// <param name="dto"></param>
        /// <returns></returns>
        IList<KittingShortAnalysisSourceDetailDTO> GetPagingData(string currUserID, int pageIndex, int pageSize, out int totalCount, KittingShortAnalysisSourceDetailDTO dto);        
        /// <summary>
        /// 保存当前临时缺料原始单据
        /// </summary>
        /// <param name="ksDetaildtoList"></param>
        void Save(IList<KittingShortAnalysisSourceDetailDTO> ksDetaildtoList);        
        /// <param name="ksDetaildtoList"></param>
        /// <param name="dicBaseRefSelectFields"></param>
        void SyncReferencePropertiesCommon(IList<KittingShortAnalysisSourceDetailDTO> ksDetaildtoList, Dictionary<string, string> dicBaseRefSelectFields);
        /// <summary>
        /// 执行缺料计算
        /// </summary>
        bool RunAnalysis(string currUserID);        
        /// <summary>
        /// 获取未审核物料清单
        /// </summary>
        /// <param name="currUserID"></param>
        UFTable GetUnAuditBOM(string currUserID);
        /// <summary>
        /// 获取当前分析类型
        /// </summary>
        /// <param name="currUserID"></param>
        EnumItem CurrentAnalysisType(string currUserID);
        /// <summary>
        /// 生成新的rowid编码
        /// </summary>
        /// <returns></returns>
        string GetNewRowIDCode();
        /// <summary>
        /// 根据编码获取ID
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        string GetRowIDByCode(string tableName, string code);
    }
}
