namespace Ufida.T.AA.Interface
{
    /// <summary>
    /// 工艺路线子表 服务接口
    /// </summary>
    public interface IRoutingDetailService
    {
        /// <summary>
        /// Takes the process id as an int, while most services here pass ids as object or string.
        /// </summary>
        void UpdateBackForProcessSalaryType(int idProcess);
    }
}
