namespace Ufida.T.EAP.CommonInterface
{
    /// <summary>
    /// 组织服务（多组织账套）
    /// </summary>
    public interface ICSPService
    {
        /// <summary>
        /// 数据源的账套是否建有组织
        /// </summary>
        bool CheckAccountHasOrg(string dsName);
    }
}
