/*
 * Runs a precise restart of inventory costing for one warehouse and a set of selected inventories.
 * On first load, the page fills the query control from the user's saved common query and from sc_,
 * Retain and IsRange query-string parameters. It also passes the login org to the Qry001 function.
 * On save, it rebuilds the filter from the query control and reads the selected rows of both
 * grids. It requires exactly one selected warehouse and at least one selected product, runs two
 * audit checks, and then saves the costing voucher.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Ufida.T.ST.BusinessEntity;
using Ufida.T.ST.UI;
using Ufida.T.BAP.ObjectInfo;
using Ufida.T.UIP.ExceptionHandler;
using System.Collections.Specialized;
using Ufida.T.EAP.Query.DTO;
using Ufida.T.EAP.Query.Interface;
using Ufida.T.EAP.QueryExt.DTO;
using Ufida.T.ST.DTO;
using Ufida.T.ST.Interface;
using Ufida.T.BAP.Persistence.Interface;
using Ufida.T.ST.RelateExpress;
using Ufida.T.DI.UIP;
using Ufida.T.SM.Login.UI; // LoginInfo

namespace Ufida.T.ST.UI
{
    public partial class Stock_StockTools_RestartCostingVoucher : Ufida.T.EAP.Portal.VoucherUIBase
    {
        /// <summary>
        /// Distinct inventory ids of the selected product rows. ASP.NET creates a new page instance
        /// for each request, so this list and warehouseIds start empty on every postback.
        /// </summary>
        List<Guid> inventoryIds = new List<Guid>();
        List<Guid> warehouseIds = new List<Guid>();
        protected void Page_Load(object sender, EventArgs e)
        {
            // Setup runs only on the first request. On postbacks, btnSave_Click sets the org
            // parameter again itself.
            if (!IsPostBack)
            {
                btUP.ImageUrl = "../../Themes/images/ColumnSet/up-normal.png";
                btDown.ImageUrl = "../../Themes/images/ColumnSet/down-normal.png";
                //取页面参数
                string queryString = CommonMethod.GetrequestQueryString(Request.QueryString.ToString());
                //取当前登录人的组织ID
                Guid org = Ufida.T.SM.Login.UI.LoginInfo.CurrentUserInfo.OrgID;
                //查询我的常用查询
                QueryConfigDTO qdto = QueryConfigSV.GetMyCommonQuery("Stock_StockTools_RestartCostingVoucher", ((Ufida.T.SM.Login.UI.LoginUserInfo)LoginInfo.CurrentUserInfo).UserCode, SearchStyle.SimpleSearch);
                // With no saved common query, the control keeps its default configuration.
                if (qdto != null)
                {
                    Stock_RestartInventoryCosting.QueryConfig = qdto;
                }
                //设置查询条件值,如果是点击计价设置--重新计价过来的带查询条件的值
                SetSearchControlValue(queryString);
                //分发查询条件的组织
                Stock_RestartInventoryCosting.FunctionInfos["ST.Stock.RestartInventoryCosting.Qry001"].Parameters = caculateValue(org);

            }
        }


        #region 按钮事件
        protected void btnSave_Click(object sender, EventArgs e)
        {


            //取当前登录人的组织ID
            Guid org = LoginInfo.CurrentUserInfo.OrgID;
            // The filter is rebuilt from the current search inputs on every save, and the keys
            // added below go into this same dictionary.
            FilterCondition = Stock_RestartInventoryCosting.CaculateValue(true, false);
            Stock_RestartInventoryCosting.FunctionInfos["ST.Stock.RestartInventoryCosting.Qry001"].Parameters = caculateValue(org);
            // Each grid posts its rows as a serialized DTO array in a hidden field: MelverelGrid1
            // holds the warehouse rows and MelverelGrid2 the product rows.
            string warehouseString = MelverelGrid1.Hidden_DtoArray;
            string productString = MelverelGrid2.Hidden_DtoArray;
            List<AfreshPriceInventoryDTO> ListWarehouse = CommonMethod.GetDto<AfreshPriceInventoryDTO>(warehouseString);
            List<AfreshPriceProductDTO> ListProduct = CommonMethod.GetDto<AfreshPriceProductDTO>(productString);
            FilterCondition.Add("Iso", CostingModeTypeEnum.PreciseRestart);
            try
            {
                foreach (AfreshPriceInventoryDTO dto in ListWarehouse)
                {
                    // This product check sits inside the warehouse loop, so it runs only when the
                    // warehouse grid has at least one row. When it fails, the whole save ends.
                    var selectedProducts = from item in ListProduct where item.IsSelected == true select item;
                    if (selectedProducts.Count() <= 0)
                    {
                        CommonMethod.ShowMessage("请选择要计价的仓库和存货！", Page.GetType().FullName, this);
                        return;
                    }
                    if (!((bool)(dto.IsSelected)))
                    {
                        continue;
                    }
                    foreach (AfreshPriceProductDTO pdto in ListProduct)
                    {
                        if (pdto.IsSelected)
                        {
                            // The same selected products are added again for every selected
                            // warehouse, so the Contains check keeps inventoryIds free of
                            // duplicates.
                            if (inventoryIds.Contains((Guid)pdto.RefInventory) == false)
                            {
                                inventoryIds.Add((Guid)pdto.RefInventory);
                            }


                        }

                    }
                    if (warehouseIds.Contains((Guid)dto.RefWarehouse) == false)
                    {
                        warehouseIds.Add((Guid)dto.RefWarehouse);
                    }
                }


                // Two selected warehouses give Count 2 and stop the save, and none selected gives
                // 0. Passing this check means warehouseIds[0] below always exists.
                if (warehouseIds.Count > 1 || warehouseIds.Count == 0)
                {
                    CommonMethod.ShowMessage("请选择一个仓库！", Page.GetType().FullName, this);
                    return;
                }
                // Warehouses holds a single Guid, while Items holds the whole list of inventory
                // ids.
                FilterCondition.Add("Warehouses", warehouseIds[0]);
                FilterCondition.Add("Items", inventoryIds);
            }

            catch (Exception ex)
            {
                // Any exception while reading the grid rows ends the handler here, before the
                // audit checks and the save.
                ExceptionHandler.HandleException(ex);
                return;
            }

            // If either check returns true, the handler returns before anything is saved.
            if (CheckHaveAuditDoc(FilterCondition))
            {
                return;
            }
            else if (CheckMustAuditBillType(FilterCondition))
            {
                return;
            }


            AjaxPro.Utility.RegisterTypeForAjax(typeof(InventoryCostingSV));
            // The success message is shown only when the save call returns true.
            if (CommonMethod.SaveInventoryCostingVouch(FilterCondition))
                CommonMethod.ShowMessage("计价成功!", Page.GetType().FullName, this);

        }
        #endregion

        #region 方法
        private void SetSearchControlValue(string queryString)
        {
            System.Collections.Specialized.NameValueCollection nv = new System.Collections.Specialized.NameValueCollection();
            //取特定查询条件的参数
            foreach (string key in queryString.Split('&').Select(pair => pair.Split('=')[0]))
            {
                // Only keys with these prefixes reach the query control; all other query-string
                // keys are ignored.
                if (key.StartsWith("sc_") || key.StartsWith("Retain") || key.StartsWith("IsRange"))
                {//sc_开头为搜索的参数,rsc_,RetainMonth,IsRange都是保存最近条件需要传回服务端的隐藏参数
                    // The name kept is the text after the first underscore, so sc_Name becomes
                    // Name. RetainMonth has no underscore, so IndexOf gives -1, the substring
                    // starts at 0 and the key stays whole.
                    nv.Add(key.Substring(key.IndexOf("_") + 1), CommonMethod.GetrequestQueryStringValue(queryString, key));
                }
            }
            Stock_RestartInventoryCosting.CaculateResult(nv);
        }

        /// <summary>
        /// Builds the parameter dictionary for Qry001, holding only the org id under the key org.
        /// Each call creates a new dictionary.
        /// </summary>
        private Dictionary<string, object> caculateValue(Guid org)
        {

            Dictionary<string, object> filterCondition = new Dictionary<string, object>();
            filterCondition.Add("org", org);
            return filterCondition;
        }
        #endregion
    }

}
