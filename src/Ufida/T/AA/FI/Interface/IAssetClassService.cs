using Ufida.T.AA.FI.DTO;
using Ufida.T.BAP.Base;

namespace Ufida.T.AA.FI.Interface
{
    /// <summary>
    /// 资产类别服务
    /// </summary>
    public interface IAssetClassService : IEntityFindService<AssetClassDTO>
    {
    }
}
