using System;
using System.Collections.Generic;
using System.Web.UI;
using Ufida.T.BAP.Web.Base;

namespace Ufida.T.SM.FC.UIP
{
    /// <summary>
    /// The base of the FC pages that a controller drives: once the page is loaded it hands its
    /// controller (CreateController) its context: itself, the view name "controller" (the script
    /// object the page's buttons call) and the controls it collects.
    /// </summary>
    public abstract class FCView : Page
    {
        /// <summary>
        /// The page's controls under the keys its controller and script know them by.
        /// </summary>
        protected abstract Dictionary<string, Control> CollectControls();

        protected abstract IController CreateController();

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ControllerContext context = new ControllerContext();
            context.View = this;
            context.ViewName = "controller";
            context.Controls = CollectControls();
            CreateController().Process(context);
        }
    }
}
