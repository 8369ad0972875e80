namespace NetJoin.Client.Utility
{
    using System;

    /// <summary>
    /// 不带分隔符的Guid
    /// </summary>
    public static class GuidN
    {
        public static string NewId()
        {
            return Guid.NewGuid().ToString("N");
        }
    }
}
