using System;

namespace Ufida.T.SM.AccountInfo.DTO
{
    using DTO = Ufida.T.EAP.Domains.DTO;

    /// <summary>
    /// An account information setting (a system option and its value).
    /// </summary>
    [Serializable]
    public class AccInformationDTO : Ufida.T.EAP.DataStruct.Context.AccountInfoDTO
    {
        /// <summary>
        /// 启用期间: the period a function (e.g. WarehousingLogisticsWage) was enabled in; null
        /// while it is not enabled.
        /// </summary>
        public Ufida.T.SM.PeriodSetting.DTO.PeriodDTO EnablePeriod { get; set; }
    }
}
