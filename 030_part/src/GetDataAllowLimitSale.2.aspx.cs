/*
 * Sets up a page for copying 指定/授权 settings, with everything driven by the "type" query-string
 * value. Page_Load reads that value to pick the page title and to set the customer,
 * customer-class, inventory and dimension visibility fields to "block" or "none". For CorBand and
 * CustItemAccessDimension it also prefills TextAllowLimitSale from the priceAllow query value. Two
 * read-only properties map the same type value, one to a dimension key and one to a display name.
 * Page_Load uses the key to reset a checkbox and the name in titles, and each property reads
 * Request.QueryString again on every access.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Ufida.T.CodingRule.BusinessEntity;
using Ufida.T.CodingRule.UIPlugin;
using Ufida.T.CodingRule.UIProcess;
using Ufida.T.CodingRule.MetaData;
using Ufida.T.CodingRule.UIProcess.Web;
using Ufida.T.CodingRule.EntityBuilder;
using Ufida.T.SM.UIP;
using Ufida.T.SM.Login;
using Ufida.T.SM.Interface;


public partial class BaseInfo_PriceStrategy_GetDataAllowLimitSale : System.Web.UI.Page
{
    public Dictionary<string, string> dicParams = new Dictionary<string, string>();
    protected void Page_Load(object sender, EventArgs e)
    {
        // Without a type parameter no field or title is touched here, and dimensionValue then
        // returns the default, so only the checkbox check below runs.
        if (Request.QueryString["type"] != null)
        {
            if (Request.QueryString["type"] == "Customer")
            {
                Page.Title = "复制往来单位指定/授权";
                customerclassVisible = "none";
                customerVisible = "block";
                customerTxt = "设置往来单位";
                this.inventoryDiVisible = "none";
            }
            else if (Request.QueryString["type"] == "CustomerClass")
            {
                Page.Title = "复制往来单位分类指定/授权";
                customerclassVisible = "block";
                customerVisible = "none";
                customerTxt = "设置往来单位分类";
                this.inventoryDiVisible = "none";
            }
            else if (Request.QueryString["type"] == "Inventory")
            {
                Page.Title = "复制存货指定/授权";
                inventoryClassVisible = "none";
                this.customerclassVisible = "none";
                this.customerVisible = "none";
                inventoryDiVisible = "block";
                this.isCustomerInventoryDimension = "none";
            }
            else if (Request.QueryString["type"] == "CorBand")
            {
                this.isCustomerInventoryDimension = "block";
                this.inventoryDiVisible = "none";
                this.corbrandVisible = "";

                Page.Title = "复制" + this.OperationNameTemp + "品牌指定/授权";
                customerVisible = "block"; 
                // The chained assignment gives both the checkbox label and customerTxt the same
                // text, "往来单位".
                cbCustomer.Text = customerTxt = "往来单位";
                this.customerclassVisible = "none";
                this.corbrandVisible = "none";
                // The text box is put into multi-line mode only when priceAllow is present, and
                // then the raw query value is copied in; otherwise the box keeps its existing mode
                // and text.
                if (Request.QueryString["priceAllow"] != null)
                {
                    this.TextAllowLimitSale.TextMode = TextBoxMode.MultiLine;
                    this.TextAllowLimitSale.Text = Request.QueryString["priceAllow"];
                    this.AllowLimitSaleLabel.Text = "品牌指定/授权";
                }
            }
            else if (Request.QueryString["type"] == "CustItemAccessDimension")
            {
                Page.Title = "复制" + this.OperationNameTemp + "往来单位存货指定/授权";
                inventoryClassVisible = "none";
                this.customerclassVisible = "none";
                this.customerVisible = "none";
                inventoryDiVisible = "block";
                this.isCustomerInventoryDimension = "block";
                // Unlike CorBand, the text mode is left unchanged here, and the label is set
                // whether or not priceAllow is present.
                if (Request.QueryString["priceAllow"] != null)
                    this.TextAllowLimitSale.Text = Request.QueryString["priceAllow"];
                this.AllowLimitSaleLabel.Text = "往来单位存货指定/授权";
            }
            else
                Page.Title = "指定/授权";
        }
        // This check has no postback guard, so for CustItemAccessDimension the checkbox is cleared
        // on every request, including postbacks.
        if (dimensionValue == "CustItemAccess") {
            this.IsInventoryPartnerMulticode.Checked = false;
        }

    }

    /// <summary>
    /// 数值类型
    /// </summary>
    public string dimensionValue
    {
        // Comparisons are exact and case-sensitive, so type=Inventory gives "InventorySetPrint",
        // while type=inventory falls through to "指定/授权", the same value returned when the
        // parameter is absent.
        get
        {
            if (Request.QueryString["type"] != null)
            {
                if (Request.QueryString["type"] == "Customer")
                    return "CustomerSetPrint";
                else if (Request.QueryString["type"] == "CustomerClass")
                    return "CustomerClassSetPrint";
                else if (Request.QueryString["type"] == "InventoryClass")
                    return "InventoryClassSetPrint";
                else if (Request.QueryString["type"] == "Inventory")
                    return "InventorySetPrint";
                else if (Request.QueryString["type"] == "CorBand")
                    return "CorBand";
                else if (Request.QueryString["type"] == "DefaultPrice")
                    return "DefaultSetPrint";
                else if (Request.QueryString["type"] == "CustItemAccessDimension")
                    return "CustItemAccess";
                else if (Request.QueryString["type"] == "OutSourcedVendor")
                    return "OutSourcedVendor";
                else
                    return "指定/授权";
            }
            else
                return "指定/授权";
        }
    }

    #region 各指定使用的属性
    /// <summary>
    /// 设定的文字
    /// </summary>
    public string OperationNameTemp
    {
        // This covers the same type values as dimensionValue, but unknown or missing types give an
        // empty string, so a title built as "复制" + OperationNameTemp then starts with just "复制".
        get {
            if (Request.QueryString["type"] != null)
            {
                if (Request.QueryString["type"] == "Customer")
                    return "往来单位";
                else if (Request.QueryString["type"] == "CustomerClass")
                    return "往来单位分类";
                else if (Request.QueryString["type"] == "InventoryClass")
                    return "存货分类";
                else if (Request.QueryString["type"] == "Inventory")
                    return "存货";
                else if (Request.QueryString["type"] == "CorBand")
                    return "品牌";
                else if (Request.QueryString["type"] == "DefaultPrice")
                    return "默认消耗价";
                else if (Request.QueryString["type"] == "CustItemAccessDimension")
                    return "往来单位存货";
                else if (Request.QueryString["type"] == "OutSourcedVendor")
                    return "外协供应商";
                else
                    return "";
            }
            else 
                return "";
        }
    }
    #endregion
}
