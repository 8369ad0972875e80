/*
 * Shows a table of promotion prices for the user to confirm, in a grid with Yes and No buttons. On
 * load it first stops the browser from caching the page and sets localized button and title text.
 * It then reads the column-set name and menu code from the query string and applies the user's
 * saved column layout and sort. Finally it binds a DataTable kept in session under a key that
 * includes the user ID. The session must already hold a UserInfo entry, because its fields are
 * read directly.
 */
using Smart.Web.UI.WebControls;
using System;
using System.Data;
using System.Web.SessionState;
using Ufida.T.BAP.Util;
using Ufida.T.EAP.UIP.Base;
using Ufida.T.EAP.Utils;
using Ufida.T.SM.UIP.Base;
/// <summary>
/// ************************************************************
/// 文件名称: UA/CommonPage/ConfirmPromotionPrice.aspx.cs

/// 功能说明: 确认促销价格

/// Version 1.0.0
/// ************************************************************
/// </summary>
public partial class UA_CommonPage_ConfirmPromotionPrice : System.Web.UI.Page
{
    #region 属性
    /// <summary>
    /// 列设置名称
    /// </summary>
    public string ColumnSetName = "ConfirmPromotionalPrice";
    /// <summary>
    /// 业务对象编码
    /// </summary>
    public string BusinessCode = string.Empty;
    #endregion
    #region 方法

    #region 事件处理

    /// <summary>
    /// 页面加载事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, System.EventArgs e)
    {
        new Ufida.T.SM.UIP.Base.BasePage().RegCtlCss(this);
        SetShowModalDialogArr();
        SetLocalResourceObject();
        // Appending string.Empty turns a missing query parameter (null) into an empty string, so
        // later calls never get null.
        this.ColumnSetName = this.Request.QueryString["ColumnSetName"] + string.Empty;
        this.BusinessCode = this.Request.QueryString["MenuCode"] + string.Empty;

        var userInfo = SessionStateManager.GetSession<Ufida.T.EAP.DataStruct.Context.UserInfo>("UserInfo");
        string userId = userInfo.UserID.ToString();
        string userName = userInfo.UserName.ToString();
        // The saved sort clause is fetched here but applied only later, to the table's
        // DefaultView.
        string sortClause = ColumnSetHelp.GetSortClauseFromColumnSet(userName, ColumnSetName);
        ColumnSetHelp.SetGridColumns(MelverelGrid, userInfo.UserName, ColumnSetName, ColumnSetName, string.Empty, string.Empty, BusinessCode);
        // The table is read from the per-user session slot keyed by the user ID; a missing or
        // non-table entry leaves it null and nothing is bound.
        DataTable dataTable = Ufida.T.EAP.DataStruct.Context.TPContext.Current.Session["ConfirmPromotionPriceTable_" + userId] as DataTable;
        if (dataTable == null)
        {
            return;
        }
        if (dataTable.Rows.Count > 0)
        {
            //有促销批次备注时显示隐藏的备注列
            SmartGridColumn gridColumnPromotionBatchMemo = this.MelverelGrid.Columns.FromColumnName("PromotionBatchMemo");
            // The memo column may have been placed among the frozen columns instead of the regular
            // ones, so both collections are searched.
            if (gridColumnPromotionBatchMemo == null)
            {
                gridColumnPromotionBatchMemo = MelverelGrid.FrozenColumns.FromColumnName("PromotionBatchMemo");
            }
            // Rows are scanned only when the column exists and is hidden. The first non-empty memo
            // shows it and ends the scan. For example, memos DBNull, "" and "A" show the column at
            // the third row.
            if (gridColumnPromotionBatchMemo != null && gridColumnPromotionBatchMemo.Visible == false)
            {
                foreach (DataRow row in dataTable.Rows)
                {
                    if (row["PromotionBatchMemo"] != DBNull.Value && row["PromotionBatchMemo"] != null
                        && !string.IsNullOrEmpty(row["PromotionBatchMemo"].ToString()))
                    {
                        gridColumnPromotionBatchMemo.Visible = true;
                        break;
                    }
                }
            }
        }
        // A DataTable binds through its DefaultView, so this sort order is what the grid shows.
        dataTable.DefaultView.Sort = sortClause;
        this.MelverelGrid.DataSource = dataTable;
        this.MelverelGrid.DataBind();
        this.MelverelGrid.AllowPaging = false;
    }
    #endregion
    #region 内部方法
    /// <summary>
    /// 设置显示模式窗体
    /// </summary>
    private void SetShowModalDialogArr()
    {
        // Dating the expiry in the past and setting no-store make each open fetch a fresh copy
        // that reflects the current session table.
        Response.Buffer = true;
        Response.ExpiresAbsolute = System.DateTime.Now.AddDays(-1);
        Response.Cache.SetExpires(System.DateTime.Now.AddDays(-1));
        Response.Expires = 0;
        Response.CacheControl = "no-cache";
        Response.Cache.SetNoStore();
    }

    /// <summary>
    /// 设置控件文本值
    /// </summary>
    private void SetLocalResourceObject()
    {
        // The button's resource key is its own control ID.
        this.btnColumnSet.Text = GetGlobalResourceObject("UA", this.btnColumnSet.ID).ToString();
        this.btnColumnSet.CssClass = "btn_normal";

        this.btnYes.Text = GetGlobalResourceObject("UA", "UA_Common_ClientTip_Yes").ToString();
        this.btnYes.CssClass = "btn_normal";
        this.btnNo.Text = GetGlobalResourceObject("UA", "UA_Common_ClientTip_No").ToString();
        this.btnNo.CssClass = "btn_normal";
        this.lblTitle.Text = GetGlobalResourceObject("UA", "UA_ConfirmPromotionPrice_Title").ToString();
    }

    #endregion
    #endregion
}
