namespace Ufida.T.UIP.Util
{
    /// <summary>
    /// 列表打印: the page registers it for AjaxPro so that its print script can reach it.
    /// </summary>
    public class ListPrintHelper
    {
    }
}
