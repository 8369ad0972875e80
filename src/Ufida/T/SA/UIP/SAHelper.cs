using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Privilege.Interface;

namespace Ufida.T.SA.UIP
{
    /// <summary>
    /// 销售页面的公共方法
    /// </summary>
    public static class SAHelper
    {
        /// <summary>
        /// 行权限: the IDs (quoted, comma-separated) of the object type's rows the current user may
        /// see, for an "in (...)" condition; empty when the user is not restricted.
        /// </summary>
        public static string GetRowAuth(string objectTypeId)
        {
            return ServiceFactory.getService<IRowAuthService>().GetRowAuth(objectTypeId);
        }
    }
}
