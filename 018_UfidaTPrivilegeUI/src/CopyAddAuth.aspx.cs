/*
 * Serves a page and AjaxPro callbacks for copying authorization from one user, role or team to
 * another. Page_Load reads the query string, picks the title from "t", sets _userFlag from
 * AuthType and Type2, and hands the encoded query string to the client script. The client passes
 * that string back to LoadTreeNodes, which builds the tree of candidate users and roles from one
 * ConstructAuthCopy table. AuthChangeType and DataAuthChangeType then apply the chosen copy
 * through the service fields. After a change they reset voucher and menu caches, and under SaaS
 * deployment they also resync the privilege cache.
 */
using AjaxPro;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI.HtmlControls;
using Ufida.T.AA.DTO;
using Ufida.T.AA.Interface;
using Ufida.T.BAP.Web.Base;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Aop.Server;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.EAP.Privilege.DTO;
using Ufida.T.EAP.Privilege.Interface;
using Ufida.T.EAP.ZalleLix.UI;
using Ufida.T.EAP.UIP;
using Ufida.T.EAP.UIP.Base;
using Ufida.T.EAP.Utils;
using Ufida.T.EAP.Utils.Security;
using Ufida.T.EAP.WebController;
using Ufida.T.UIP.ExceptionHandler;

namespace Ufida.T.Privilege.UI
{
    /// <summary>
    /// Page behind the copy-authorization dialog; the AjaxMethod members are callable from script
    /// once Page_Load has registered the type.
    /// </summary>
    public class CopyAddAuth : Ufida.T.EAP.PrivilegePageBase
    {
        protected HtmlInputButton Button1;

        protected HtmlInputButton Button2;

        protected HtmlForm form1;

        /// <summary>
        /// 功能授权
        /// </summary>
        IFunctionAuthService functionAuth = (IFunctionAuthService)ServiceFactory.getService();

        /// <summary>
        /// 动作授权
        /// </summary>
        IOperationAuthService hoa = (IOperationAuthService)ServiceFactory.getService();

        /// <summary>
        /// Marketing-organization lookup; AuthChangeType uses it to find whether a user's
        /// organization is headquarters.
        /// </summary>
        IMarketingOrganService ms = (IMarketingOrganService)ServiceFactory.getService();

        /// <summary>
        /// 数据授权
        /// </summary>
        IHoldRowAuthService hrs = (IHoldRowAuthService)ServiceFactory.getService();

        /// <summary>
        /// Menu service whose cache is cleared after every authorization change that reaches the
        /// end of AuthChangeType or a successful lookup in DataAuthChangeType.
        /// </summary>
        IMenuService imenu = ServiceFactory.getService() as IMenuService;
        
        /// <summary>
        /// Id of the target user or role; Page_Load fills it from TUser, and LoadTreeNodes
        /// overwrites it with the id to leave out of the tree.
        /// </summary>
        protected string tuserId;

        /// <summary>
        /// User表中 IsGroup字段标识
        /// </summary>
        protected string _userFlag = "User";

        /// <summary>
        /// Page mode from the "t" query parameter; 1 means data-authorization copy, which changes
        /// the title.
        /// </summary>
        protected int t;

        /// <summary>
        /// Hides the base Profile with a typed cast of the current context's profile.
        /// </summary>
        protected new System.Web.Profile.DefaultProfile Profile
        {
            get
            {
                return (System.Web.Profile.DefaultProfile)(this.Context.Profile);
            }
        }      
        protected new System.Web.HttpApplication ApplicationInstance
        {
            get
            {
                return this.Context.ApplicationInstance ;
            }
        }

        /// <summary>
        /// 页面加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Only the value 1 gives the DataAuthCopy title; any other value gives the general
            // AuthCopy title.
            t = HttpGetter.GetInt("t");
            if (t == 1)
            {
                this.Page.Title = ResourceHelper.GetResourceValue("Privilege", "DataAuthCopy");
            }
            else
            {
                this.Page.Title = ResourceHelper.GetResourceValue("Privilege", "AuthCopy");
            }
            //前台需要使用到后台的方法，并且不是默认使用方法。就需要注册下，只有注册完后才能生成前台调用和后台的处理方法
            Utility.RegisterTypeForAjaxNonDefaultScript(typeof(CopyAddAuth));
            new Ufida.T.EAP.BasePage().RegCtlCss(this);
            string Type2 = this.Request.Params["Type2"];
            tuserId = this.Request.Params["TUser"];
            // The flag and query-string script are produced only on the first request, not on
            // postbacks.
            if (!this.Page.IsPostBack)
            {

                try
                {
                    // AuthType "Group" gives "Group"; otherwise Type2 "BelongGroup" gives
                    // "BelongGroup", and anything else gives "User". These are the same strings
                    // AuthChangeType branches on as skey.
                    if (this.Request.Params["AuthType"] != "Group")
                    {
                        if (Type2 == "BelongGroup")
                        {
                            _userFlag = "BelongGroup";
                        }
                        else
                        {
                            _userFlag = "User";
                        }
                    }
                    else
                    {
                        _userFlag = "Group";
                    }
                    // The query string is HTML-encoded before it goes into a script string
                    // literal; LoadTreeNodes HTML-decodes it before parsing, so the two steps must
                    // stay paired.
                    this.Page.ClientScript.RegisterClientScriptBlock(base.GetType(), "querystring", "var queryString='" + HttpInterceptor.HtmlEncode(this.Request.QueryString.ToString()) + "';", true);
                }
                catch (Exception ex)
                {
                    // Any failure while setting up the page is handed to the factory's handler,
                    // which renders it on the page instead of throwing.
                    UIP.Base.ExceptionHandler.ExceptionHandlerFactory.GetExceptionHandler(ex).Handle(this.Page);
                }
            }
        }

        /// <summary>
        /// 加载树节点树
        /// </summary>
        /// <param name="queryString"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        [AjaxMethod]
        public List<TreeNodeInfo> LoadTreeNodes(string queryString, string value)
        {
            // Decodes the text Page_Load encoded and parses it back into parameters, so this
            // method rebuilds its context from the client's string rather than from page state.
            NameValueCollection c = HttpUtility.ParseQueryString(HttpUtility.HtmlDecode(queryString));
            DataTable dt;
            List<TreeNodeInfo> list = new List<TreeNodeInfo>();
            // For users, the excluded id is TUser, or for a team member the ID of the first object
            // FindGroupObjects returns. If that returns nothing, tuserId keeps its previous value.
            // The table is built with the first argument true. For roles, userID is both excluded
            // and passed with false.
            if (c["AuthType"] != "Group")
            {
                if (c["Type2"] == "BelongGroup")
                {
                    List<EAP.Privilege.UserDTO> dto = us.FindGroupObjects(c["TUser"].ToString());
                    if (dto != null && dto.Count > 0)
                    {
                        tuserId = dto[0].ID.ToString();
                    }
                }
                else
                {
                    tuserId = c["TUser"].ToString();
                }
                //人员授权复制除开自己,只能被授予给普通用户,当为赋给自己权限的时候，自己以下只有角色，不带出自己
                dt = us.ConstructAuthCopy(true, c["TUser"]).DataTable;
            }
            else
            {
                //角色授权复制除开自己,角色可以授予给普通用户和角色
                tuserId = c["userID"].ToString();
                dt = us.ConstructAuthCopy(false, c["userID"]).DataTable;
            }
            // Every row whose Id matches tuserId, ignoring case, is dropped, so the source never
            // appears as a copy target.
            foreach (DataRow dr in dt.Rows)
            {
                if (!dr["Id"].ToString().Equals(tuserId, StringComparison.CurrentCultureIgnoreCase))
                {
                    TreeNodeInfo tNode = new TreeNodeInfo();
                    // "root" asks for top-level rows (ParentID DBNull). In mode t=1, the row whose
                    // Id equals the uid parameter is also left out. Any other value is a parent Id
                    // whose children are wanted.
                    if (value == "root")
                    {
                        //添加根节点
                        if ((dr["ParentID"]) is DBNull && !(c["t"] == "1" && dr["Id"].ToString().Equals(c["uid"].ToString(), StringComparison.CurrentCultureIgnoreCase)))
                        {
                            tNode.Text = GetNodeText(dr);
                            // The node value joins Id and Category with '#'; a row with Id 7 and
                            // Category 2 gives "7#2".
                            tNode.Value = dr["Id"].ToString() + "#" + dr["Category"].ToString();
                            // Nodes start as leaves. A child row found with t "0" leaves it a
                            // leaf, because users are not shown in that mode. With any other t it
                            // becomes expandable.
                            tNode.IsLeaf = true;
                            foreach (DataRow di in dt.Rows)
                            {
                                if (di["ParentID"].ToString() == dr["Id"].ToString())
                                {
                                    // Only the exact string "0" keeps the node a leaf; a missing t
                                    // falls into the else branch.
                                    if (c["t"] == "0")
                                    {
                                        break;
                                    }
                                    else//需要展示用户
                                    {
                                        tNode.IsLeaf = false;
                                        break;
                                    }
                                }
                            }
                            list.Add(tNode);
                        }
                    }
                    else
                    {
                        //添加子节点
                        if (dr["ParentID"].ToString() == value && c["t"] == "1" && !dr["Id"].ToString().Equals(c["uid"].ToString(), StringComparison.CurrentCultureIgnoreCase))
                        {
                            // Child nodes are returned only when t is "1", the row's ParentID
                            // equals the requested value, and the row is not the uid row.
                            tNode.Text = GetNodeText(dr);
                            tNode.Value = dr["Id"].ToString() + "#" + dr["Category"].ToString();
                            tNode.IsLeaf = true;
                            // Scans the whole table again for any row naming this node as parent,
                            // so each call is quadratic in the row count.
                            foreach (DataRow di in dt.Rows)
                            {
                                if ((di["ParentID"]).ToString() == dr["Id"].ToString())
                                {
                                    tNode.IsLeaf = false;
                                    break;
                                }
                            }
                            list.Add(tNode);
                        }
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Uses Name alone when RealName is DBNull, else Name and RealName joined by one space;
        /// Name "u01" with RealName "Clerk" gives "u01 Clerk".
        /// </summary>
        private string GetNodeText(DataRow dr)
        {
            if (dr["RealName"] is DBNull)
            {
                return dr["Name"].ToString();
            }
            else
            {
                return dr["Name"].ToString() + " " + dr["RealName"].ToString();
            }
        }

        /// <summary>
        /// auth类型改变时触发
        /// </summary>
        /// <param name="tuserId"></param>
        /// <param name="state"></param>
        /// <param name="sType">  1.操作授权,角色授予人员权限   2.ta助理授权,操作授权,被授予的人员设置为ta的助理 </param>
        /// <param name="skey"> user 人员授权   group  角色授权</param>
        /// <param name="suserId"></param>
        /// <returns></returns>
        [AjaxMethod]
        public object AuthChangeType(string suserId, string tuserId, bool state, int sType, string skey)
        {
            // retInfo is filled by the service calls and returned as r; rt defaults to true, so a
            // path that calls no service still reports "true".
            string retInfo = string.Empty;
            bool rt = true;
            {
                var msg = string.Empty;
                var list = new List<string>();
                // The headquarters check below runs only when marketing organizations are set up;
                // otherwise the copy goes straight to the dispatch.
                var isNeedMarketingOrgan = functionAuth.IsSetupMarketOrgan();
                if (true == isNeedMarketingOrgan)
                {
                    var suser = default(UserDTO);
                    var sisheadqrt = false;
                    var tuser = default(UserDTO);
                    var tisheadqrt = false;
                    // With sType 1, the source headquarters flag is read from the gs record's
                    // IsHeadQuarters. With 2 or 3, it comes from the source user's marketing
                    // organization, when one is set and found.
                    if (1 == sType)
                    {
                        suser = gs.FindById(suserId);
                        if (null != suser)
                        {
                            sisheadqrt = suser.IsHeadQuarters;
                        }                        
                    }
                    else if (2 == sType || 3 == sType)
                    {
                        suser = us.FindById(suserId);
                        if (null != suser.IdMarketingOrgan && suser.IdMarketingOrgan.ToString() != "")
                        {
                            var org = ms.FindById(suser.IdMarketingOrgan.ToString());
                            if (null != org)
                            {
                                sisheadqrt = org.IsHeaderQuaters;
                            }
                        }                        
                    }

                    // The target flag is derived the same way, chosen by skey instead of sType:
                    // "Group" reads the gs record, while "User" and "BelongGroup" read the user's
                    // organization.
                    if (skey == "Group")
                    {
                        tuser = gs.FindById(tuserId);
                        if (null != tuser)
                        {
                            tisheadqrt = tuser.IsHeadQuarters;
                        }
                    }
                    else if (skey == "User" || skey == "BelongGroup")
                    {
                        tuser = us.FindById(tuserId);
                        if (null != tuser.IdMarketingOrgan && tuser.IdMarketingOrgan.ToString() != "")
                        {
                            var org = ms.FindById(tuser.IdMarketingOrgan.ToString());
                            if (null != org)
                            {
                                tisheadqrt = org.IsHeaderQuaters;
                            }
                        }
                    }

                    // A headquarters source may not be copied onto a non-headquarters target. The
                    // method returns AuthCopyError001 with an empty r before any change, and state
                    // does not alter the result.
                    if (false == tisheadqrt)
                    {
                        if (true == sisheadqrt)
                        {
                            if (true == state)
                            {
                                return new { v = Resources.Privilege.AuthCopyError001, r = retInfo };
                            }
                            else
                            {
                                return new { v = Resources.Privilege.AuthCopyError001, r = retInfo };
                            }
                        }
                    }
                }

                // For users, sType 1 and 2 call AssistantAuth with that type. Any other sType
                // calls AssistantUserAuth with type 3 and the first group object of the source,
                // through GetUser. In each case the target's vouchers are reset and the target id
                // is queued for the cache sync.
                if (skey == "User")
                {
                    if (sType == 1)
                    {
                        //操作授权
                        string auserId = suserId;
                        rt = hoa.AssistantAuth(auserId, tuserId, state, 1, out retInfo);
                        VoucherHelper.ResetVoucherByUserID(tuserId);
                        SetUserIdToList(tuserId, ref list);
                    }
                    else if (sType == 2)
                    {
                        rt = hoa.AssistantAuth(suserId, tuserId, state, 2, out retInfo);
                        VoucherHelper.ResetVoucherByUserID(tuserId);
                        SetUserIdToList(tuserId, ref list);
                    }
                    else
                    {
                        var userid = GetUser(suserId);
                        rt = hoa.AssistantUserAuth(userid, suserId, tuserId, state, 3, out retInfo);
                        VoucherHelper.ResetVoucherByUserID(tuserId);
                        SetUserIdToList(tuserId, ref list);
                    }
                }
                else if (skey == "Group")
                {
                    //给用户分配角色
                    if (sType == 1)
                    {

                        string auserId = suserId;
                        string groupid = tuserId;

                        // Role assignment to a user passes type 1. Afterwards every user returned
                        // by FindUser for the role has its vouchers reset and is queued once. If
                        // the role has no users, the role id itself is reset and queued.
                        rt = hoa.AssistantGroupAuth(auserId, groupid, state, 1, out retInfo);
                        var query = gs.FindUser(groupid);
                        //清空被分配账号的所有角色缓存
                        if (query.DataTable.Rows.Count > 0)
                        {
                            foreach (DataRow item in query.DataTable.Rows)
                            {
                                string userid = item["UserId"].ToString();
                                VoucherHelper.ResetVoucherByUserID(userid);
                                if (!list.Contains(userid))
                                    list.Add(userid);
                            }
                        }
                        else
                        {
                            VoucherHelper.ResetVoucherByUserID(groupid);
                            SetUserIdToList(groupid, ref list);
                        }
                    }
                    else
                    //给角色分配角色
                    {
                        string auserId = suserId;
                        string groupid = tuserId;
                        // Role-to-role assignment passes type 2 and then clears caches exactly as
                        // the type 1 branch does.
                        rt = hoa.AssistantGroupAuth(auserId, groupid, state, 2, out retInfo);
                        var query = gs.FindUser(groupid);
                        //清空被分配账号的所有角色缓存
                        if (query.DataTable.Rows.Count > 0)
                        {
                            foreach (DataRow item in query.DataTable.Rows)
                            {
                                string userid = item["UserId"].ToString();
                                VoucherHelper.ResetVoucherByUserID(userid);
                                if (!list.Contains(userid))
                                    list.Add(userid);
                            }
                        }
                        else
                        {
                            VoucherHelper.ResetVoucherByUserID(groupid);
                            SetUserIdToList(groupid, ref list);
                        }
                    }
                }
                else
                {
                    //配置团队成员和团队角色授权
                    if (sType == 2)
                    {
                        // Any other skey, such as BelongGroup, acts only for sType 2 or 3. Other
                        // values change nothing and leave rt true and the list empty.
                        rt = hoa.AssistantBelongGroupAuth(suserId, tuserId, state, 2);
                        VoucherHelper.ResetVoucherByUserID(tuserId);
                        SetUserIdToList(tuserId, ref list);
                    }
                    else if (sType == 3)
                    {
                        rt = hoa.AssistantBelongGroupAuth(suserId, tuserId, state, 3);
                        VoucherHelper.ResetVoucherByUserID(tuserId);
                        SetUserIdToList(tuserId, ref list);
                    }
                }
                // Runs on every path that reaches here, whether or not the service calls returned
                // true.
                imenu.ResetMenuCache();
                //SaaS模式下，授权复制后立刻同步RDS缓存
                if (ServerConstants.GetDeploymentType() == EAP.DataStruct.Context.TPDeployment.DeploymentType.SaaS)
                {
                    // Under SaaS, only the ids gathered in list are resynced; for a role that was
                    // found, these are its member user ids.
                    IPrivilegeCacheService service = ServiceFactory.getService() as IPrivilegeCacheService;
                    service.SynCache(list);
                }
                // v is "true" or "false" in lower case, the form the client script compares
                // against, and r carries the service message.
                return new { v = rt.ToString().ToLower(), r = retInfo };
            }
        }
		/// <summary>
        /// 将传过来的userids字符串进行拆分
        /// </summary>
        /// <param name="userids"></param>
        /// <param name="list"></param>
        private void SetUserIdToList(string userids, ref List<string> list)
        {
            // Null or whitespace input adds nothing. Otherwise ids are split on commas and each is
            // added only if absent; "a,b,a" on an empty list gives [a, b].
            if (!string.IsNullOrWhiteSpace(userids))
            {
                if (userids.Contains(","))
                {
                    var users = userids.Split(',');
                    foreach (var uid in users)
                    {
                        if (!list.Contains(uid))
                            list.Add(uid);
                    }
                }
                else
                {
                    if (!list.Contains(userids))
                        list.Add(userids);
                }
            }
        }
        /// <summary>
        /// 赋给权限时,数据授权数据拷贝
        /// </summary>
        /// <param name="suserId"></param>
        /// <param name="tuserId"></param>
        /// <returns></returns>
        [AjaxMethod]
        public object DataAuthChangeType(string suserId, string tuserId)
        {
            // Data authorization is copied only when the source user is found. The result is false
            // otherwise, and no cache is touched.
            UserDTO s = us.FindById(suserId);
            UserDTO t = us.FindById(tuserId);
            bool rt = false;
            if (s != null && tuserId != null)
            {
               // CoverDataAuth's result becomes v. The menu cache and, under SaaS, the full
               // privilege cache are refreshed whatever it returns.
               rt= hrs.CoverDataAuth(suserId, tuserId);
                imenu.ResetMenuCache();
                //SaaS模式下，授权复制后立刻同步RDS缓存
                if (ServerConstants.GetDeploymentType() == EAP.DataStruct.Context.TPDeployment.DeploymentType.SaaS)
                {
                    // Unlike AuthChangeType, this calls SynCache with no id list.
                    IPrivilegeCacheService service = ServiceFactory.getService() as IPrivilegeCacheService;
                    service.SynCache();
                }    
            }
            // Returns only v, lower-cased as in AuthChangeType, with no message field.
            return new { v = rt.ToString().ToLower() };
        }

        /// <summary>
        /// Returns the ID of the first object FindGroupObjects gives for the id, or an empty string
        /// when there are none; AuthChangeType passes the result on as is.
        /// </summary>
        private string GetUser(string id)
        {
            var result = string.Empty;
            var dtos = us.FindGroupObjects(id);
            if (dtos.Count > 0)
            {
                result = Convert.ToString(dtos[0].ID);
            }
            return result;
        }
    }
}
