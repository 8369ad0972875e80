using Ufida.T.EAP.QueryExt.DTO;

namespace Ufida.T.SA.Report.Interface
{
    /// <summary>
    /// 销售追溯工具服务
    /// </summary>
    public interface ISaleOrderTraceToolService
    {
        /// <summary>
        /// 递归查询营销组织层级子孙营销组织: the condition on fieldName that takes the marketing
        /// organs of the search plan and their descendants.
        /// </summary>
        string GetChildMarketingOrganSql(string fieldName, string where, SearchPlanInfo searchPlanInfo);
    }
}
