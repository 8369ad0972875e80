namespace Ufida.T.EAP.Portal.Interface
{
    /// <summary>
    /// 工作计划表单: the lists of a module's work plan under the names the module diagram page
    /// (SpecificBusiDiagrame) gives them; the PR page names the same lists by
    /// Ufida.T.EAP.Portal.DTO.WorkPlanForm.ListType.
    /// </summary>
    public static class WorkPlanForm
    {
        public enum ListType
        {
            /// <summary>
            /// 常用单据 (ListType.NormalForm)
            /// </summary>
            Basic,
            /// <summary>
            /// 常用报表 (ListType.NormalReport)
            /// </summary>
            Voucher,
            /// <summary>
            /// 日常查询 (ListType.RoutineQuery)
            /// </summary>
            Report
        }
    }
}
