using System;
using System.Web.UI;

namespace Ufida.T.GL.UIP.AI
{
    /// <summary>
    /// The base of the GL AI ManualFive page: the page's work is done by its script
    /// (js/ManualFive); on load the page gathers its server controls (CollectControls).
    /// </summary>
    public abstract class BaseManualFivePage : Page
    {
        /// <summary>
        /// Gathers the page's server controls.
        /// </summary>
        protected abstract void CollectControls();

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            CollectControls();
        }
    }
}
