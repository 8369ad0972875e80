/*
 * Batch-insert page controller for driver salary accounting rule settings. It reuses the scoring
 * rule batch-insert controller with this module's service, DTO and dimension list types, and adds
 * only its own client script.
 */
using Ufida.T.BAP.Web.Base.Attribute;
using Ufida.T.EAP.Aop;
using Ufida.T.WL.DTO;
using Ufida.T.WL.Interface;

namespace Ufida.T.WL.UIP
{
    [ClientObject("Ufida.T.WL.Client.DriverSalaryAccountingRuleSettingBatchInsert")]
    public class DriverSalaryAccountingRuleSettingBatchInsertController : Ufida.T.PBC.UIP.ScoreMatchingRuleSettingBatchInsertController<IDriverSalaryAccountingRuleSetting, DriverSalaryAccountingRuleSettingDTO, DriverSalaryAccountingRuleSettingWeiDuList>
    {
        protected override void ImportJsFile()
        {
            base.ImportJsFile();
            // This page's script is registered after the scripts the base class adds.
            this.AddJsFile("FI/WL/DriverSalaryAccountingRuleSetting/JS/DriverSalaryAccountingRuleSettingBatchInsert.js");
        }
        /// <summary>
        /// 初始化组件
        /// </summary>
        protected override void InitControl()
        {
            base.InitControl();
        }
    }
}
