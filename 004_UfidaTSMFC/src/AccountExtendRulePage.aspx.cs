/*
 * Code-behind for a web page that hands its named controls to the FCView base and supplies the
 * controller that drives it. When the current user's period is over, collecting the controls also
 * disables three of the page's buttons. The controller is created on first request and reused for
 * the rest of the page instance.
 */
using Ufida.T.SM.FC.UIP;
using Ufida.T.BAP.Web.Base;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Ufida.T.BAP.Base;
using System.Web;

namespace Ufida.T.SM.FC
{
    /// <summary>
    /// 预赋值规则设置
    /// </summary>
    public partial class AccountExtendRulePage : FCView, System.Web.SessionState.IRequiresSessionState
    {      
        protected HtmlTitle pageTitle;
        protected Panel gridContainer;
        protected HtmlGenericControl divCompagesCue;
        protected HtmlInputButton btnSetOption;
        protected HtmlInputButton btnExtraData;
        protected HtmlInputButton btnok;
        protected HtmlInputButton btnCancel;
        protected HtmlForm form1;

        /// <summary>
        /// WEB API 对应属性(Profile)
        /// </summary> 
        protected new System.Web.Profile.DefaultProfile Profile
        {
            // The 'as' cast yields null when the context profile is not a DefaultProfile.
            get { return this.Context.Profile as System.Web.Profile.DefaultProfile; }
        }       
        protected new HttpApplication ApplicationInstance
        {
            get { return Context.ApplicationInstance; }
        }

        /// <summary>
        /// Maps each listed ID to FindControl's result, so an ID with no matching control is stored
        /// with a null value.
        /// </summary>
        protected override System.Collections.Generic.Dictionary<string, System.Web.UI.Control> CollectControls()
        {
            System.Collections.Generic.Dictionary<string, System.Web.UI.Control> dict = new System.Collections.Generic.Dictionary<string, System.Web.UI.Control>();
            System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
            list.Add("pageTitle");
            list.Add("gridContainer");
            list.Add("btnok");
            list.Add("btnCancel");
            list.Add("btnSetOption");
            list.Add("btnExtraData");
            // The cancel button stays enabled, so the user can still leave the page.
            if (BusinessContext.Current.UserInfo.IsPeriodOver == true)
            {
                this.btnSetOption.Disabled = true;
                this.btnExtraData.Disabled = true;
                this.btnok.Disabled = true;
            }
            foreach (string name in list)
            {
                dict.Add(name, FindControl(name)); 
            }
            return dict;
        }

        private IController controller;

        /// <summary>
        /// The controller is built lazily and cached, so repeated calls return the same instance.
        /// </summary>
        protected override IController CreateController()
        {
            if (null == controller)
            {
                controller = new AccountExtendRuleController();
            }
            return controller;
        }
    }
}
