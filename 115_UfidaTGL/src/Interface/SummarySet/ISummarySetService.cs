using System.Collections;
using System.Collections.Generic;
using Ufida.T.BAP.Base;
using Ufida.T.DataAccess;
using Ufida.T.GL.DTO.GLDoc;
using Ufida.T.GL.DTO.SummarySet;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.Domains;

namespace Ufida.T.GL.Interface.SummarySet
{
    /// <summary>
    /// Voucher summary and account-name rules, used to rewrite entries and fill vouchers for
    /// printing.
    /// </summary>
    public interface ISummarySetService
    {
        /// <summary>
        /// 直接返回列表。Shuold be used for complex select query using left join 
        /// </summary>
        /// <param name="selectFieldOql"></param>
        /// <param name="whereOql"></param>
        /// <returns></returns>
        IList FindList(string selectFieldOql, string whereOql);
        /// <summary>
        /// Same as the two-argument overload but with no select list, so callers get the default
        /// fields.
        /// </summary>
        IList FindList(string whereOql);

        /// <summary>
        /// Same query as FindList(whereOql), returned as a UFTable for grid binding.
        /// </summary>
        UFTable FindTable(string whereOql);

        /// <summary>
        /// 执行更新记录操作
        /// </summary>
        /// <param name="summarySetList"></param>
        /// <returns></returns>
        bool ExcuteUpdateSql(List<SummarySetDTO> summarySetList);

        /// <summary>
        /// 获取转换后的科目名称和摘要
        /// </summary>
        /// <param name="entryids">分录id集合</param>
        /// <returns></returns>
        IList<EntrySummaryDTO> GetConvertInfo(IList<object> entryids);

        /// <summary>
        /// 获取转换后的科目名称和摘要
        /// </summary>
        /// <param name="entryDto">分录DTO对象</param>
        /// <param name="summarySetRules">摘要设置列表</param>
        /// <param name="accountNameRules">科目设置列表</param>
        /// <returns></returns>
        EntrySummaryDTO GetConvertInfo(EntryDTO entryDto, IList<SummarySetDTO> summarySetRules, IList<SummarySetDTO> accountNameRules);

        /// <summary>
        /// 填充凭证 打印时需要
        /// </summary>
        /// <param name="idDoc">凭证id</param>
        /// <param name="isMerge">是否合并 false不合并 true合并，</param>
        /// <param name="isPrintDetail">是否打印明细 false不显示 true显示 </param>
        /// <returns></returns>
        DocDTO FillSummarySetInfo(object idDoc, bool isMerge, bool isPrintDetail);

        /// <summary>
        /// 填充凭证 打印时需要
        /// </summary>
        /// <param name="idDocs">凭证id集合</param>
        /// <param name="isMerge">是否合并 false不合并 true合并，</param>
        /// <param name="isPrintDetail">是否打印明细 false不显示 true显示 </param>
        /// <returns></returns>
        List<DocDTO> FillSummarySetInfo(List<object> idDocs, bool isMerge, bool isPrintDetail);

        /// <summary>
        /// 填充凭证 打印时需要
        /// </summary>
        /// <param name="isMerge">是否合并 false不合并 true合并，</param>
        /// <param name="isPrintDetail">是否打印明细 false不显示 true显示 </param>
        /// <param name="doc">凭证</param>
        /// <returns></returns>
        DocDTO FillSummarySetInfo(bool isMerge, bool isPrintDetail, DocDTO doc);

        /// <summary>
        /// 初始化存储过程
        /// </summary>
        void InitPopGL();
        /// <summary>
        /// Separate from InitPopGL; both set up stored procedures, so call whichever the caller's
        /// routines depend on.
        /// </summary>
        void InitProGL();

        /// <summary>
        /// Gets print rows before summary rules are filled in; isMerge and isPrintDetail mean the
        /// same as in FillSummarySetInfo.
        /// </summary>
        List<EAP.Domains.DTO> PringDataBeforeFill(string whereSql, bool isMerge, bool isPrintDetail);
    }
}
