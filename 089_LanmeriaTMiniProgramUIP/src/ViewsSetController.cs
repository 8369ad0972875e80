/*
 * Web API controller for the display settings of modules, vouchers and voucher tabs, where each
 * action resolves its service with the generic ServiceFactory.getService<T>(), passes the query or
 * body argument through and returns the result in a ResultBase. Reads go to the module, voucher
 * and voucher-tab services; the single write, UpdateVoucherDisplay, deserializes a JSON array
 * first. Exceptions are caught and reported through ResultCode.Exception with their message, never
 * rethrown.
 */
using Lanmeria.T.MiniProgram.Interface;
using Lanmeria.T.MiniProgram.Model;
using Lanmeria.T.MiniProgram.Model.Json;
using Lanmeria.TP.Web.Http;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Web.Http;
using Ufida.T.EAP.Aop;

namespace Lanmeria.T.MiniProgram.UIP
{
    /// <summary>
    /// 界面款式、单据、凭证设置
    /// </summary>
    public class ViewsSetController : TApiControllerBase
    {
        /// <summary>
        /// 获取模块
        /// </summary>
        [HttpGet]
        public ResultBase GetModules()
        {
            ResultBase resultBase = new ResultBase();

            try
            {
                // Data is set only if GetModules returns; an exception leaves it unset and sets
                // the error code instead.
                IViewModelSetModuleService service = ServiceFactory.getService<IViewModelSetModuleService>();
                resultBase.Data = service.GetModules();
            }
            catch (Exception ex)
            {
                resultBase.SetCodeType(ResultCode.Exception, MsgType.Error, ex.Message);
            }

            return resultBase;
        }

        /// <summary>
        /// 获取所有凭证
        /// </summary>
        [HttpGet]
        public ResultBase GetVouchers()
        {
            ResultBase resultBase = new ResultBase();

            try
            {
                IViewModelSetVoucherService service = ServiceFactory.getService<IViewModelSetVoucherService>();
                // The parameterless GetVouchers returns every voucher; the overload below narrows
                // the list by moduleCode.
                resultBase.Data = service.GetVouchers();
            }
            catch (Exception ex)
            {
                resultBase.SetCodeType(ResultCode.Exception, MsgType.Error, ex.Message);
            }

            return resultBase;
        }

        /// <summary>
        /// 获取某模块下的所有凭证
        /// </summary>
        /// <param name="moduleCode">模块编码</param>
        [HttpGet]
        public ResultBase GetVouchers(string moduleCode)
        {
            ResultBase resultBase = new ResultBase();

            try
            {
                IViewModelSetVoucherService service = ServiceFactory.getService<IViewModelSetVoucherService>();
                // moduleCode from the query string is passed unchanged; the filtering by module
                // happens in the voucher service.
                resultBase.Data = service.GetVouchers(moduleCode);
            }
            catch (Exception ex)
            {
                resultBase.SetCodeType(ResultCode.Exception, MsgType.Error, ex.Message);
            }

            return resultBase;
        }

        /// <summary>
        /// 更新凭证显示状态
        /// </summary>
        [HttpPost]
        public ResultBase UpdateVoucherDisplay([FromBody] string jsonList)
        {
            ResultBase resultBase = new ResultBase();

            try
            {
                // The body is a JSON array of ViewModelSetVoucher; a parse failure is caught
                // before the service is resolved, so no display state is changed.
                List<ViewModelSetVoucher> list = JsonConvert.DeserializeObject<List<ViewModelSetVoucher>>(jsonList);

                IViewModelSetVoucherService service = ServiceFactory.getService<IViewModelSetVoucherService>();
                service.UpdateVoucherDisplay(list);
            }
            catch (Exception ex)
            {
                resultBase.SetCodeType(ResultCode.Exception, MsgType.Error, ex.Message);
            }

            return resultBase;
        }

        /// <summary>
        /// 获取某凭证下的所有form页面
        /// </summary>
        /// <param name="voucherCode">凭证编码</param>
        [HttpGet]
        public ResultBase GetVoucherTabs(string voucherCode)
        {
            ResultBase resultBase = new ResultBase();

            try
            {
                IViewModelSetVoucherTabService service = ServiceFactory.getService<IViewModelSetVoucherTabService>();
                // voucherCode is forwarded unchanged and selects whose form tabs the service
                // returns.
                resultBase.Data = service.GetVoucherTabs(voucherCode);
            }
            catch (Exception ex)
            {
                resultBase.SetCodeType(ResultCode.Exception, MsgType.Error, ex.Message);
            }

            return resultBase;
        }
    }
}
