namespace Ufida.T.EAP
{
    /// <summary>
    /// 对话框页面基类：记录页面所属菜单编码和请求地址（权限与并发控制用）。
    /// </summary>
    public class DialogPageBase : BasePage
    {
        /// <summary>
        /// 菜单编码
        /// </summary>
        protected string MenuCode { get; set; }

        /// <summary>
        /// 请求的URL
        /// </summary>
        protected string RequestUrl { get; set; }
    }
}
