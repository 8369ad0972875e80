using System;

namespace Ufida.T.EAP.DataStruct.Context
{
    /// <summary>
    /// An accounting period of the account set as the runtime context sees it (AccountInfo's period queries).
    /// </summary>
    [Serializable]
    public class PeriodDTO : Ufida.T.SM.PeriodSetting.DTO.PeriodDTO
    {
        /// <summary>
        /// 会计年度
        /// </summary>
        public int IYear { get; set; }

        /// <summary>
        /// 期间号
        /// </summary>
        public int IID { get; set; }

        /// <summary>
        /// 账套ID
        /// </summary>
        public string CAccID { get; set; }
    }
}
