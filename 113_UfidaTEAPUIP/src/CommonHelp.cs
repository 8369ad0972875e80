using System.Web;


namespace Ufida.T.EAP.UIP
{
    /// <summary>
    /// 函数库
    /// </summary>
    public class CommonHelp
    {
        /// <summary>
        /// 图片存储路径
        /// </summary>
        /// <returns></returns>
        public static string GetWebRootImages()
        {
            return HttpContext.Current.Server.MapPath("../UserImages");
        }

    }
}
