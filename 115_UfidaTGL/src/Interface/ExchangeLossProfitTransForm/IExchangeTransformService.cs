using System;
using System.Collections.Generic;
using Ufida.T.EAP.Data;
using Ufida.T.GL.DTO.ExchangeLossProfitTransform;
using Ufida.T.GL.DTO.GLAuxiliaryAccounting;
using Ufida.T.GL.DTO.GLTempDoc;

namespace Ufida.T.GL.Interface.ExchangeLossProfitTransForm
{
    /// <summary>
    /// 汇兑损益结转业务接口
    /// </summary>
    public interface IExchangeTransformService
    {
        /// <summary>
        /// 获取汇兑损益结转业务类凭证明细数据
        /// </summary>
        /// <returns></returns>
        List<ExchangeLossProfitTransformDetailDTO> GetExchangeDetails();

        /// <summary>
        /// 查询模板设置
        /// </summary>
        /// <returns></returns>
        ExchangeLossProfitTransformDTO GetTemplate();

        /// <summary>
        /// 保存模板
        /// </summary>
        /// <param name="template"></param>
        /// <returns></returns>
        ExchangeLossProfitTransformDTO SaveTemplate(ExchangeLossProfitTransformDTO template);

        /// <summary>
        /// 生成试算平衡表
        /// </summary>
        /// <returns></returns>
        List<ExchangeLossProfitTrailInfoDTO> GenerateTrialInfo(ExchangeLossProfitTransformDTO settingDTO, List<TransformCurrencyDTO> currencyDTOs);

        /// <summary>
        /// 生成凭证
        /// </summary>
        /// <param name="trialInfoList"></param>
        /// <param name="exchangeTransformSetDTO"></param>
        IList<TempDocDTO> GenerateTempDoc(IList<ExchangeLossProfitTrailInfoDTO> trialInfoList, ExchangeLossProfitTransformDTO exchangeTransformSetDTO);

        /// <summary>
        /// 校验外币/汇率结转科目
        /// </summary>
        /// <returns></returns>
        void ValidateExchangeAccount(ExchangeLossProfitTransformDTO exchangeTransformDTO);

        /// <summary>
        /// 查询汇率结转界面币种汇率信息
        /// </summary>
        /// <param name="generateDate"></param>
        /// <returns></returns>
        IList<TransformCurrencyDTO> GetExchangeCurrency(DateTime generateDate);
    }
}
