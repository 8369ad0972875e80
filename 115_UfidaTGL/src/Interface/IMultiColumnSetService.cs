using System.Collections;
using System.Collections.Generic;
using Ufida.T.GL.DTO.MultiColumnSet;

using Ufida.T.EAP.ReportModel;
using Ufida.T.EAP.QueryExt.DTO;

namespace Ufida.T.GL.Interface
{
    /// <summary>
    /// 栏目设置
    /// </summary>
    public interface IMultiColumnSetService
    {
        /// <summary>
        /// 报表名
        /// </summary>
        string ReportName { set; get; }
        /// <summary>
        /// 删除栏目设置相关Session
        /// </summary>
        void DeleteMultiColumnSetSession();

        /// <summary>
        /// 是否能查询
        /// </summary>
        /// <param name="accountID"></param>
        /// <param name="searchPlanID"></param>
        /// <returns></returns>
        bool IsCanSearch(string accountID, string searchPlanID);
        /// <summary>
        /// 选科目时是非末级科目
        /// </summary>
        /// <param name="accountID"></param>
        /// <param name="searchPlanID"></param>
        /// <returns></returns>
        bool HasNonFinalAccount(string accountID, string searchPlanID);
        /// <summary>
        /// 选科目时，该科目不属于辅助核算科目
        /// </summary>
        /// <param name="accountID"></param>
        /// <param name="searchPlanID"></param>
        /// <param name="auxWhere"></param>
        /// <returns></returns>
        bool HasAnalysisAccount(string accountID, string searchPlanID,string auxWhere);
        /// <summary>
        /// 选科目时，该科目没有辅助核算项
        /// </summary>
        /// <param name="accountID"></param>
        /// <param name="searchPlanID"></param>
        /// <param name="auxWhere"></param>
        /// <returns></returns>
        bool HasAuxs(string accountID, string searchPlanID, string auxWhere);
        /// <summary>
        /// 根据科目Id，方案Id创建栏目设置
        /// </summary>
        /// <param name="accountID">科目Id</param>
        /// <param name="searchPlanID">方案ID</param>
        void Create(string accountID, string searchPlanID, string auxWhere);

        /// <summary>
        /// 创建栏目设置
        /// </summary>
        /// <param name="accountID"></param>
        /// <param name="searchPlan"></param>
        void Create(string accountID, SearchPlanInfo searchPlan);
        /// <summary>
        /// 切换科目，另存为相应的科目下
        /// </summary>
        /// <param name="accountID"></param>
        /// <param name="searchPlanID"></param>
        /// <param name="oldSearchPlanID"></param>
        /// <param name="auxWhere"></param>
        void SaveAs(string accountID, string searchPlanID, string oldSearchPlanID, string auxWhere);
        /// <summary>
        /// 删除栏目设置
        /// </summary>
        /// <param name="searchPlanID"></param>
        void Delete(string searchPlanID);

        /// <summary>
        /// 保存栏目设置Session
        /// </summary>
        /// <param name="currentDTO"></param>
        void SaveMultiColumnSetSession(MultiColumnSetDTO currentDTO);
        /// <summary>
        /// 根据科目，方案Id查询栏目设置
        /// </summary>
        /// <param name="accountID"></param>
        /// <param name="searchPlanID"></param>
        /// <returns></returns>
        MultiColumnSetDTO GetInstance(string accountID, string searchPlanID, string auxWhere);
        /// <summary>
        /// 查询科目的默认栏目设置
        /// </summary>
        /// <param name="accountID"></param>
        /// <param name="searchPlanID"></param>
        /// <returns></returns>
        MultiColumnSetDTO SetDefaultByAccount(string accountID, string searchPlanID, string auxWhere);
        /// <summary>
        /// 获取栏目设置前端显示的列集合
        /// </summary>
        /// <param name="cols"></param>
        /// <param name="accountID"></param>
        /// <param name="searchPlanID"></param>
        /// <returns></returns>
        IList<ReportTableColumnInfo> GetDisplayCols(IList<ReportTableColumnInfo> cols, string accountID, string searchPlanID, string auxWhere);
        /// <summary>
        /// 栏目设置
        /// </summary>
        /// <param name="cols"></param>
        /// <param name="accountID"></param>
        /// <param name="searchPlanID"></param>
        /// <param name="coltype">表头列pTitleCol/表体列Col</param>
        /// <returns></returns>
        Dictionary<string, List<string>> SetColumns(IList<ReportTableColumnInfo> cols, string accountID, string searchPlanID, string auxWhere, string coltype);
        /// <summary>
        /// 获取栏目设置明细列表
        /// 经报表控件的默认格式改变导出时间，返回IList不在合并到GetInstance改造到该方法里
        /// </summary>
        /// <param name="planID"></param>
        /// <param name="accountID"></param>
        /// <returns></returns>
        IList FindList(string planID, string accountID);
    }
}
