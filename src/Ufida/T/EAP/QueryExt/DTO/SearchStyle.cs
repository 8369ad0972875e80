namespace Ufida.T.EAP.QueryExt.DTO
{
    /// <summary>
    /// 查询方式
    /// </summary>
    public enum SearchStyle
    {
        Simple,
        Condition,
        AdvanceSearch,
        SimpleSearch,
        Advanced,
        PlanAndCommonConditionBar,
        All,
        /// <summary>
        /// 当前查询方案
        /// </summary>
        Current,
        Equal,
        Dialog,
        Filter,
        QueryDialog
    }
}
