/*
 * Hosts a WebVoucher bound to the inventory voucher type with bill code "1001" and checks its
 * first data row before saving. Page_Load attaches the voucher's event handlers on every request,
 * but Init runs only on the first load. The popup and query handlers switch the voucher between
 * Add and Edit modes. SaveAdd_Click reads region "A1001" and stops at the first required column
 * found empty, showing that column's message.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Ufida.T.Core;
using Ufida.T.SM.Base;
using Ufida.T.EAP.Voucher.WebController;
using Ufida.T.EAP.Voucher.WebComponent;
using Ufida.T.EAP.Core;
using Ufida.T.EAP.Core.Print;

using Ufida.T.AA.Interface;
using Ufida.T.AA.DTO;
using Ufida.T.SM.Interface.Para;
using Ufida.T.SM.DTO;
using Ufida.T.BAP.Base.Enum;

public partial class BaseInfo_InventoryBatchUpdate : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        PageID = AllCodeResource.InventoryBatchUpdate;

        // Handlers are attached on every request, including postbacks, because subscriptions are
        // not kept between requests; without this, postback events would not reach them.
        WebVoucher1.AfterPopSelectedData += new WebVoucherEventHandle(WebVoucher1_AfterPopSelectedData);
        WebVoucher1.BeforeShowPop += new WebVoucherEventHandle(WebVoucher1_BeforeShowPop);
        WebVoucher1.AfterQuery += new WebVoucherEventHandle(WebVoucher1_AfterQuery);

        if (!IsPostBack)
        {
            Init();
        }
    }

    private void Init()
    {
        lblTipTitle.Text = this.GetGlobalResourceObject("AA", "AA_MergeSource").ToString();
        SimpleSearchButton.Text = this.GetGlobalResourceObject("AA", "AA_Update").ToString();
        CancelButton.Text = this.GetGlobalResourceObject("AA", "AA_Cancel").ToString();

        WebVoucher1.QueryParams.VoucherTypeCode = VoucherTypeEnumType.Inventory;
        WebVoucher1.QueryParams.BillCode = "1001";
        WebVoucher1.Refresh();

        // This overwrites the "AA_Update" text set above, so the button shows the "Save" resource.
        this.SimpleSearchButton.Text = this.GetGlobalResourceObject("BasePage", "Save").ToString();
    }

    #region VoucherWeb事件

    private void WebVoucher1_AfterPopSelectedData(object sender, WebVoucherEventArgs e)
    {
        WebVoucher1.EditType = Ufida.T.EAP.Voucher.WebComponent.WebVoucher.EnumEditType.Edit;
    }

    private void WebVoucher1_BeforeShowPop(object sender, WebVoucherEventArgs e)
    {
        WebVoucherType wvType = (WebVoucherType)e.CustomInfo;

        // Before a popup opens, editing is switched off and the voucher goes into Add mode;
        // AfterPopSelectedData later sets Edit again.
        WebVoucher1.AllowEdit = new Ufida.T.EAP.Core.WfcBool(false);
        WebVoucher1.EditType = WebVoucher.EnumEditType.Add;
    }

    private void WebVoucher1_AfterQuery(object sender, WebVoucherEventArgs e)
    {
        ActionResult ar = (ActionResult)e.CustomInfo;
        WebVoucher1.AllowAdd = new Ufida.T.EAP.Core.WfcBool(true);

        WebVoucher1.EditType = Ufida.T.EAP.Voucher.WebComponent.WebVoucher.EnumEditType.Edit;
    }

    #endregion

    protected void SaveAdd_Click(object sender, EventArgs e)
    {
        List<string[]> list1 = WebVoucher1.GetRegionData("A1001");
        if (list1 == null || list1.Count == 0)
        {
            MessageShow("未录入要批量处理的内容!");
            return;
        }

        // Only the first row is checked, and it must have at least 24 entries or the index 23
        // check throws.
        if (list1[0][5] == "")
        {
            MessageShow("请先选择存货编码!");
            return;
        }

        if(list1[0][8] == "")
        {
            MessageShow("请先选择供应部门!");
            return;
        }

        if (list1[0][9] == "")
        {
            MessageShow("请先选择客户部门!");
            return;
        }

        if (list1[0][10] == "")
        {
            MessageShow("请先选择供方!");
            return;
        }

        if (list1[0][23] == "")
        {
            MessageShow("请先选择提货方!");
            return;
        }

        // Reached only when all five columns are non-empty; it shows the details text and saves
        // nothing itself.
        MessageShow(WebVoucher1.details.ToString());
        return;
    }
}
