/*
 * Declares the search controller for logistics piece-wage settle vouchers and a search-plan
 * extender. Neither adds members, so both behave exactly like their base classes.
 */
using Ufida.T.BAP.Web.Voucher.VoucherSearch;
using Ufida.T.BAP.Web.Base.Attribute;
using Ufida.T.BAP.Web.Base.QueryParam;
using Ufida.T.BAP.Web.Widgets.Base;
using Ufida.T.BAP.Web.Widgets.LabelControl;
using Ufida.T.EAP.QueryExt.DTO;
using Ufida.T.EAP.DataStruct;
using Ufida.T.EAP.Aop;
using Ufida.T.BAP.Base.SearchPlan;
using Ufida.T.BAP.Base.QueryUtil;
using Ufida.T.BAP.Web.Base.Query;
using AjaxPro;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.DataEntity;
using Ufida.T.EAP.DataStruct.CPMetaInfo.CPImpl;
using Ufida.T.UIP.Util;
using Ufida.T.EAP.Core;
using Ufida.T.EAP.DataStruct.CPMetaInfo;
using Ufida.T.BAP.Web.Voucher.VoucherMaintain;
using Ufida.T.EAP.Domains;
namespace Ufida.T.WL.UIP
{
    /// <summary>
    /// Only the client object name is specific here.
    /// </summary>
    [ClientObject("Ufida.T.WL.Client.LogisticsPieceWageSettleVoucherSearchController")]
    public class LogisticsPieceWageSettleVoucherSearchController : VoucherSearchController
    {
    }

    /// <summary>
    /// Inherits every search-plan hook from SearchPlanExtenderBase unchanged.
    /// </summary>
    public class LogisticsPieceWageSettleVoucherSearchControllerExtension : SearchPlanExtenderBase
    {
    }
}
