/*
 * Copies only the Enabled flag of a CustomValidator; the base class adds the shared Id, Visible,
 * Attributes and Style.
 */
using Lanmeria.EAP.TSystem.Web.UI.WebControls;

namespace Lanmeria.EAP.DALDAVEL.Base.Results
{
    public class AspCustomValidatorResult : ControlResult<CustomValidator>
    {
        public bool Enabled { get; set; }

        public override void Convert(CustomValidator control)
        {
            this.Enabled = control.Enabled;
        }
    }
}
