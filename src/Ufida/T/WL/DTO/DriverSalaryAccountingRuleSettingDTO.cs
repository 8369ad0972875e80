using System;

namespace Ufida.T.WL.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// 司机工资核算规则: one rule of the edit list (business code WL30).
    /// </summary>
    [Serializable]
    public class DriverSalaryAccountingRuleSettingDTO : DTO
    {
    }
}
