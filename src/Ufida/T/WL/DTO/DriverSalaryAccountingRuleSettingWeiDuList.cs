using System;

namespace Ufida.T.WL.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// 司机工资核算规则的维度列表: the dimensions a rule may be set on.
    /// </summary>
    [Serializable]
    public class DriverSalaryAccountingRuleSettingWeiDuList : DTO
    {
    }
}
