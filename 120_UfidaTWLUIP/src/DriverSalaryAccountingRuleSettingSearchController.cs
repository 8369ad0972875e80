/*
 * Search page controller for driver salary accounting rule settings. It takes all search behaviour
 * from the scoring rule settings search controller and adds only this page's client script.
 */
using Ufida.T.BAP.Web.Base.Attribute;
using Ufida.T.WL.DTO;
using Ufida.T.WL.Interface;
using Ufida.T.EAP.Aop;

namespace Ufida.T.WL.UIP
{
    [ClientObject("Ufida.T.WL.Client.DriverSalaryAccountingRuleSettingSearch")]
    public class DriverSalaryAccountingRuleSettingSearchController : Ufida.T.PBC.UIP.ScoreMatchingRuleSettingSearchController
    {
        protected override void ImportJsFile()
        {
            base.ImportJsFile();
            // The page's own script is added after the base scripts.
            this.AddJsFile("FI/WL/DriverSalaryAccountingRuleSetting/JS/DriverSalaryAccountingRuleSettingSearch.js");
        }
    }
}
