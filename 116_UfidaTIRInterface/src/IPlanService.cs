/*
 * Extends ITreeCard with plan operations, each taking a TreeCardRequestContext or plain strings.
 * These are manual execution returning a string list, start, stop, a query URL, and BeforeSave
 * taking id and fylx.
 */
using Ufida.T.IR.DTO;

using System.Collections.Generic;

namespace Ufida.T.IR.Interface
{
    public interface IPlanService : ITreeCard
    {
        List<string> ManualExec(TreeCardRequestContext ctx);
        void Start(TreeCardRequestContext ctx);
        void Stop(TreeCardRequestContext ctx);

        /// <summary>
        /// 对账方案没有查询功能所以写个方法返回默认对账功能
        /// </summary>
        string GetQueryUrl(TreeCardRequestContext ctx);

        /// <summary>
        /// 切换应用方案前删除旧方案相关数据
        /// </summary>
        string BeforeSave(string id,string fylx);
    }
}
