using System;
using System.Collections.Generic;

namespace Lanmeria.T.TXH.Base.DTO
{
    /// <summary>
    /// 流程图和树图的数据 of one trace.
    /// </summary>
    [Serializable]
    public class TraceResultData
    {
        public IList<TraceGraphicalData> GraphicalData { get; set; }

        public IList<TraceTreeDTO> TreeData { get; set; }
    }
}
