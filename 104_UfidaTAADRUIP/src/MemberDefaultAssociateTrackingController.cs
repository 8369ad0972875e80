/*
 * Feeds the associated-tracking grid that lists vouchers linked to a member, built on the voucher
 * association base controller. GetGridData reads the relation position, source voucher ID and type
 * from the query string or the Ajax request data. It then asks the member service for related
 * rows, and for one voucher type it uses retail data downloaded by that service when the download
 * is enabled. The page scripts are added and Print is made unavailable. Two Ajax methods let the
 * client resolve a voucher code to its ID, name and module identifiers, and read the NewRetail
 * option.
 */
using Ufida.T.AA.DR.DTO;
using Ufida.T.AA.DR.Interface;
using Ufida.T.BAP.Web.Base;
using Ufida.T.BAP.Web.Base.Attribute;
using Ufida.T.BAP.Web.Base.AjaxAction;
using Ufida.T.BAP.Web.BaseInfo.HTMLInterface;
using Ufida.T.BAP.Web.Voucher.VoucherAssociate;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.EAP.SearchControl;
using Ufida.T.SCM.Base;
using Ufida.T.SM.VoucherSetting.DTO;
using Ufida.T.SM.VoucherSetting.Interface;
using AjaxPro;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace Ufida.T.AA.DR.UIP
{
    /// <summary>
    /// 业务支撑单-默认关联联查界面
    /// </summary>
    [ClientObject("Ufida.T.AA.DR.Client.MemberDefaultAssociateTrackingController")]
    public class MemberDefaultAssociateTrackingController : VoucherAssociateControllerBase
    {
        /// <summary>
        /// 获取表头GridData
        /// </summary>
        /// <returns></returns>
        protected override UFTable GetGridData()
        {
            IMember service = ServiceFactory.getService() as IMember;
            // The relation position comes from the query string first, then from the Ajax request
            // data, and defaults to 1 when neither has it; a non-numeric value makes int.Parse
            // throw.
            int relationPosition = -1;
            if (!string.IsNullOrEmpty(this.Request.QueryString["RelationPosition"]))
            {
                relationPosition = int.Parse(this.Request.QueryString["RelationPosition"]);
            }
            else if(this.AjaxActionContext.RequestData.ContainsKey("RelationPosition"))
            {
                relationPosition = int.Parse(this.AjaxActionContext.RequestData["RelationPosition"].ToString());
            }else
            {
                relationPosition = 1;
            }
            string vid = string.Empty;
            // The voucher ID and type follow the same query-string-then-request-data order but
            // have no default, so the request data must hold the key when the query string lacks
            // it.
            if (!string.IsNullOrEmpty(this.Request.QueryString["SourceVoucherID"]))
            {
                vid = this.Request.QueryString["SourceVoucherID"];
            }
            else
            {
                vid = this.AjaxActionContext.RequestData["SourceVoucherID"].ToString();
            }
            string vtype = string.Empty;
            if (!string.IsNullOrEmpty(this.Request.QueryString["SourceVoucherType"]))
            {
                vtype = this.Request.QueryString["SourceVoucherType"];
            }
            else
            {
                vtype = this.AjaxActionContext.RequestData["SourceVoucherType"].ToString();
            }
            // Only the voucher ID is required here; an empty type is passed on to the service.
            if (string.IsNullOrEmpty(vid))
            {
                throw new Exception("来源单据类型ID为空");
            }
            string selectedfields = this.SelectedFields;
            UFTable table = new UFTable();
            string _sourceVoucherId = string.Empty;
            // Only type AA1060_2 can take the download path; every other type goes straight to
            // FindByRelation.
            if (vtype == "AA1060_2")
            {
                //如果开启了U管家，从U管家下载会员对应的零售数据。
                _sourceVoucherId = service.GetUIDByMemberID(vid) ;
                int _childId = 0;
                // TryParse leaves 0 when the mapped ID is empty or not a number. So an ID of "abc"
                // or "0" falls back to FindByRelation, and so does any ID when the member service
                // reports the download as disabled.
                int.TryParse(_sourceVoucherId, out _childId);
                if (service.IsEnableUMember() && _childId > 0)
                {
                    try
                    {
                        table = service.DownLoadMemberRetail(_sourceVoucherId);
                    }
                    catch (BusinessException e1)
                    {
                        // A business error from the download becomes a plain Exception that
                        // carries its OperatingValue, or a default network-error message when that
                        // value is null.
                        string strErrorMes = "网络连接错误！";
                        if (e1.OperatingValue != null)
                        {
                            strErrorMes = e1.OperatingValue;
                        }
                        throw new Exception(strErrorMes);
                    }
                }
                else
                {
                    table = service.FindByRelation(vid, vtype, selectedfields, string.Empty, relationPosition);
                }
            }
            else
            {
                table = service.FindByRelation(vid, vtype, selectedfields, string.Empty, relationPosition);
            }
            return table;

        }

        /// <summary>
        /// 导入js文件
        /// </summary>
        protected override void ImportJsFile()
        {
            base.ImportJsFile();
            this.AddJsFile("BaseInfo/DR/Js/AADRTracking.js");
            this.AddJsFile("BaseInfo/DR/Js/AADR-resx.js");
        }

        /// <summary>
        /// 初始化按钮状态
        /// </summary>
        protected override void InitFunction()
        {
            base.InitFunction();
            // Print is switched off after the base class has set up the functions, so it stays
            // unavailable whatever the base enables.
            this.UiFunction.SetFunction("Print", FunctionState.Unavailable);
        }

        /// <summary>
        /// 通过单据编码获取单据ID
        /// </summary>
        /// <param name="voucherCode"></param>
        /// <returns></returns>
        [AjaxMethod]
        public Dictionary<string,object> GetVoucherID(string voucherCode)
        {
            Dictionary<string, object> paramMap = new Dictionary<string, object>();
            // One query unions six voucher tables by code and tags each match with a voucher name,
            // a system ID and a module ID.
            string sql = @" select id,voucher,SysId,MId 
                                from (
                                select id as ID,'零售单' as voucher,'RE' as SysId,'RE10' as MId from RE_Retail
                                where code='{0}'
                                union all 
                                select id as ID,'销货单' as voucher,'SA' as SysId,'SA04' as MId from SA_SaleDelivery
                                where code='{0}'
                                union all 
                                select id as ID,'销售发票' as voucher,'SA' as SysId,'SA05' as MId from SA_SaleInvoice
                                where code='{0}'
                                union all 
                                select id as ID,'会员储值单' as voucher,'ME' as SysId,'ME26' as MId from ME_MemberStorage
                                where code='{0}'
                                union all 
                                select id as ID,'积分转储值单' as voucher,'ME' as SysId,'ME28' as MId from ME_IntegralForStorage
                                where code='{0}'
                                union all
                                select id as ID,'积分兑换礼品' as voucher,'ME' as SysId,'ME25' as MId from ME_IntegralForGift
                                where code='{0}'
                                ) temp
                                 ";
            // Every {0} is replaced with the code after its single quotes are doubled, which keeps
            // a quote in the code inside the string literal. A null code searches for an empty
            // one.
            sql = sql.Replace("{0}", (voucherCode ?? string.Empty).Replace("'", "''"));
            UFDataTable ufdatatable = (ServiceFactory.getService() as IMember).search(sql);
            // The method returns null when the code is found in no table or in more than one. For
            // example, the same code in RE_Retail and SA_SaleDelivery gives two rows and therefore
            // null.
            if (ufdatatable.Count == 0 || ufdatatable.Count > 1)
            {
                return null;
            }
            UFDataRow ufrow = ufdatatable[0];
            // The map holds four string entries: ID, MId, voucher and SysId.
            if (ufrow.Count > 0)
            {
                paramMap.Add("ID", ufrow["ID"].ToString());
                paramMap.Add("MId", ufrow["MId"].ToString());
                paramMap.Add("voucher", ufrow["voucher"].ToString());
                paramMap.Add("SysId", ufrow["SysId"].ToString());
                return paramMap;
            }
            return null;
        }
        /// <summary>
        /// 是否启用新零售
        /// </summary>
        /// <returns></returns>
        [AjaxMethod]
        public bool IsEnableNewRetail()
        {
            // Reads the account-level NewRetail option under SM as a boolean.
            return SCMOption.GetBoolAccValue("SM", "NewRetail");
        }
    }
}
