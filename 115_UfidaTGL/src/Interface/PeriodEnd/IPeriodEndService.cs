using System.Collections.Generic;
using Ufida.T.GL.DTO.PeriodEnd;
using Ufida.T.GL.DTO.TrailBalance;
using Ufida.T.SM.PeriodSetting.DTO;

namespace Ufida.T.GL.Interface.PeriodEnd
{
    /// <summary>
    /// Period-end close and reopen for the ledger, with the checks that come before them:
    /// closability, account reconciliation, trial balance and profit and loss carry-forward status.
    /// </summary>
    public interface IPeriodEndService
    {
        #region 服务方法

        /// <summary>
        /// 期末结账！WARNING :将不捕获异常
        /// </summary>
        /// <param name="period">会计期间</param>
        /// <param name="controlpara">控制参数</param>
        void PeriodClose(PeriodDTO period, PeriodCloseControlPara controlpara);

        /// <summary>
        /// 期末反结账！WARNING :将不捕获异常
        /// </summary>
        /// <param name="period">会计期间</param>
        void PeriodReOpen(PeriodDTO period);

        /// <summary>
        /// 获取期间的可结账信息
        /// </summary>
        /// <param name="period">会计期间</param>
        /// <returns>结账信息</returns>
        PeriodClosableInfo GetPeriodClosableInfo(PeriodDTO period);

        /// <summary>
        /// 一个期间的结账数据信息
        /// </summary>
        /// <param name="period">会计期间</param>
        /// <returns>期间结账数据信息</returns>
        PeriodCloseInfoDTO GetPeriodCloseInfo(PeriodDTO period);

        /// <summary>
        /// 取得检查对账数据
        /// </summary>
        /// <param name="period">会计期间</param>
        /// <returns>检查对账的数据信息</returns>
        PeriodCloseCheckAccountInfo GetCheckAccountInfo(PeriodDTO period);

        /// <summary>
        /// 获取试算表需要的数据
        /// </summary>
        /// <param name="period">会计期间</param>
        /// <returns>科目发生额统计</returns>
        IList<TrailBalanceResultDTO> TrailBalanceOfPeriod(PeriodDTO period);

        /// <summary>
        /// 计算试算表的差异
        /// </summary>
        /// <param name="trailbalanceresults">科目发生额统计</param>
        /// <returns>试算表差额</returns>
        TrailBalanceDiffrent GetTrailBalanceDiff(IList<TrailBalanceResultDTO> trailbalanceresults);

        /// <summary>
        /// 判断期末处理页面是否显示辅助核算提示
        /// </summary>
        /// <param name="period">会计期间</param>
        /// <returns>是否显示</returns>
        bool IsAccountEnableAuxAcc(PeriodDTO period);

        /// <summary>
        /// 获取期间的结转损益状态
        /// </summary>
        /// <param name="period">会计期间</param>
        /// <returns>结转损益状态</returns>
        PeriodCloseNewYearStatus GetPeriodCloseNewYearStatus(PeriodDTO period);

        #endregion
    }
}
