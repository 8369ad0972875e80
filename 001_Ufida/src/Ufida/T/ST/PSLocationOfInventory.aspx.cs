/*
 * Exposes page code-behind to AjaxPro under the StockPSUIFind namespace for looking up inventory
 * by a scanned code. GetDynamicValues returns the current user's name and type.
 * FindInventoryDtoByCode searches the inventory service by exact code and loads the first matching
 * item by its id. It records that id in session under a key built from the user name, then returns
 * the item. The session entry is the only state left behind.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Ufida.T.Busi.Common.BusiRefer;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.DataStruct.CSLA.Core;
using Ufida.T.EAP.Domains;
using Ufida.T.SCM.BillProcess.WebComponents.Toolbar;
using Ufida.T.EAP.Util;
using Ufida.T.EAP.UIP;
using Ufida.T.EAP.UIP.Base;
using Ufida.T.EAP.UIP.WebComponents.ToolBar;
using Ufida.T.SCM.Base;
using Ufida.T.SCM.MP.Services;
using Ufida.T.SCM.MP.Utils;
using Ufida.T.SCM.PubDocWF.Intelligent.DTO;
using Ufida.T.SCM.PubDocWF.SearchBasic.DTO;
using Ufida.T.SCM.SCMFile.Common.Constant;
using Ufida.T.SCM.SCMFile.Common.Tools;
using Ufida.T.SCM.SCMFile.Common.Utils;
using AjaxPro;
using Newtonsoft.Json;
using Ufida.T.EAP.UIP.WebComponents.Grid;
using Ufida.T.EAP.UIP.WebComponents.Buttons;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.SCM.Base;
using Ufida.T.EAP.Util;
using Ufida.T.SCM.PubDocWF.Common.Utils;
using Ufida.T.SCM.PubDocWF.Intelligent.DTO;
using Ufida.T.EAP.UIP.WebComponents.Misc;
using Ufida.T.Busi.PubDocWF.Domain.Voucher;
using Ufida.T.SCM.PubDocWF.CardLogicUI;
using Ufida.T.EAP.UIP.WebComponents.Form;
using Ufida.T.Busi.AA.Services;
using Ufida.T.Busi.PubDocWF.Service.Voucher;
using Ufida.T.Busi.PubDocWF.Domain.Voucher;
using Ufida.T.SCM.PubDocWF.Intelligent.Common;
using Ufida.T.SCM.PubDocWF.Common.Constant;
using Ufida.T.EAP.UIP.WebComponents.Panel;
using Ufida.T.EAP.UIP.WebComponents.TreeMenu;
using Ufida.T.SCM.InterfaceSettings.Logic;
using Ufida.T.EAP.UIP.WebComponents.Dialog;
using Ufida.T.SCM.Base.Messages;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.UIP.WebComponents.WorkFlow.common;
using Ufida.T.EAP.UIP.WebComponents.WorkFlow;
using Ufida.T.SCM.PubDocWF.Intelligent.Common;
using Ufida.T.EAP.Util.UIP;
using Ufida.T.EAP.UIP.WebComponents.Editor;
using Ufida.T.SCM.PurchasePrice.Logic;
using Ufida.T.C3.Print.Core.SPIFilter;
using Ufida.T.EAP.AopBase;
using Ufida.T.SCM.PubDocWF.Intelligent.Tools;
using Ufida.T.EAP.Privilege.DTO;
using Ufida.T.CB.SingleApply.Logic;
using Ufida.T.EAP.Domains.Face;


using Ufida.T.SM.Login.UIP;
using Ufida.T.SM.DTO;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Util;
using Ufida.T.EAP.Data;
using Ufida.T.SCM.Base;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.SM.Interface;
using Ufida.T.EAP.Account.Interface;
using Ufida.T.SM.DTO;
using Ufida.T.StandardLogin.UIP;
using Ufida.T.EAPLogin.Controls;

using Ufida.T.EAP.Domains;
using Ufida.T.EAP.Privilege.Interface;
using Ufida.T.EAP.Domains.Face;
using Ufida.T.SCM.Base;

using Ufida.T.SCM.ST.Services;
using Ufida.T.AA.Interface;
using Ufida.T.AA.DTO;
using Ufida.T.SCM.ST.Base.DTO;

namespace Ufida.T.ST
{
    [AjaxNamespace("StockPSUIFind")]
    public class PSLocationOfInventory : BasePage
    {

        #region 初始化界面
        [AjaxMethod]
        public object GetDynamicValues()
        {
            // TPContext.Current.User must be a UserInfo; any other type, or no user, makes the
            // cast yield null.
            var user = TPContext.Current.User as Ufida.T.EAP.DataStruct.Context.UserInfo;
            var txtInvCode = HttpContext.Current.Request.QueryString["txtInvCode"];
            // Returns null instead of throwing when there is no UserInfo, so the client must
            // handle a null result.
            if (user == null)
                return null;
            return new { UserName = user.UserName, UserType = user.UserType };
        }
        #endregion

        #region 扫描条码
        [AjaxMethod]
        public InventoryDTO FindInventoryDtoByCode(string txtInvCode)
        {
            var service = Ufida.T.EAP.Aop.ServiceFactory.getService() as IInventoryService;
            // Builds the filter as a quoted string with single quotes doubled, so "A'1" becomes
            // Code ='A''1'. A null code becomes Code =''.
            var result  = service.FindTable("Code ='" + (txtInvCode ?? string.Empty).Replace("'", "''") + "'");
            // When several rows match, only the first is used. No rows, or a null result, returns
            // null.
            if (result != null && result.DataTable.Rows.Count > 0)
            {
               // Loads the full DTO by the row's "id" column.
               var dto = service.FindById(result.DataTable.Rows[0]["id"]);
               if (dto != null) {
                   Ufida.T.EAP.DataStruct.Context.UserInfo user = TPContext.Current.User as Ufida.T.EAP.DataStruct.Context.UserInfo;
                   if (user != null) {
                       // Stores the ID as a string under "BarCode_InventoryList" plus the user
                       // name, replacing any earlier value. Without a UserInfo the item is still
                       // returned, but nothing is stored.
                       TPContext.Current.Session["BarCode_InventoryList" + user.UserName] = dto.ID.ToString();
                   }               
               }
               // Null when FindById finds nothing.
               return dto ;
            }
            else
                return null;
        }
        #endregion

    }
}
