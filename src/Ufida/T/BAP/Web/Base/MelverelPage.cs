using System;
using System.Collections.Generic;
using System.Web.UI;

namespace Ufida.T.BAP.Web.Base
{
    /// <summary>
    /// The base of the generic pages (lists, searches, selections) that a controller drives: once
    /// the page is loaded it hands its context (itself, its view name and the controls it
    /// collects) to the controller it gets, which sets the page up (IController.Process).
    /// </summary>
    public abstract class MelverelPage : Page
    {
        /// <summary>
        /// The page's controls under the keys its controller and script know them by.
        /// </summary>
        protected abstract Dictionary<string, Control> CollectControls();

        /// <summary>
        /// The name of the page's view: the name its script object is created under ("controller"
        /// unless the page names another).
        /// </summary>
        protected virtual string ViewName
        {
            get { return "controller"; }
        }

        /// <summary>
        /// The context handed to the controller; the view is this page.
        /// </summary>
        protected virtual ControllerContext GetControllerContext()
        {
            ControllerContext context = new ControllerContext();
            context.View = this;
            return context;
        }

        /// <summary>
        /// The controller of the request: the default one unless a page chooses another.
        /// </summary>
        protected virtual IController GetController(ControllerContext ctx)
        {
            return GetDefaultController(ctx);
        }

        /// <summary>
        /// The controller the request names by type in its "controller" value; null when it names
        /// none, or no controller type.
        /// </summary>
        protected virtual IController GetDefaultController(ControllerContext ctx)
        {
            return Loader.LoadObjectByType<IController>(Request.QueryString["controller"]);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ControllerContext context = GetControllerContext();
            context.ViewName = ViewName;
            context.Controls = CollectControls();
            IController controller = GetController(context);
            if (controller != null)
            {
                controller.Process(context);
            }
        }
    }
}
