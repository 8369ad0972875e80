/*
 * String constants naming the two controller types, tplusapi and ajaxproapi.
 */
namespace Lanmeria.TP.Web.Http
{
    /// <summary>
    /// 控制器类型
    /// </summary>
    public static class TControllerTypeEnum
    {
        public const string TplusApi = "tplusapi";

        public const string AjaxProApi = "ajaxproapi";

    }

}
