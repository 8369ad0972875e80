/*
 * Holds only the base fields for a Panel, since Convert copies nothing more.
 */
using Lanmeria.EAP.TSystem.Web.UI.WebControls;

namespace Lanmeria.EAP.DALDAVEL.Base.Results
{
    public class AspPanelResult : ControlResult<Panel>
    {
        public override void Convert(Panel control)
        {
        }
    }
}
