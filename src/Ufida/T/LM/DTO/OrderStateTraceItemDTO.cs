using System;

namespace Ufida.T.LM.DTO
{
    /// <summary>
    /// One entry of a waybill's route: what happened (e.g. 已签收), when, and the carrier's text.
    /// </summary>
    [Serializable]
    public class OrderStateTraceItemDTO
    {
        public string action { get; set; }

        /// <summary>
        /// yyyy-MM-dd HH:mm:ss
        /// </summary>
        public string time { get; set; }

        public string context { get; set; }
    }
}
