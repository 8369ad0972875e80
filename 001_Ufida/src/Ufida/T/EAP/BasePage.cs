/*
 * Declares Ufida.T.EAP.BasePage, which derives from the UIP BasePage and has an empty constructor.
 */
using Ufida.T.EAP.UIP.Base;
using System.Web;
using System.Web.UI;


namespace Ufida.T.EAP
{
    public class BasePage : Ufida.T.EAP.UIP.Base.BasePage
    {
        public BasePage()
        {
        }
    }
}
