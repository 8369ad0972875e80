using Ufida.T.EAP.DataStruct.Context;

namespace Ufida.T.SCM.Base
{
    /// <summary>
    /// 供应链页面在当前用户会话中保存的值
    /// </summary>
    public static class SCMSession
    {
        /// <summary>
        /// 保存键的值; null 移除该键
        /// </summary>
        public static void SetSession(string key, object value)
        {
            if (value == null)
            {
                TPContext.Current.Session.Remove(key);
            }
            else
            {
                TPContext.Current.Session[key] = value;
            }
        }

        public static object GetSession(string key)
        {
            return TPContext.Current.Session[key];
        }
    }
}
