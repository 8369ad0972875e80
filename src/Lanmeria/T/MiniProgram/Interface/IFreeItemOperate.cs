using System.Collections.Generic;
using Ufida.T.EAP.SystemObject;

namespace Lanmeria.T.MiniProgram.Interface
{
    /// <summary>
    /// Keeps the display items of the free items (自由项) in step with their use.
    /// </summary>
    public interface IFreeItemOperate
    {
        void OperateFreeItems(IList<FreeItemInfo> freeItemInfos);
    }
}
