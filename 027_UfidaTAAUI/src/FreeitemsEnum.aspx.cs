/*
 * Code-behind for a two-list picker that moves enumeration values of one free item between an
 * available list and a chosen list for an inventory record. Page_Load disables caching, registers
 * the class for AjaxPro calls, sets localized button text and writes the filter prompt into a
 * script block. On the first request ListBox_DataBind fills both list boxes from the inventory
 * service and appends matching LeftArray and RightArray script arrays to that same block.
 * Button1_Click saves the two hidden-field value lists through SetFreeItemsAvailable and then
 * rebinds. Validate lets the client check, before saving, whether chosen values may be removed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using Ufida.T.EAP.Interface;

using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.Utils;
using Ufida.T.AA.DTO;
using AjaxPro;
using Ufida.T.EAP.WebController;
using Ufida.T.EAP.Utils.Security;
using Ufida.T.AA.Interface;

namespace Ufida.T.AA.UI
{
    [AjaxPro.AjaxNamespaceAttribute("FreeitemsEnum")]
    public partial class FreeitemsEnum : System.Web.UI.Page
    {
        /// <summary>
        /// Default prompt text, replaced by the localized resource in Page_Load and emitted into
        /// script as the filterAlert variable.
        /// </summary>
        public string filterAlert = "输入新值按Enter过滤...";
        protected void Page_Load(object sender, EventArgs e)
        {
            // Dated expiry, zero Expires, no-cache and no-store together keep the browser from
            // showing stale list contents after a save.
            Response.Buffer = true;
            Response.ExpiresAbsolute = DateTime.Now.AddDays(-1.0);
            Response.Cache.SetExpires(DateTime.Now.AddDays(-1.0));
            Response.Expires = 0;
            Response.CacheControl = "no-cache";
            Response.Cache.SetNoStore();

            AjaxHelper.Register();
            AjaxPro.Utility.RegisterTypeForAjax(typeof(FreeitemsEnum));
            Button1.Text = this.GetGlobalResourceObject("AA", "AA_ReplacePartner_Confirm").ToString();
            Button2.Text = this.GetGlobalResourceObject("AA", "AA_ReplacePartner_Cancel").ToString();
            Button0.Text = this.GetGlobalResourceObject("AA", "AA_EnumAdd").ToString();
            
            filterAlert = this.GetGlobalResourceObject("AA", "AA_SelectFreeItem_FilterAlert").ToString();
            //alert的js
            hiddenScript.InnerHtml = "<script type='text/javascript' language='javascript'>" +
            "var filterAlert='" + filterAlert + "';</script>";
            // On postbacks the list items come back from view state, so binding here again would
            // duplicate them; Button1_Click rebinds explicitly instead.
            if (!IsPostBack)
            {
                ListBox_DataBind();
            }

            // Applies shared control styling to this page through the base-page helper.
            Ufida.T.EAP.BasePage basePage = new Ufida.T.EAP.BasePage();
            Ufida.T.EAP.UIP.Base.BasePage bp = basePage;
            bp.RegCtlCss(this);
        }

        [AjaxMethod()]
        public void ListBox_DataBind()
        {
            string keyStringLeft = "var LeftArray = [{0}];";
            string keyStringRight = "var RightArray = [{0}];";

            StringBuilder resultStringLeft = new StringBuilder();
            StringBuilder resultStringRight = new StringBuilder();
            // The free-item enum name is built as the fixed prefix plus the query id, for example
            // id 3 gives "enumfreeitem3".
            string id = "enumfreeitem" + HttpInterceptor.HtmlEncode(Request.QueryString["id"]);
            string idInventory = HttpInterceptor.HtmlEncode(Request.QueryString["idInventory"]);
            IInventoryService service = ServiceFactory.getService() as Ufida.T.AA.Interface.IInventoryService;

            IList<FreeItemsAvailableDTO> listLeft = new List<FreeItemsAvailableDTO>();
            listLeft = service.GetFreeEnumAvail(id, idInventory);

            // Each item feeds both the server list box and a JavaScript object literal, with a
            // title attribute so long names show as a tooltip.
            foreach (FreeItemsAvailableDTO dt in listLeft)
            {
                ListItem li = new ListItem(dt.Name, dt.IdEnumitem.ToString());
                li.Attributes.Add("title", dt.Name);
                ListBox_left.Items.Add(li);

                // Backslashes are doubled first so the later quote escapes are not doubled again;
                // line breaks are dropped so the single-quoted literal stays on one line.
                resultStringLeft.Append("{'text':'" + dt.Name.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("'", "\\'").Replace("\n", string.Empty).Replace("\r", string.Empty) + "','value':'" + dt.IdEnumitem + "'},");
            }
            // Every entry ends with a comma, so the last one is trimmed; for two items "{a},{b},"
            // becomes "{a},{b}". With no items the array stays empty.
            if (resultStringLeft.Length > 0)
            {
                resultStringLeft.Remove(resultStringLeft.Length - 1, 1);
            }

            IList<FreeItemsAvailableDTO> listRight = new List<FreeItemsAvailableDTO>();
            listRight = service.GetFreeEnumGotten(id, idInventory);

            foreach (FreeItemsAvailableDTO dt in listRight)
            {
                ListItem li = new ListItem(dt.Name, dt.IdEnumitem.ToString());
                li.Attributes.Add("title", dt.Name);
                ListBox_right.Items.Add(li);

                resultStringRight.Append("{'text':'" + dt.Name.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("'", "\\'") + "','value':'" + dt.IdEnumitem + "'},");
            }
            if (resultStringRight.Length > 0)
            {
                resultStringRight.Remove(resultStringRight.Length - 1, 1);
            }
            keyStringLeft = string.Format(keyStringLeft, resultStringLeft.ToString());
            // Format calls ToString on the StringBuilder, giving the same result as the left side.
            keyStringRight = string.Format(keyStringRight, resultStringRight);
            // Appended after the filterAlert script written in Page_Load, so both blocks are
            // present in the rendered output.
            hiddenScript.InnerHtml += "<script type='text/javascript' language='javascript'>" + keyStringLeft + keyStringRight + "</script>";
        }

        [AjaxPro.AjaxMethod()]
        public string Validate(string inventoryID, string idenumfreeitem, string hiddenFielvalue1)
        {
            // Rebuilds the same enum name as ListBox_DataBind from the id the client passes in.
            string id = "enumfreeitem" + idenumfreeitem;
            string idInventory = inventoryID;
            
            IInventoryService service = ServiceFactory.getService() as Ufida.T.AA.Interface.IInventoryService;
            
            string hiddenFielvalue1Right = hiddenFielvalue1;
            // The check runs only when an inventory id is given and the inventory is used by the
            // Dst side; otherwise null is returned, meaning no objection.
            if (!string.IsNullOrEmpty(idInventory) && service.IsUsedByDst(idInventory))
            {
                List<EnumItem> list = new List<EnumItem>();
                IEnumService enumservice = ServiceFactory.getService() as Ufida.T.EAP.Interface.IEnumService;
                EnumItem[] selectinventory = enumservice.getEnumValuesByName(id, false);
                // Chosen values are expected as quoted ids joined by commas, for example
                // "'7','9'", which is why each Id is wrapped in quotes before comparing.
                string[] enumrightvalue = hiddenFielvalue1Right.Split(',');
                for (int i = 0; i < selectinventory.Length; i++)
                {
                    for (int j = 0; j < enumrightvalue.Length; j++)
                    {
                        if (("'" + selectinventory[i].Id + "'") == (enumrightvalue[j]))
                        {
                            list.Add(selectinventory[i]);
                        }
                    }
                }

                // Drops the first four characters of the enum name, so "enumfreeitem3" becomes
                // "freeitem3", the form the usage lookup takes.
                string nameOfFreeitem = id.Substring(4, id.Length - 4);
                List<string> listName = service.GetUsedFreeItemInDstByInventoryID(idInventory, nameOfFreeitem);
                List<string> collection = new List<string>();
                // Collects every in-use name that no longer matches a chosen item by name, meaning
                // the user tried to remove it.
                foreach (string name in listName)
                {
                    bool isjoin = false;
                    foreach (EnumItem item in list)
                    {
                        if (item.Name == name)
                        {
                            isjoin = true;
                        }
                    }
                    if (!isjoin)
                    {
                        collection.Add(name);
                    }
                }

                // A non-null message tells the client to block the save and lists the offending
                // values.
                if (collection.Count > 0)
                {
                    string tip = "已被‘电商商品’档案引用的存货自由项，不能从‘已选值’中去掉，请重新选择，或者删除对应电商商品或者不控制取值范围!" +"以下自由项：" + string.Join(",", collection);
                    return tip;

                }
                else
                {
                    return null;
                }
            }
            return null;
        }
        protected void Button1_Click(object sender, EventArgs e)
        {
            string id = "enumfreeitem" + HttpInterceptor.HtmlEncode(Request.QueryString["id"]);
            string idInventory = HttpInterceptor.HtmlEncode(Request.QueryString["idInventory"]);

            IInventoryService service = ServiceFactory.getService() as Ufida.T.AA.Interface.IInventoryService;
            string hiddenFielvalue1Left = HiddenField1.Value;
            string hiddenFielvalue1Right = HiddenField2.Value;
            service.SetFreeItemsAvailable(hiddenFielvalue1Left, hiddenFielvalue1Right, id, idInventory);

            // Both lists are cleared before rebinding so the saved state replaces, rather than
            // adds to, the items restored from view state.
            ListBox_left.Items.Clear();
            ListBox_right.Items.Clear();
            ListBox_DataBind();
            //alert
            ClientScript.RegisterStartupScript(this.GetType(), "aaa", "SaveSuccess()", true);
        }
        protected void OnClickEnumAdd(Object sender, EventArgs e)
        {
            string id = "enumfreeitem";
            id += HttpInterceptor.HtmlEncode(Request.QueryString["id"].ToString());
            // The enum name is script-encoded before it is placed inside the quoted ClickEnumAdd
            // argument.
            ClientScript.RegisterStartupScript(this.GetType(), "aaa", "ClickEnumAdd('" + HttpUtility.JavaScriptStringEncode(id) + "');", true);
        }

        #region 权限
        /// <summary>
        /// 页面功能组权限
        /// </summary>
        [AjaxMethod()]
        public bool IsHasAuth(string menuCode, string privilegeName)
        {
            // Checks the current login user's rights for the given menu code and privilege name
            // through the function-authority service.
            Ufida.T.EAP.Privilege.Interface.IHoldFunctionAuthService holdService = ServiceFactory.getService() as Ufida.T.EAP.Privilege.Interface.IHoldFunctionAuthService;
            return holdService.IsHasAuth(Ufida.T.BAP.Base.Util.LoginInfoHelper.GetUserID(), menuCode, privilegeName);
        }
        #endregion
    }
}
