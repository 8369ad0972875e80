/*
 * A container whose Show does nothing, so any script passed to it is discarded.
 */
using System.Web;
using System.Web.UI;
using Lanmeria.EAP.TSystem.Web.UI;
using Ufida.T.EAP.ErrorInfo;

namespace Ufida.T.UIP.Base.ExceptionHandler.ExceptionContainer
{
    internal class AjaxManagerContainer : IContainer
    {

        #region IContainer 成员

        public void Show(string exception)
        {
        }

        #endregion
    }
}
