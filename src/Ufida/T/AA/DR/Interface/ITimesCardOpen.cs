using Ufida.T.AA.DR.DTO;
using Ufida.T.BAP.Base;

namespace Ufida.T.AA.DR.Interface
{
    /// <summary>
    /// 会员计次开卡服务
    /// </summary>
    public interface ITimesCardOpen : IEntityService<TimesCardOpenDTO>, IPrintCount<TimesCardOpenDTO>, IEntityFindService<TimesCardOpenDTO>
    {
    }
}
