namespace Ufida.T.EAP.Privilege.Interface
{
    /// <summary>
    /// 功能授权服务
    /// </summary>
    public interface IFunctionAuthService
    {
        /// <summary>
        /// 是否启用营销机构（组织体系）
        /// </summary>
        bool IsSetupMarketOrgan();

        /// <summary>
        /// 非总部用户（或角色）不能授权的功能点的过滤表达式（DataTable.Select 用）
        /// </summary>
        string GetFilterCantAuth(string actorId);
    }
}
