/*
 * Copies the page head's title; the base class adds the shared Id, Visible, Attributes and Style.
 */
using Lanmeria.EAP.TSystem.Web.UI.HtmlControls;

namespace Lanmeria.EAP.DALDAVEL.Base.Results
{
    public class HeadResult : ControlResult<HtmlHead>
    {
        public string Title { get; set; }

        public override void Convert(HtmlHead control)
        {
            this.Title = control.Title;
        }
    }
}
