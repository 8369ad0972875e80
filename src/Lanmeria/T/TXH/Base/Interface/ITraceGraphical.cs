using System.Collections.Generic;
using Lanmeria.T.TXH.Base.DTO;

namespace Lanmeria.T.TXH.Base.Interface
{
    /// <summary>
    /// 单据追溯图形化服务: the flow chart and the tree of the vouchers linked to one voucher.
    /// </summary>
    public interface ITraceGraphical
    {
        TraceResultData GetTraceResultData(TraceInfoParam traceInfoParam);

        IList<TraceGraphicalData> GetTraceInfo(TraceInfoParam traceInfoParam);

        IList<TraceTreeDTO> GetTraceTree(TraceInfoParam traceInfoParam);

        IList<NodeInfo> ConvertRelationSqlToNodeList(string relationSql);
    }
}
