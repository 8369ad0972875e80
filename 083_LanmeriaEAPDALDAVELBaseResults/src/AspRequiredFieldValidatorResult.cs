/*
 * Copies only the Enabled flag of a RequiredFieldValidator; the base class adds the shared Id,
 * Visible, Attributes and Style.
 */
using Lanmeria.EAP.TSystem.Web.UI.WebControls;

namespace Lanmeria.EAP.DALDAVEL.Base.Results
{
    public class AspRequiredFieldValidatorResult : ControlResult<RequiredFieldValidator>
    {
        public bool Enabled { get; set; }

        public override void Convert(RequiredFieldValidator control)
        {
            this.Enabled = control.Enabled;
        }
    }
}
