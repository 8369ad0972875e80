/*
 * Shows a history-price lookup for outsourced expense voucher lines, filtered by partner,
 * inventory with unit, and process taken from the query string. Page_Load checks the login, sets
 * button texts and styles, and then calls InitPage. InitPage builds a SQL condition and a column
 * list, fetches rows through the voucher service, numbers them and binds the grid. SetFootValue
 * computes the highest, lowest, most-traded and average price from the same table, and hides those
 * figures and the grid rows from users without read permission. Column widths changed on the
 * client come back through the Ajax method and are stored under the same column-set key the grid
 * is built from.
 */
using System;
using System.Data;
using System.Web.UI;
using Ufida.T.EAP.UIP.Base;
using Ufida.T.BAP.Base;
using Ufida.T.BAP.Util;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.EAP.Aop;
using System.Collections.Generic;
using Ufida.T.EAP.DataStruct;
using Ufida.T.EAP.DataStruct.Context;
using Smart.Web.UI.WebControls;
using Ufida.T.SCM.Base;
using Ufida.T.OM.Interface;
using System.Web;
using Ufida.T.EAP.WebControls.Grid;
using Ufida.T.EAP.Privilege.Interface;

namespace Ufida.T.OM.UI
{
    [AjaxPro.AjaxNamespaceAttribute("PriceQuery")]
    public partial class PriceQuery : Page, System.Web.SessionState.IRequiresSessionState
    {
        /// <summary>
        /// Each access calls ServiceFactory.getService() again, and the `as` cast yields null if
        /// the returned service does not implement IOutSourceExpenseVoucher.
        /// </summary>
        private IOutSourceExpenseVoucher outSourceExpenseVoucher
        {
            get
            {
                return ServiceFactory.getService() as IOutSourceExpenseVoucher;
            }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Registers this class with AjaxPro so client script can call GridColumnResized.
                AjaxPro.Utility.RegisterTypeForAjax(typeof(PriceQuery));
                if (null == BusinessContext.Current.UserInfo ||
                  !BusinessContext.Current.UserInfo.IsLogin)
                {
                    // The empty catch below swallows this, so without a logged-in user the page
                    // renders with none of the texts, styles or data set.
                    throw new SessionException();
                }

                this.InitCulture();
                this.InitStyle();

                this.InitPage();
            }
            catch (SessionException)
            {
            }
        }

        private void InitStyle()
        {
            new Ufida.T.EAP.BasePage().RegCtlCss(this);
        }

        private void InitCulture()
        {
            this.btnCancel.Text = this.GetGlobalResourceObject("UA", "UA_Common_ClientTip_Cancel").ToString();
            this.btnOk.Text = this.GetGlobalResourceObject("UA", "UA_Common_ClientTip_OK").ToString();
            this.btnCancel.CssClass = "btn_normal";
            this.btnOk.CssClass = "btn_normal";

            this.Title = this.GetGlobalResourceObject("OM", "OM_PriceQuery_001").ToString();

            this.btnCancel.ToolTip = this.btnCancel.Text + "(Alt+C)";
            this.btnOk.ToolTip = this.btnOk.Text + "(Alt+O)";
        }
        private void InitPage()
        {
            //取到页面跳转过来的参数供，供下面的查询使用
            string strPartnerID = Request.QueryString["PartnerID"];// 供应商
            string strInvetoryID = Request.QueryString["InventoryID"];// 存货ID
            string strUnitId = Request.QueryString["UnitID"];// 单位ID
            string strProcessID = Request.QueryString["ProcessID"];//工序

            bool isuseProcessSubUnit = false;
            string isUseProcessSubUnitStr = (Request.QueryString["isUseProcessSubUnit"]);
            // bool.TryParse accepts "true" or "false" in any letter case. A missing or unparsable
            // value leaves the flag false.
            if (!bool.TryParse(isUseProcessSubUnitStr, out isuseProcessSubUnit))
            {
                if (bool.TrueString.Equals(isUseProcessSubUnitStr, StringComparison.OrdinalIgnoreCase)) //首字母不区分大小写比较是否是True       
                {
                    isuseProcessSubUnit = true;
                }
            }

            bool isMergeByTaxPrice = false; // 是否含税合并

            if (Request.QueryString["TaxType"] != null)
            {
                // Only the exact, case-sensitive value "withTax" switches the summary to
                // tax-inclusive prices; any other value keeps tax-exclusive merging.
                if (Request.QueryString["TaxType"] == "withTax")
                {
                    isMergeByTaxPrice = true;
                }
            }

            // Starting from an always-true predicate lets each filter be appended with a leading
            // "and" whether or not an earlier filter was added.
            string conditionSql = " 1=1 ";
            if (!string.IsNullOrEmpty(strInvetoryID))
            {
                // The unit filter is added only together with the inventory filter. A null UnitID
                // passes through EscapeSqlValue as null, and concatenation turns it into an empty
                // string, giving idunit=''.
                conditionSql = conditionSql + " and OutSourceExpenseVoucherDetailDTO.idinventory='" + EscapeSqlValue(strInvetoryID)
                               + "' and OutSourceExpenseVoucherDetailDTO.idunit='" + EscapeSqlValue(strUnitId) + "' ";
            }
            if (!string.IsNullOrEmpty(strPartnerID))
            {
                conditionSql = conditionSql + " and OutSourceExpenseVoucher.idpartner='" + EscapeSqlValue(strPartnerID) + "'";
            }
            if (!string.IsNullOrEmpty(strProcessID))
            {
                conditionSql = conditionSql + " and OutSourceExpenseVoucherDetailDTO.idProcess='" + EscapeSqlValue(strProcessID) + "'";
            }

            // Builds the grid columns from the user's saved column set under "OMHistoryPrice", the
            // key that GridColumnResized writes widths back to.
            ColumnSetHelp.SetGridColumns(this.GridDoc1, BusinessContext.Current.UserInfo.UserID, "OMHistoryPrice", "OMHistoryPrice", string.Empty, string.Empty, string.Empty);
            GridDoc1.OnColumnResize = "OnGridColumnResize";
            string selectColumn = ColumnSetHelp.GetSelectFieldsByColumnSet("OutSourceExpenseVoucherDetailDTO", "OMHistoryPrice", string.Empty);
            // The row ID is always appended to the user's selected fields.
            selectColumn += ",OutSourceExpenseVoucherDetailDTO.ID";
            string[] splitSelectColumn = selectColumn.Split(',');
            List<string> liSelectColumn = new List<string>();
            if (splitSelectColumn != null && splitSelectColumn.Length > 0)
            {
                for (int i = 0; i < splitSelectColumn.Length; i++)
                {
                    // Any field whose text contains "SequenceNumber" is dropped from the query
                    // because the row number is filled in locally below.
                    if (!splitSelectColumn[i].Contains("SequenceNumber"))
                    {
                        liSelectColumn.Add(splitSelectColumn[i]);
                    }
                }
            }
            selectColumn = string.Join(",", liSelectColumn);

            DataTable dt = this.outSourceExpenseVoucher.FindHistoryPrice(conditionSql, selectColumn, isMergeByTaxPrice, isuseProcessSubUnit).DataTable;
            if (!dt.Columns.Contains("SequenceNumber"))
            {
                dt.Columns.Add("SequenceNumber");
            }

            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Numbers rows from 1 in the order the service returned them, so three rows
                    // get 1, 2 and 3.
                    dt.Rows[i]["SequenceNumber"] = i + 1;
                }
            }
            this.GridDoc1.DataSource = dt;
            this.GridDoc1.DataBind();
            // Runs after DataBind so that it can rebind the grid with an empty copy when the user
            // lacks permission.
            this.SetFootValue(dt, isMergeByTaxPrice);
        }

        private static string EscapeSqlValue(string value)
        {
            // Doubles each single quote so the value stays within the quoted literal, turning
            // O'Brien into O''Brien.
            return value == null ? null : value.Replace("'", "''");
        }

        private void SetFootValue(DataTable data, bool isMergeByTaxPrice)
        {
            decimal? highestPrice = 0;
            decimal? lowestPrice = 0;
            decimal? avgPrice = 0;
            decimal? MostPrice = 0;
            int mostPriceTraceNumber = 0;

            // The summary column follows the merge mode, OrigTaxPrice when merging by
            // tax-inclusive price, otherwise OrigDiscountPrice.
            string columnName = "OrigDiscountPrice"; //含税合并为含税单价 OrigTaxPrice,不含税合并为原币无税单价 OrigDiscountPrice 

            if (isMergeByTaxPrice)
            {
                columnName = "OrigTaxPrice";
            }

            decimal? sumprice = 0;
            int rowCount = 0;

            if (data.Rows.Count > 0)
            {
                // The first row seeds the highest and lowest values, so a comparison against the
                // initial 0 cannot distort them. With no rows, every figure stays 0.
                highestPrice = data.Rows[0][columnName] as decimal?;
                lowestPrice = data.Rows[0][columnName] as decimal?;
                avgPrice = data.Rows[0][columnName] as decimal?;
                MostPrice = data.Rows[0][columnName] as decimal?;
            }

            foreach (DataRow dr in data.Rows)
            {
                decimal? orgPrice = new decimal?(0);

                if (dr[columnName] == DBNull.Value)
                {
                    orgPrice = new decimal?(0);
                }

                orgPrice = dr[columnName] as decimal?;
                // A null or DBNull price counts as 0 in the maximum, the minimum and the sum.
                orgPrice = orgPrice ?? 0;


                //获取最高价
                if (orgPrice > highestPrice)
                {
                    highestPrice = orgPrice;
                }

                //获取最低价
                if (orgPrice < lowestPrice)
                {
                    lowestPrice = orgPrice;
                }

                //获取交易最多单价(交易次数最多的单价)
                int traceNum = 0;
                if (dr["Tracenumber"] != DBNull.Value)
                {
                    traceNum = int.Parse(dr["Tracenumber"].ToString());
                }
                // With >=, a later row wins a tie on trade count. For rows priced 10 (trace 3), 12
                // (trace 5) and 11 (trace 5), the most-traded price is 11.
                if (traceNum >= mostPriceTraceNumber)
                {
                    mostPriceTraceNumber = traceNum;
                    MostPrice = orgPrice;
                }

                sumprice = sumprice + orgPrice;

                rowCount = rowCount + 1;
            }


            if (rowCount != 0)
            {
                // The average is taken over all rows, including those counted as 0. Prices 10, 12
                // and 11 give 33 / 3 = 11.
                avgPrice = SCMFormat.FormatPrice(sumprice / rowCount);
            }



            this.lblHighestPrice.Text = SCMFormat.FormatPrice(highestPrice).ToString();
            this.lblLowestPrice.Text = SCMFormat.FormatPrice(lowestPrice).ToString();
            this.lblMostPrice.Text = SCMFormat.FormatPrice(MostPrice).ToString();
            // avgPrice is already formatted above, so it is not passed through FormatPrice again
            // here.
            this.lblAvgPrice.Text = avgPrice.ToString();

            this.hdnIsMergeByTaxPrice.Value = isMergeByTaxPrice.ToString();
            if (isMergeByTaxPrice)
            {
                this.TipMessage.Text = this.GetGlobalResourceObject("PU", "HistoryPriceTipTax").ToString();
            }
            else
            {
                this.TipMessage.Text = this.GetGlobalResourceObject("PU", "HistoryPriceTipNoTax").ToString(); 
            }

            UserInfo userInfo = SessionStateManager.GetSession<UserInfo>("UserInfo");
            string userId = userInfo.UserID.ToString();
            IHoldFunctionAuthService queryService = ServiceFactory.getService() as IHoldFunctionAuthService;
            // The read right on function code "AA4001" is stored as "True" or "False" in a hidden
            // field that client script can read.
            this.hdnCanLookPrice.Value = queryService.IsHasAuth(userId, "AA4001", "Read").ToString();

            if (!string.Equals(this.hdnCanLookPrice.Value, bool.TrueString, StringComparison.OrdinalIgnoreCase))
            {
                this.lblHighestPrice.Text = string.Empty;
                this.lblLowestPrice.Text = string.Empty;
                this.lblMostPrice.Text = string.Empty;
                this.lblAvgPrice.Text = string.Empty;

                // Clone copies only the table's columns, so the grid keeps its layout but shows no
                // rows.
                this.GridDoc1.DataSource = data.Clone();
                this.GridDoc1.DataBind();
            }
        }

        /// <summary>
        /// Called from client script after a column resize and saves the new width for the current
        /// user, so it is applied the next time SetGridColumns builds the grid.
        /// </summary>
        [AjaxPro.AjaxMethod()]
        public void GridColumnResized(string gridName, string strColName, int strColWidth)
        {
            ColumnSetHelp.ChangeGridColumnWidth(BusinessContext.Current.UserInfo.UserID, "OMHistoryPrice", strColName, strColWidth);
        }
    }
}
