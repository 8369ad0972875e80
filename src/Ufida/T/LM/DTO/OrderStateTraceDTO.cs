using System;
using System.Collections.Generic;

namespace Ufida.T.LM.DTO
{
    /// <summary>
    /// The route of a waybill as the carrier reports it: its trace entries.
    /// </summary>
    [Serializable]
    public class OrderStateTraceDTO
    {
        public List<OrderStateTraceItemDTO> orderStateTraces { get; set; }
    }
}
