namespace Ufida.T.EAP.Portal.DTO.WorkPlanForm
{
    /// <summary>
    /// The list of a module's work plan that IWorkPlanForm.GetWorkPlatFormList returns.
    /// </summary>
    public enum ListType
    {
        /// <summary>
        /// 常用单据
        /// </summary>
        NormalForm,
        /// <summary>
        /// 常用报表
        /// </summary>
        NormalReport,
        /// <summary>
        /// 日常查询
        /// </summary>
        RoutineQuery
    }
}
