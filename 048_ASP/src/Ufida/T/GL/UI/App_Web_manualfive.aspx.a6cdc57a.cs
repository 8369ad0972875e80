/*
 * Defines a page class that AjaxPro exposes to script as ManualFiveAJax. It requires session state
 * and gives typed access to the current profile and application instance.
 */
namespace Ufida.T.GL.UI {
    
    
    [AjaxPro.AjaxNamespace("ManualFiveAJax")]
    public class ManualFive : Ufida.T.GL.UIP.AI.BaseManualFivePage, System.Web.SessionState.IRequiresSessionState {
        
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }

        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }

        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        
        /// <summary>
        /// Overridden with an empty body, so it collects nothing.
        /// </summary>
        protected override void CollectControls() {
        }
    }
}
