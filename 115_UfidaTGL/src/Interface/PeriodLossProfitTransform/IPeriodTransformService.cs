using Ufida.T.AA.FI.DTO;
using Ufida.T.BAP.Base;
using Ufida.T.GL.DTO.PeriodLossProfitTransform;
using Ufida.T.DataAccess;
using System.Collections.Generic;

namespace Ufida.T.GL.Interface.PeriodLossProfitTransform
{
    /// <summary>
    /// 期间损益结转，凭证生成服务接口
    /// </summary>
    public interface IPeriodTransformService : 
        IVoucherService<PeriodLossProfitTransFormDTO>,
        IEntityService<PeriodLossProfitTransFormDTO>,
        IPrintCount<PeriodLossProfitTransFormDTO>,
        IEntityFindService<PeriodLossProfitTransFormDTO>,
        IVoucherFindService<PeriodLossProfitTransFormDTO>
    {
        /// <summary>
        /// 获取期间损益模板
        /// </summary>
        /// <returns>期间损益模板</returns>
        PeriodLossProfitTransFormDTO Load();

        /// <summary>
        /// 以界面参数加载期间损益结转设置
        /// </summary>
        /// <param name="UIPeriodLossProfitTransFormDTO">界面数据</param>
        /// <returns>加载的期间损益模板</returns>
        PeriodLossProfitTransFormDTO Load(PeriodLossProfitTransFormDTO UIPeriodLossProfitTransFormDTO);

        /// <summary>
        /// 生成期间损益凭证
        /// </summary>
        /// <param name="periodGenerateDocDTO">生成凭证参数</param>
        /// <returns>生成凭证数量</returns>
        object GenerateTempDoc(PeriodLossProfitTransFormDTO periodGenerateDocDTO);

        /// <summary>
        /// 查询模板中科目
        /// </summary>
        /// <param name="whereOql"></param>
        /// <returns></returns>
        List<AccountDTO> FindListAccount(string whereOql);
    }
}
