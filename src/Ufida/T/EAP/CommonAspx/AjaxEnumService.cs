namespace Ufida.T.EAP.CommonAspx
{
    /// <summary>
    /// 页面的枚举（Ajax 取用）
    /// </summary>
    public static class AjaxEnumService
    {
        /// <summary>
        /// Refreshes the page-side copies of the enums after the account changed. The pages read
        /// enums from the enum service each time and keep no copy, so there is none to refresh.
        /// </summary>
        public static void Refresh()
        {
        }
    }
}
