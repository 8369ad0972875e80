/*
 * Shows a purchase price history popup: it reads partner, marketing organization, inventory and
 * unit IDs from the query string and builds an OQL filter. A purchase option picks whether history
 * comes from purchase arrivals or purchase invoices. It binds the matching rows to GridDoc1 and
 * fills labels for the highest, lowest, most-used and average price. If the user lacks read
 * authorization on "AA4001", the grid is rebound empty and the labels are cleared. The order
 * inside InitPage matters: grid columns are set, then the filter is built, then data is bound, and
 * only then are the footer values computed.
 */
using Smart.Web.UI.WebControls;
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Ufida.T.BAP.Base.Util;
using Ufida.T.BAP.Util; // SessionStateManager
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.EAP.Privilege.Interface;
using Ufida.T.PU.Interface;
using Ufida.T.SCM.Base;
using Ufida.T.UIP.Privilege;

namespace Ufida.T.PU.UI
{
    public partial class PUPriceQuery : System.Web.UI.Page
    {
        /// <summary>
        /// 价格简报-取历史成交价格内部服务
        /// </summary>
        private IPurchaseArrival purchaseArrivalService
        {
            // The `as` cast gives null if the returned service does not implement
            // IPurchaseArrival, so FindHistoryPrice would then throw a NullReferenceException.
            get { return ServiceFactory.getService() as IPurchaseArrival; }
        }

        /// <summary>
        /// 价格简报-取历史成交价格内部服务
        /// </summary>
        private IPurchaseInvoice purchaseInvoiceService
        {
            get { return ServiceFactory.getService() as IPurchaseInvoice; }
        }

        /// <summary>
        /// Reports whether accrual is done by purchase bill. InitPage reads it once to choose
        /// between the arrival and invoice data sources.
        /// </summary>
        private IPurchaseOption purchaseOptionService
        {
            get { return ServiceFactory.getService() as IPurchaseOption; }
        }

        /// <summary>
        /// 页面加载方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // When no user is logged in, the SessionException thrown here is caught below and
                // swallowed. None of the init methods run, so the page renders with default
                // control text and no grid data.
                if (!Ufida.T.EAP.DataStruct.Context.TPContext.Current.User.IsLogin)
                {
                    throw new Ufida.T.EAP.ErrorInfo.SessionException();
                }

                // InitCulture, InitStyle and InitPage all run on every load, including postbacks,
                // so the grid is requeried and rebound each time.
                InitCulture();
                InitStyle();
                InitPage();

            }
            catch (Ufida.T.EAP.ErrorInfo.SessionException)
            {
            }
        }

        /// <summary>
        /// 初始化页面样式
        /// </summary>
        private void InitStyle()
        {
            new Ufida.T.EAP.BasePage().RegCtlCss(this);
        }

        private void InitCulture()
        {
            // GetGlobalResourceObject returns null for a missing key, so ToString would throw
            // here.
            btnCancel.Text = this.GetGlobalResourceObject("UA", "UA_Common_ClientTip_Cancel").ToString();
            btnOk.Text = this.GetGlobalResourceObject("UA", "UA_Common_ClientTip_OK").ToString();

            btnCancel.CssClass = "btn_normal";
            btnOk.CssClass = "btn_normal";

            this.Title = (this.GetGlobalResourceObject("PU", "PriceQuery")).ToString();

            // The Alt+C and Alt+O shortcut hints are appended to the localized captions. If the
            // captions change, the tooltips follow.
            btnCancel.ToolTip = btnCancel.Text + "(Alt+C)";
            btnOk.ToolTip = btnOk.Text + "(Alt+O)";
        }

        private void InitPage()
        {
            string partnerID = Request.QueryString["PartnerID"];
            string MarketingOrganID = Request.QueryString["MarketingOrganID"];
            string inventoryID = Request.QueryString["InventoryID"];
            string unitID = Request.QueryString["UnitID"];

            // Each single quote is doubled so the value stays inside the quoted literals of the
            // OQL string built below. A missing parameter stays null and concatenates as an empty
            // string.
            if (partnerID != null)
            {
                partnerID = partnerID.Replace("'", "''");
            }

            if (MarketingOrganID != null)
            {
                MarketingOrganID = MarketingOrganID.Replace("'", "''");
            }

            if (inventoryID != null)
            {
                inventoryID = inventoryID.Replace("'", "''");
            }

            if (unitID != null)
            {
                unitID = unitID.Replace("'", "''");
            }

            string oql = string.Empty;

            bool isAccrualByPurchaseBill = purchaseOptionService.IsAccrualByPurchaseBill();

            bool isMergeByTaxPrice = false; // 采购买票合并-含税单价

            // Only the exact, case-sensitive value "withTax" selects tax-inclusive prices. A
            // missing or any other value keeps tax-exclusive prices.
            if (Request.QueryString["TaxType"] != null && Request.QueryString["TaxType"] == "withTax")
            {
                isMergeByTaxPrice = true;
            }

            DataTable priceTable = new DataTable();

            if (!isAccrualByPurchaseBill)
            {
                // When no partner is given, history covers all partners for the inventory and
                // unit. Otherwise idpartner is prepended to the filter.
                if (string.IsNullOrEmpty(partnerID))
                {
                    oql = @" PurchaseArrivalDetailDTO.idinventory='" + inventoryID + "' and PurchaseArrivalDetailDTO.idunit='" + unitID + "' ";
                }
                else
                {
                    oql = @" PurchaseArrival.idpartner='" + partnerID + "' and PurchaseArrivalDetailDTO.idinventory='" + inventoryID + "' and PurchaseArrivalDetailDTO.idunit='" + unitID + "' ";
                }

                // Grid columns are configured before DataBind, so the bound table is shown with
                // the "PuHistoryprice" column layout.
                ColumnSetHelp.SetGridColumns(this.GridDoc1, PrivilegeManager.CurrentUserID, "PuHistoryprice", "PuHistoryprice", string.Empty, string.Empty, string.Empty);

                // Passing false makes the helper use PurchaseArrival field names, matching the
                // arrival detail filter built above.
                oql = SetMarketingOrganIDWhereSql(oql, MarketingOrganID, false);

                priceTable = this.purchaseArrivalService.FindHistoryPrice(oql, isMergeByTaxPrice).DataTable;

                this.GridDoc1.DataSource = priceTable;
                this.GridDoc1.DataBind();
            }
            else
            {
                if (string.IsNullOrEmpty(partnerID))
                {
                    oql = @" PurchaseInvoiceDetailDTO.idinventory='" + inventoryID + "' and PurchaseInvoiceDetailDTO.idunit='" + unitID + "' ";
                }
                else
                {
                    oql = @" PurchaseInvoice.idpartner='" + partnerID + "' and PurchaseInvoiceDetailDTO.idinventory='" + inventoryID + "' and PurchaseInvoiceDetailDTO.idunit='" + unitID + "' ";
                }

                ColumnSetHelp.SetGridColumns(this.GridDoc1, PrivilegeManager.CurrentUserID, "PuHistorypriceByInvoice", "PuHistorypriceByInvoice", string.Empty, string.Empty, string.Empty);

                // Passing true switches the price check and organization filters to
                // PurchaseInvoice fields to match this invoice-based filter.
                oql = SetMarketingOrganIDWhereSql(oql, MarketingOrganID, true);

                priceTable = this.purchaseInvoiceService.FindHistoryPrice(oql, isMergeByTaxPrice).DataTable;

                this.GridDoc1.DataSource = priceTable;
                this.GridDoc1.DataBind();
            }

            // The third argument is true for arrival-based history. SetFootValue uses it to choose
            // FormatPrice or FormatInvoicePrice.
            SetFootValue(priceTable, isMergeByTaxPrice, !isAccrualByPurchaseBill); // 合计行计算

        }

        /// <summary>
        /// 设置营销组织来源
        /// </summary>
        /// <param name="whereOql"></param>
        /// <param name="marketingOrganID"></param>
        /// <param name="isAccrualByPurchaseBill"></param>
        /// <returns></returns>
        private string SetMarketingOrganIDWhereSql(string whereOql, string marketingOrganID, bool isAccrualByPurchaseBill)
        {
            // 价格核查
            string priceCheckSql = @" PurchaseArrival.IsPriceCheck=1 and ";
            // 根据采购发票汇总生成应付单
            if (isAccrualByPurchaseBill)
            {
                // The default prefix targets PurchaseArrival. It is replaced here so the prefix
                // references the same entity as the rest of the invoice filter.
                priceCheckSql = @" PurchaseInvoice.IsPriceCheck=1 and ";
            }

            // An empty or null ID falls back to "1". Example: arrival mode, filter "X", no ID
            // gives " PurchaseArrival.IsPriceCheck=1 and X and PurchaseArrival.IdmarketingOrgan
            // ='1'".
            if (string.IsNullOrEmpty(marketingOrganID))
            {
                marketingOrganID = "1";
            }

            // 营销组织 取供应商的营销组织
            if (marketingOrganID.ToUpper() == "1")
            {
                // The IsPriceCheck condition is added only when the organization ID is "1". Any
                // other ID filters by organization alone.
                whereOql = priceCheckSql + whereOql;
            }

            // The organization condition is appended in every case, so the returned filter always
            // restricts IdmarketingOrgan.
            if (isAccrualByPurchaseBill)
            {
                whereOql = whereOql + " and PurchaseInvoice.IdmarketingOrgan ='" + marketingOrganID + "'";
            }
            else
            {
                whereOql = whereOql + " and PurchaseArrival.IdmarketingOrgan ='" + marketingOrganID + "'";
            }

            return whereOql;
        }

        /// <summary>
        /// 设置表格标题说明
        /// </summary>
        /// <param name="data"></param>
        /// <param name="isMergeByTaxPrice"></param>
        /// <param name="isAccrualByPurchaseArrival"></param>
        private void SetFootValue(DataTable data, bool isMergeByTaxPrice, bool isAccrualByPurchaseArrival)
        {
            decimal? highestPriceValue = new decimal(0);

            decimal? lowestPriceValue = new decimal(0);

            decimal? averagePriceValue = new decimal(0);

            decimal? mostPriceValue = new decimal(0);

            int mostTimes = 0;

            // The price column name must exist in the table returned by FindHistoryPrice. If it is
            // missing, the indexer throws an ArgumentException.
            string priceFieldName = "OrigDiscountPrice";

            if (isMergeByTaxPrice)
            {
                priceFieldName = "OrigTaxPrice";
            }

            decimal? totalPrice = new decimal(0);
            int count = 0;
            if (data.Rows.Count > 0)
            {
                // Highest, lowest, average and most-used start from the first row's price, so min
                // and max comparisons begin from a real value rather than zero. With no rows they
                // stay 0.
                highestPriceValue = data.Rows[0][priceFieldName] as decimal?;

                lowestPriceValue = data.Rows[0][priceFieldName] as decimal?;

                averagePriceValue = data.Rows[0][priceFieldName] as decimal?;

                mostPriceValue = data.Rows[0][priceFieldName] as decimal?;

            }
            foreach (DataRow dr in data.Rows)
            {
                decimal? price = new decimal(0);

                if (dr[priceFieldName] == DBNull.Value)
                {
                    price = new decimal(0);
                }

                // For DBNull the `as` cast yields null, which the next line turns into 0. Null
                // prices therefore count as 0 in the min, the total and the average.
                price = dr[priceFieldName] as decimal?;

                price = price == null ? 0 : price;

                if (price > highestPriceValue)
                {
                    highestPriceValue = price;
                }

                if (price < lowestPriceValue)
                {
                    lowestPriceValue = price;
                }

                int times = 0;

                // Tracenumber is parsed as text. A non-numeric value throws FormatException, and
                // the page does not catch it.
                if (dr["Tracenumber"] != DBNull.Value)
                {
                    times = int.Parse(dr["Tracenumber"].ToString());
                }

                // The comparison is >=, so on ties the later row wins. Example: Tracenumber values
                // 3, 5, 5 give the price of the third row.
                if (times >= mostTimes)
                {
                    mostTimes = times;

                    mostPriceValue = price;
                }

                totalPrice = totalPrice + price;

                count++;
            }

            // The average divides the sum of all row prices, not a weighted sum. Example: prices
            // 10, 20 and 30 give 60 / 3 = 20 before formatting. The count check skips the division
            // when there are no rows.
            if (count != 0)
            {
                if (isAccrualByPurchaseArrival)
                {
                    averagePriceValue = SCMFormat.FormatPrice(totalPrice / count);

                }
                else
                {
                    averagePriceValue = SCMFormat.FormatInvoicePrice(totalPrice / count);

                }
            }

            // Arrival history uses FormatPrice and invoice history uses FormatInvoicePrice, the
            // same split used for the average above.
            if (isAccrualByPurchaseArrival)
            {
                lblHighestPrice.Text = SCMFormat.FormatPrice(highestPriceValue).ToString();

                lblLowestPrice.Text = SCMFormat.FormatPrice(lowestPriceValue).ToString();

                lblMostPrice.Text = SCMFormat.FormatPrice(mostPriceValue).ToString();

            }
            else
            {
                lblHighestPrice.Text = SCMFormat.FormatInvoicePrice(highestPriceValue).ToString();

                lblLowestPrice.Text = SCMFormat.FormatInvoicePrice(lowestPriceValue).ToString();

                lblMostPrice.Text = SCMFormat.FormatInvoicePrice(mostPriceValue).ToString();

            }

            lblAvgPrice.Text = averagePriceValue.ToString();

            // The flag is written as "True" or "False" for page script to read.
            hdnIsMergeByTaxPrice.Value = isMergeByTaxPrice.ToString();

            if (isMergeByTaxPrice)
            {
                TipMessage.Text = this.GetGlobalResourceObject("PU", "HistoryPriceTipTax").ToString();
            }
            else
            {
                TipMessage.Text = this.GetGlobalResourceObject("PU", "HistoryPriceTipNoTax").ToString();
            }

            // GetSession is expected to return the logged-in UserInfo. If the session holds none,
            // the UserID access throws.
            UserInfo userInfo = SessionStateManager.GetSession<UserInfo>("UserInfo");
            string userID = userInfo.UserID.ToString();
            IHoldFunctionAuthService holdFunctionAuthService = ServiceFactory.getService() as IHoldFunctionAuthService;
            // The stored value is bool.ToString(), "True" or "False", and the check below compares
            // it case-insensitively with TrueString.
            hdnCanLookPrice.Value = holdFunctionAuthService.IsHasAuth(userID, "AA4001", "Read").ToString();

            if (!string.Equals(hdnCanLookPrice.Value, bool.TrueString, StringComparison.OrdinalIgnoreCase))
            {
                lblHighestPrice.Text = string.Empty;
                lblLowestPrice.Text = string.Empty;
                lblMostPrice.Text = string.Empty;
                lblAvgPrice.Text = string.Empty;

                // data.Clone() copies only the schema, so the grid keeps its columns but shows no
                // price rows to users without the authorization.
                this.GridDoc1.DataSource = data.Clone();
                this.GridDoc1.DataBind();
            }
        }
    }
}
