using System.Collections;
using Ufida.T.BAP.Base;
using Ufida.T.PU.DTO;

namespace Ufida.T.PU.Interface
{
    /// <summary>
    /// 进货单服务
    /// </summary>
    public interface IPurchaseArrival : IEntityFindService<PurchaseArrivalDTO>
    {
        IList FindList(string condition);
    }
}
