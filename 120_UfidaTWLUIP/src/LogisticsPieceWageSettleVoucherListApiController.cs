/*
 * Declares the list API controller for logistics piece-wage settle vouchers. It adds no members,
 * so all of its behaviour comes from the base list API controller, typed to the voucher service
 * interface and its DTO.
 */
using AjaxPro;
using System.Web;
using Ufida.T.BAP.Web.Base.Attribute;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.WL.UIP;
using Ufida.T.WL.DTO;
using Ufida.T.WL.Interface;
using Ufida.T.BAP.Web.Base;
using System.Web.Configuration;
using Ufida.T.EAP.Cache.Interface;
using Ufida.T.BAP.Web.Widgets.Button;
using Ufida.T.PBC.UIP;
using Ufida.T.SM.FunctionEnableSetting.Interface;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.DataEntity;
using Ufida.T.EAP.QueryExt.DTO;
using Ufida.T.EAP.Query.Service;
using Ufida.T.EAP.DataStruct.CPMetaInfo.CPImpl;
using Ufida.T.EAP.Query.DataSource.Data;
using Ufida.T.EAP.DataStruct;
using Ufida.T.EAP.DataStruct.CPMetaInfo;
using Ufida.T.EAP.Query.Interface;
using Ufida.T.BAP.Base.SearchPlan;
using Newtonsoft.Json;
using Ufida.T.UIP.Util;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.DTS.Interface;
using Ufida.T.EAP.DTS.DTO;
using Ufida.T.EAP.Voucher.WebComponent.Voucher;
using Ufida.T.EAP.Data.Query;
using Ufida.T.SM.AccountInfo.DTO;
using Ufida.T.EAP.SystemObject;
using Ufida.T.BAP.Web.Widgets.SuperGrid;
using Ufida.T.EAP.Feature;
using Ufida.T.BAP.Web.Query.Parameter;
using Ufida.T.EAP.DataStruct.Persist;
using Ufida.T.SM.AuditingProcess.Interface;
using Ufida.T.BAP.Web.Voucher.VoucherList;
using Ufida.T.WL.UIP.Server.Dal;
using Ufida.T.EAP.Query.Util;
using Ufida.T.WL.DAL.DAO;
using Ufida.T.EAP.Query.Expr;
using Ufida.T.EAP.Query.Data;
using Ufida.T.EAP.Query;
using Ufida.T.EAP.Query.Util.Attribute;

namespace Ufida.T.WL.UIP
{
    /// <summary>
    /// The generic arguments are the only thing this class supplies: they fix which service
    /// interface and DTO type the inherited list API works with.
    /// </summary>
    public class LogisticsPieceWageSettleVoucherListApiController : PBCVoucherListApiControllerBase<ILogisticsPieceWageSettleVoucher, LogisticsPieceWageSettleVoucherDTO>
    {
    }
}
