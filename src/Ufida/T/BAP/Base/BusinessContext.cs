using Ufida.T.EAP.DataStruct.Context;

namespace Ufida.T.BAP.Base
{
    /// <summary>
    /// 业务的上下文: 当前会话登录的用户
    /// </summary>
    public sealed class BusinessContext
    {
        private static readonly BusinessContext current = new BusinessContext();

        private BusinessContext()
        {
        }

        public static BusinessContext Current
        {
            get { return current; }
        }

        public UserInfo UserInfo
        {
            get { return TPContext.Current.User; }
        }
    }
}
