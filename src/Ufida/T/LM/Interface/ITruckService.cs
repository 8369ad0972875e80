using Ufida.T.BAP.Base;
using Ufida.T.LM.DTO;

namespace Ufida.T.LM.Interface
{
    /// <summary>
    /// 运输车辆服务
    /// </summary>
    public interface ITruckService : IEntityFindService<TruckDTO>
    {
    }
}
