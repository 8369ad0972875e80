/*
 * Web API controller with a single read action that asks IVoucherExecStatusSearchService for the
 * status details configured for a voucher type and wraps them in a ResultBase, turning any
 * exception into ResultCode.Exception with its message.
 */
using Lanmeria.T.MiniProgram.Interface;
using Lanmeria.T.MiniProgram.Model.Json;
using Lanmeria.TP.Web.Http;
using System;
using System.Web.Http;
using Ufida.T.EAP.Aop;

namespace Lanmeria.T.MiniProgram.UIP
{
    /// <summary>
    /// 单据执行状态查询配置
    /// </summary>
    public class VoucherExecStatusSearchController : TApiControllerBase
    {
        /// <summary>
        /// 获取某凭证下的所有状态明细
        /// </summary>
        /// <param name="voucherTypeCode">凭证类型编码</param>
        [HttpGet]
        public ResultBase GetStatusRequestInfos(string voucherTypeCode)
        {
            ResultBase resultBase = new ResultBase();

            try
            {
                IVoucherExecStatusSearchService service = ServiceFactory.getService<IVoucherExecStatusSearchService>();
                // voucherTypeCode is forwarded unchanged; Data stays unset if the service throws.
                resultBase.Data = service.GetStatusRequestInfos(voucherTypeCode);
            }
            catch (Exception ex)
            {
                resultBase.SetCodeType(ResultCode.Exception, MsgType.Error, ex.Message);
            }

            return resultBase;
        }
    }
}
