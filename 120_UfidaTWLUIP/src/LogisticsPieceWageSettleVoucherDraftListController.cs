/*
 * Draft-list controller for logistics piece-wage settle vouchers. It only overrides FindPage, and
 * that override hands the request to the base draft list unchanged.
 */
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
using Ufida.T.WL.UIP.Server.Dal;
using Ufida.T.EAP.Domains;
using Ufida.T.BAP.Base.QueryUtil;
using Ufida.T.EAP.Query.Reflection;
using Ufida.T.SM.AccountInfo.DTO;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.EAP.Framework.Context;
using Ufida.T.BAP.Web.ImportExport.ImportHelper;
using Ufida.T.SM.IAppSetting;
using Ufida.T.EAP.SystemObject;
using Ufida.T.EAP.Query.Template;
using Ufida.T.EAP.Query.Service.Impl;
using Ufida.T.EAP.Query;
using Ufida.T.EAP.Data.Query;
using Ufida.T.BAP.Web.Util;
using Newtonsoft.Json.Linq;
using Ufida.T.SM.User.DTO;
using Ufida.T.EAP.Query.Net;
using Nigan.Core;
using Ufida.T.WL.UIP.Server.SearchPlan.Others;
using NPOI.SS.Util;
using Ufida.T.PBC.UIP;

namespace Ufida.T.WL.UIP
{
    /// <summary>
    /// Holds no state of its own; all list behaviour comes from VoucherDraftListController.
    /// </summary>
    public class LogisticsPieceWageSettleVoucherDraftListController : VoucherDraftListController
    {
        /// <summary>
        /// The selected fields and OQL where-text pass through untouched, so the page contents are
        /// exactly what the base query returns.
        /// </summary>
        public override UFTable FindPage(string selectedFields, string whereOql)
        {
            return base.FindPage(selectedFields, whereOql);
        }
    }
}
