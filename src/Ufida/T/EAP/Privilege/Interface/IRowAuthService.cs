namespace Ufida.T.EAP.Privilege.Interface
{
    /// <summary>
    /// 行（数据）权限设置服务
    /// </summary>
    public interface IRowAuthService
    {
        /// <summary>
        /// The IDs (quoted, comma-separated) of the rows of the object type (e.g. "75" customer,
        /// "240" department) the current user may see; empty when the user is not restricted.
        /// </summary>
        string GetRowAuth(string objectTypeId);
    }
}
