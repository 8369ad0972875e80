namespace Ufida.T.SM.Login.Interface
{
    /// <summary>
    /// 加密锁（授权）服务器信息服务：保存服务器编号、内外网地址。
    /// </summary>
    public interface IAQDService
    {
        /// <summary>
        /// 保存服务器设置
        /// </summary>
        /// <param name="tServerID">服务器编号（签名）</param>
        /// <param name="tInternalURL">内网地址</param>
        /// <param name="tExternalURL">外网地址</param>
        /// <param name="operType">操作类型，如 create</param>
        /// <param name="VersionNo">产品版本号</param>
        /// <param name="NoKey">是否无锁</param>
        void saveServerInfo(string tServerID, string tInternalURL, string tExternalURL, string operType, string VersionNo, string NoKey);
    }
}
