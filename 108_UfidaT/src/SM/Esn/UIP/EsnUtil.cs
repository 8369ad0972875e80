using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
// using Ufida.T.EAP.Dictionary.Interface; nothing here uses it, and in the one-assembly build that namespace would hide Dictionary<,> in Ufida.T.EAP.*
using Ufida.T.EAP.Utils;
using Ufida.T.SM.Login.UIP;

namespace Ufida.T.SM.Esn.UIP
{
    /// <summary>
    /// 使用说明:工具类
    /// </summary>
    public static class EsnUtil
    {
        /// <summary>
        /// 获取当前用户ID
        /// </summary>
        /// <returns>当前用户ID</returns>
        public static string GetCurUserID()
        {
            // The value is read from LoginInfo on each call; nothing is cached here.
            return LoginInfo.UserID;
        }
    }
}
