/*
 * Copies an HtmlGenericControl's inner HTML and inner text; the base class adds Id, Visible,
 * Attributes and Style.
 */
using Lanmeria.EAP.TSystem.Web.UI.HtmlControls;
using System;

namespace Lanmeria.EAP.DALDAVEL.Base.Results
{
    public class DivResult : ControlResult<HtmlGenericControl>
    {
        public string InnerHtml { get; set; }
        public string InnerText { get; set; }

        public override void Convert(HtmlGenericControl control)
        {
            this.InnerHtml = control.InnerHtml;
            this.InnerText = control.InnerText;
        }
    }
}
