/*
 * Holds the rendered HTML of a control collection under an Id.
 */
using Lanmeria.EAP.TSystem.Web.UI;

namespace Lanmeria.EAP.DALDAVEL.Base.Results
{
    public class FormInnerResult : IControlResult
    {
        public string Id { get; set; }
        public string TypeName
        {
            get
            {
                return typeof(FormInnerResult).Name;
            }
        }
        public FormInnerResult(string id, ControlCollection controls)
        {
            Id = id;
            // Renders once, at construction; later changes to the controls do not update Html.
            Html = controls.RenderToHtml();
        }
        public string Html { get; set; }
    }
}
