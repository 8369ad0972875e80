/*
 * Copies an HtmlInputButton's value; the base class adds the shared Id, Visible, Attributes and
 * Style.
 */
using Lanmeria.EAP.TSystem.Web.UI.HtmlControls;
using System;

namespace Lanmeria.EAP.DALDAVEL.Base.Results
{
    public class InputButtonResult : ControlResult<HtmlInputButton>
    {
        public string Value { get; set; }
        public string Title { get; set; }

        public override void Convert(HtmlInputButton control)
        {
            // Value is the only property read from the control.
            this.Value = control.Value;
        }
    }
}
