/*
 * Turns query-string flags into the display strings "block" or "none" on page fields, so the page
 * can show or hide its sale-unit, purchase-unit, new-inventory and process sections. The
 * retail-unit section is always set to "none".
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Ufida.T.Obmevex.MessageService;
using BizId;
using System.Web.Script.Serialization;
using Ufida.T.CodingRule;
using AjaxPro;
using Ufida.T.SM.Login;
using Ufida.T.CodingRule.BusinessEntity;

using Ufida.T.DefaultValue.BusinessEntity;
using Ufida.T.DefaultValue.UAPRefModel;
using Ufida.T.DocOp;
using Ufida.T.A_Query.Controller;
using Ufida.T.EnterpriseService;

using Ufida.T.SM.UIP;

using SelsaRo.UBF.Business;
using SelsaRo.UBF.Exceptions;
using SelsaRo.UBF.UI;
using SelsaRo.UBF.UI.WebControls;
using SelsaRo.UBF.UI.WebControls.ClientProxy;
using SelsaRo.UBF.UI.WebControls.EventProxy;
using SelsaRo.UBF.UI.ControlModel;
using Ufida.T.EAP.MDF.Core;
using SelsaRo.UBF.PL;
using SelsaRo.UBF.PL.Engine.SimpleFramework;
using Ufida.T.SM.Utility;
using SelsaRo.UBF.Util.ErrorManager;
using Ufida.T.SM.Interface;
using Ufida.T.UIP;
using SelsaRo.UBF.View;

using Ufida.T.A_Query.Controller;



using Ufida.T.EAP.WebControls;
using Ufida.T.A_Query.BuzBusiness;

public partial class BaseInfo_PriceStrategy_GetData : BasePage
{
    #region   内部变量
    #endregion
    #region   事件处理

    protected void Page_Load(object sender, EventArgs e)
    {
        // Skipped on postback, so these values are set once from the URL and are not recomputed on
        // later requests.
        if (!IsPostBack)
        {              
            // The comparison is exact and case-sensitive. Only "true" gives "block"; "True", "1"
            // or a missing parameter (null) gives "none".
            if (Request.QueryString["unit"] == "true")
                unitSaleVisible.Value = "block";
            else
                unitSaleVisible.Value = "none";
            if (Request.QueryString["unit2"] == "true")
                unitPurchaseVisible.Value = "block";
            else
                unitPurchaseVisible.Value = "none";
            //零售价格本页不显示单位取价页面
            unitRetailVisible.Value = "none";
            if (Request.QueryString["inventoryNew"] == "true")
                inventoryNew.Value = "block";
            else
                inventoryNew.Value = "none";
            // As with the other flags, a missing process parameter hides the section by default.
            if (Request.QueryString["process"] == "true")
                processVisible.Value = "block";
            else
                processVisible.Value = "none";
        }
    }

    #endregion
}
