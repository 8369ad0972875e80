/*
 * List page for logistics piece-wage settle vouchers. It loads the module scripts and re-enables
 * the audit and give-out functions after period carry-forward. It also offers Ajax endpoints for
 * the audit check and for batch give-out and batch cancel. The batch methods handle each ID on its
 * own and gather failure messages instead of stopping at the first error.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Configuration;
using Ufida.T.BAP.Web.Voucher.VoucherList;
using Ufida.T.BAP.Web.Base.Attribute;
using Ufida.T.DataImport.Support.WebComponents;
using Ufida.T.EAP.DataStruct.CPMetaInfo;
using Ufida.T.BAP.Web.Base;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.DataEntity;
using Ufida.T.EAP.DataStruct.CPMetaInfo.CPImpl;
using Ufida.T.EAP.DataStruct;
using Ufida.T.EAP.QueryExt.DTO;
using Ufida.T.EAP.Query.Interface;
using Ufida.T.EAP.Query.Service;
using Ufida.T.EAP.Query.Expr;
using Ufida.T.EAP.Query.Util;
using Ufida.T.EAP.Query.DataSource.Data;
using Ufida.T.EAP.Aop;
using Ufida.T.WL.Interface;
using Ufida.T.EAP.Query.DataSource;
using Ufida.T.WL.DTO;
using Ufida.T.BAP.Base.SearchPlan;
using Ufida.T.EAP.Framework.Context;
using Ufida.T.WL.UIP.Server.Dal;
using Ufida.T.EAP.Domains;
using Ufida.T.BAP.Base.QueryUtil;
using Ufida.T.EAP.Query.Reflection;
using Ufida.T.SM.AccountInfo.DTO;
using AjaxPro;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.BAP.Web.ImportExport.ImportHelper;
using Ufida.T.WL.UIP.Server.SearchPlan.Others;
using Ufida.T.EAP.Query.Template;
using Ufida.T.EAP.Query.Service.Impl;
using Ufida.T.SM.IAppSetting;
using Ufida.T.PBC.UIP;
using Ufida.T.EAP.Query;
using Ufida.T.EAP.Data.Query;
using Ufida.T.EAP.SystemObject;
using Ufida.T.BAP.Web.Util;
using Newtonsoft.Json.Linq;
using Ufida.T.SM.User.DTO;
using Ufida.T.EAP.Query.Net;
using Nigan.Core;
using NPOI.SS.Util;
using Ufida.T.EAP.Domains.ValueObject;

namespace Ufida.T.WL.UIP
{
    /// <summary>
    /// Binds this controller to its client-side list object.
    /// </summary>
    [ClientObject("Ufida.T.WL.Client.LogisticsPieceWageSettleVoucherListController")]
    public class LogisticsPieceWageSettleVoucherListController :
        VoucherListController<ILogisticsPieceWageSettleVoucher, LogisticsPieceWageSettleVoucherDTO>
    {
        #region 重载方法
        /// <summary>
        /// The shared WL resource script is added before the list page script.
        /// </summary>
        protected override void ImportJsFile()
        {
            base.ImportJsFile();
            this.AddJsFile("WL/JS/WL-resx.js");
            this.AddJsFile("WL/LogisticsPieceWageSettleVoucher/JS/LogisticsPieceWageSettleVoucherList.js");
        }

        /// <summary>
        /// Adds nothing to the base control setup.
        /// </summary>
        protected override void InitControl()
        {
            base.InitControl();
        }

        /// <summary>
        /// 期间结转
        /// </summary>
        public override void ProcessPeriodCarry()
        {
            // The base handles period carry-forward first; the four functions are then switched
            // back on, so whatever state the base left them in is overridden.
            base.ProcessPeriodCarry();
            this.UiFunction.SetFunction("Audit,Unaudit,GiveOut,UnGiveOut", FunctionState.Enabled);
        }

        [AjaxMethod]
        public string CheckAuditForAjax(string ID)
        {
            // The ID is passed as a string to the voucher service, and its text result goes
            // straight back to the client.
            return (ServiceFactory.getService() as ILogisticsPieceWageSettleVoucher).CheckAuditForAjax(ID);
        }
        #endregion

        /// <summary>
        /// 批量发放单据
        /// </summary>
        /// <param name="IDs"></param>
        /// <returns></returns>
        [AjaxMethod]
        public string BatchGiveOut(string IDs)
        {
            // An empty result means every voucher was given out; otherwise there is one message
            // line per failed voucher.
            string result = string.Empty;
            var service = ServiceFactory.getService() as ILogisticsPieceWageSettleVoucher;
            // IDs are comma-separated, with blanks and duplicates removed. For example, "5,7,,5"
            // gives 5 and 7, each processed once.
            var iDes = IDs.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList().Distinct().ToList();
            for (int i = 0; i < iDes.Count; i++)
            {
                // Parsing happens outside the try, so a non-numeric ID ends the whole call with an
                // exception. Vouchers before it in the list have already been processed.
                int id = int.Parse(iDes[i]);
                try
                {
                    service.GiveOut(id);
                }
                catch (Exception e)
                {
                    result += WLHelper.GetMessageByException(e) + "\r\n";
                }
            }
            return result;
        }

        /// <summary>
        /// 批量取消发放单据
        /// </summary>
        /// <param name="IDs"></param>
        /// <returns></returns>
        [AjaxMethod]
        public string BatchUnGiveOut(string IDs)
        {
            // Works the same way as BatchGiveOut, but calls UnGiveOut. An empty string means every
            // voucher was reverted.
            string result = string.Empty;
            var service = ServiceFactory.getService() as ILogisticsPieceWageSettleVoucher;
            var iDes = IDs.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList().Distinct().ToList();
            for (int i = 0; i < iDes.Count; i++)
            {
                // As above, a non-numeric ID throws here and is not collected into the result.
                int id = int.Parse(iDes[i]);
                try
                {
                    service.UnGiveOut(id);
                }
                catch (Exception e)
                {
                    result += WLHelper.GetMessageByException(e) + "\r\n";
                }
            }
            return result;
        }
    }
}
