using Ufida.T.BAP.Base;
using Ufida.T.PBC.Interface;
using Ufida.T.WL.DTO;

namespace Ufida.T.WL.Interface
{
    /// <summary>
    /// 司机工资核算规则服务 (WL30)
    /// </summary>
    public interface IDriverSalaryAccountingRuleSetting : IScoreMatchingRuleSetting<DriverSalaryAccountingRuleSettingDTO, DriverSalaryAccountingRuleSettingWeiDuList>, IEntityService<DriverSalaryAccountingRuleSettingDTO>, IEntityFindService<DriverSalaryAccountingRuleSettingDTO>
    {
    }
}
