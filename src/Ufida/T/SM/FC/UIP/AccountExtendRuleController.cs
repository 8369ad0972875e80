using System.Web.UI.HtmlControls;
using Ufida.T.BAP.Web.Base;

namespace Ufida.T.SM.FC.UIP
{
    /// <summary>
    /// 预赋值规则设置的控制器: sets the page's option and extract buttons to their texts in the
    /// user's language.
    /// </summary>
    public class AccountExtendRuleController : ControllerBase
    {
        protected override void InitControl()
        {
            SetText("btnSetOption", "FC_AccountExtendRulePage_btnSetOption");
            SetText("btnExtraData", "FC_AccountExtendRulePage_btnExtraData");
        }

        private void SetText(string control, string resourceKey)
        {
            HtmlInputButton button = Context.Controls[control] as HtmlInputButton;
            if (button != null)
            {
                button.Value = (string)GetGlobalResourceObject("FC", resourceKey);
            }
        }
    }
}
