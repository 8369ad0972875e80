namespace Ufida.T.EAP.Aop
{
    /// <summary>
    /// 服务组件实例的生存期
    /// </summary>
    public enum LifetimeType
    {
        /// <summary>
        /// 每次取服务一个新实例
        /// </summary>
        Transient,
        /// <summary>
        /// 单一实例
        /// </summary>
        Singleton
    }
}
