using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Ufida.T.EAP.Voucher.WebComponent;

public partial class BaseInfo_InventoryBatchUpdate
{
    protected HtmlHead Head1;
    protected HtmlForm form1;
    protected WebVoucher WebVoucher1;
    protected Label lblTipTitle;
    protected Button SimpleSearchButton;
    protected Button CancelButton;
    protected Image Image2;

    protected override void FrameworkInitialize()
    {
        base.FrameworkInitialize();
        EnableEventValidation = false;
        InitializeCulture();

        Controls.Add(new LiteralControl("\r\n<!DOCTYPE html>\r\n<html>\r\n"));
        Controls.Add(BuildHead());
        Controls.Add(new LiteralControl("\r\n<body style=\"background-color: #f9f9f9; overflow: auto;\">\r\n    "));
        Controls.Add(BuildForm());

        ValidateRequestMode = ValidateRequestMode.Disabled;
    }

    private HtmlHead BuildHead()
    {
        Head1 = new HtmlHead("head");
        Head1.ID = "Head1";

        HtmlMeta meta = new HtmlMeta();
        meta.Attributes["charset"] = "utf-8";
        Head1.Controls.Add(meta);

        HtmlTitle title = new HtmlTitle();
        title.Text = "\r\n        " + Convert.ToString(GetGlobalResourceObject("AA", "AA_InventoryBatchUpdate_Title"));
        Head1.Controls.Add(title);

        Head1.Controls.Add(new LiteralControl("\r\n    <base target=\"_self\" />\r\n    "));

        HtmlLink link = new HtmlLink();
        link.Href = "../App_Themes/Ufida/common.css";
        link.Attributes["rel"] = "stylesheet";
        link.Attributes["type"] = "text/css";
        Head1.Controls.Add(link);

        return Head1;
    }

    private HtmlForm BuildForm()
    {
        form1 = new HtmlForm();
        form1.ID = "form1";

        form1.Controls.Add(new LiteralControl("\r\n    <div id=\"allElement\">\r\n        <div>\r\n            <div id=\"card\">\r\n                "));

        WebVoucher1 = new WebVoucher();
        WebVoucher1.ApplyStyleSheetSkin(this);
        WebVoucher1.ID = "WebVoucher1";
        WebVoucher1.ShowPopToolBar = false;
        WebVoucher1.LabelAlignment = WebVoucher.EnumAlignment.Right;
        WebVoucher1.ShowTable = false;
        WebVoucher1.ShowTitle = false;
        WebVoucher1.ShowFoot = false;
        WebVoucher1.ShowHead = true;
        form1.Controls.Add(WebVoucher1);

        lblTipTitle = new Label();
        lblTipTitle.ApplyStyleSheetSkin(this);
        lblTipTitle.ID = "lblTipTitle";
        lblTipTitle.ForeColor = System.Drawing.Color.FromArgb(193, 48, 3);
        form1.Controls.Add(lblTipTitle);

        form1.Controls.Add(new LiteralControl("\r\n            "));

        SimpleSearchButton = new Button();
        SimpleSearchButton.ApplyStyleSheetSkin(this);
        SimpleSearchButton.ID = "SimpleSearchButton";
        SimpleSearchButton.Attributes["Style"] = "margin-bottom: 10px; margin-left: 250px; margin-top:25px;";
        SimpleSearchButton.OnClientClick = "javascript:LoadingGIF();";
        SimpleSearchButton.Width = Unit.Pixel(50);
        SimpleSearchButton.CssClass = "btn_normal";
        form1.Controls.Add(SimpleSearchButton);

        form1.Controls.Add(new LiteralControl("\r\n            "));

        CancelButton = new Button();
        CancelButton.ApplyStyleSheetSkin(this);
        CancelButton.ID = "CancelButton";
        CancelButton.Attributes["Style"] = "margin-bottom: 10px; margin-left: 8px";
        CancelButton.OnClientClick = "javascript:return ClickCancel();";
        CancelButton.Width = Unit.Pixel(50);
        CancelButton.CssClass = "btn_normal";
        form1.Controls.Add(CancelButton);

        form1.Controls.Add(new LiteralControl("\r\n        </div>\r\n    </div>\r\n    <div id=\"divLoding\" style=\"text-align: left; width: 400px; height: 400px; background-color: Gray;\r\n        display: none;\">\r\n        "));

        Image2 = new Image();
        Image2.ApplyStyleSheetSkin(this);
        Image2.ID = "Image2";
        Image2.Attributes["Style"] = "margin: 130px 0 0 130px;";
        Image2.AlternateText = "Loading...";
        Image2.ImageUrl = "~/UA/image/loading_big.gif";
        form1.Controls.Add(Image2);

        form1.Controls.Add(new LiteralControl("\r\n    </div>\r\n    "));

        return form1;
    }
}
