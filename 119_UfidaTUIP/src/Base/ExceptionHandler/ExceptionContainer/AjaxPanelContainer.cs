/*
 * A container whose Show ignores the script and renders nothing.
 */
using Lanmeria.EAP.TSystem.Web.UI;

namespace Ufida.T.UIP.Base.ExceptionHandler.ExceptionContainer
{
    internal class AjaxPanelContainer : IContainer
    {
        public void Show(string exc)
        {

        }
    }
}
