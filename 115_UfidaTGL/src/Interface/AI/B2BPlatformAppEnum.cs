namespace Ufida.T.GL.Interface.AI
{
    /// <summary>
    /// B2B平台开放应用类型枚举
    /// </summary>
    public enum B2BPlatformAppEnum
    {
        /// <summary>
        /// 商城
        /// </summary>
        B2BMALL = 0,
        /// <summary>
        /// 物流轨迹
        /// </summary>
        LOGISTICSTRACK = 1
    }

}
