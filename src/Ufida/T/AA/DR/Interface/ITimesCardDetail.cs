using Ufida.T.AA.DR.DTO;
using Ufida.T.BAP.Base;

namespace Ufida.T.AA.DR.Interface
{
    /// <summary>
    /// 会员计次卡明细服务
    /// </summary>
    public interface ITimesCardDetail : IEntityService<TimesCardDetailDTO>, IPrintCount<TimesCardDetailDTO>, IEntityFindService<TimesCardDetailDTO>
    {
    }
}
