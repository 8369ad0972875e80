/*
 * Copies a HiddenField's stored value into Value, through the shared InjectFrom pipeline of the
 * base class.
 */
using Lanmeria.EAP.TSystem.Web.UI.WebControls;
using System;
using System.Web;

namespace Lanmeria.EAP.DALDAVEL.Base.Results
{
    public class AspHiddenFieldResult : ControlResult<HiddenField>
    {
        public string Text { get; set; }
        public string ReadOnly { get; set; }
        public string Value { get; set; }

        public override void Convert(HiddenField control)
        {
            // Value is the only property read from the control.
            this.Value = control.Value;
        }
    }
}
