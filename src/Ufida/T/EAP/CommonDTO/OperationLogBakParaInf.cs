using System;

namespace Ufida.T.EAP.CommonDTO
{
    /// <summary>
    /// The operation-log backup settings.
    /// </summary>
    [Serializable]
    public class OperationLogBakParaInf
    {
        /// <summary>
        /// 日志保存天数
        /// </summary>
        public string KeepDays { get; set; }

        /// <summary>
        /// 备份路径
        /// </summary>
        public string BakPath { get; set; }

        public ClearMode ClearMode { get; set; }
    }
}
