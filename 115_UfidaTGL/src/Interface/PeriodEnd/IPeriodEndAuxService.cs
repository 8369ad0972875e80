/*
 * Service contract for the auxiliary-accounting period-end view: it lists the view's rows and
 * checks a batch of them, returning error text.
 */
using System.Collections.Generic;
using Ufida.T.BAP.Base;
using Ufida.T.DataAccess;
using Ufida.T.GL.DTO.PeriodEnd;

namespace Ufida.T.GL.Interface.PeriodEnd
{
    /// <summary>
    /// Generic entity, print-count and find operations for PeriodEndAuxDTO come from the three
    /// inherited interfaces.
    /// </summary>
    public interface IPeriodEndAuxService :IEntityService<PeriodEndAuxDTO>, IPrintCount<PeriodEndAuxDTO>, IEntityFindService<PeriodEndAuxDTO>
    {
        #region 服务方法

        /// <summary>
        /// 获取辅助核算期末处理视图列表
        /// </summary>
        /// <returns>辅助核算期末处理视图dto列表</returns>
        IList<PeriodEndAuxDTO> GetAuxList();

        /// <summary>
        /// 启用辅助核算校验
        /// </summary>
        /// <param name="dtoList">辅助核算期末处理视图dto集合</param>
        /// <returns>错误信息</returns>
        string ValidatePeriodEndAux(IList<PeriodEndAuxDTO> dtoList);

        #endregion
    }
}
