using Ufida.T.AA.DR.DTO;
using Ufida.T.BAP.Base;

namespace Ufida.T.AA.DR.Interface
{
    /// <summary>
    /// 会员计次卡服务
    /// </summary>
    public interface ITimesCard : IEntityService<TimesCardDTO>, IPrintCount<TimesCardDTO>, IEntityFindService<TimesCardDTO>
    {
    }
}
