/*
 * Serves a page for managing users and user groups, with most of its work done through AjaxPro
 * methods that client script calls. On first load it registers the script and style resources and
 * the AjaxPro proxy, and in cloud deployments it shows a summary of the user quota. The Ajax
 * methods load the user/group tree one level at a time, run checks before a user or group is
 * deleted, carry out those deletes, answer session and existence queries, and remove a user's
 * collaboration app record. Services are fetched from ServiceFactory into fields when an instance
 * is constructed, and the methods share them. isEnabledMarketingOrgan is refreshed by Page_Load
 * and LoadTreeNodes and read by ParseTreeNodeInfo, so it must be set before any node is parsed.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Ufida.T.BAP.Web.Base;
using Ufida.T.EAP.UIP;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Privilege;
using Ufida.T.EAP.Privilege.Interface;
using Ufida.T.SM.AccountOption.Interface;
using Ufida.T.SM.Interface;
using Ufida.T.EAP;
using Ufida.T.EAP.AopBase;
using Ufida.T.UIP.Base;
using Ufida.T.EAP.DataStruct;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.Log;
using Ufida.T.EAP.CloudAuthentication.Interface;
using Ufida.T.EAP.WF.Interface;
using Ufida.T.EAP.CommonInterface.SystemManagement;
using Ufida.T.SM.UIP;
using Lanmeria.TP.EAP.Cloud.Interface;
using AjaxPro;

namespace Ufida.T.Privilege.UI
{
    /// <summary>
    /// Client script reaches every AjaxMethod member through a proxy under the name First;
    /// Page_Load registers that proxy on the first, non-postback load.
    /// </summary>
    [AjaxNamespace("First")]
    public class First : Ufida.T.EAP.PrivilegePageBase, 
        System.Web.SessionState.IRequiresSessionState
    {
        #region 私有字段
        /// <summary>
        /// Each initializer asks ServiceFactory.getService for a service and casts it explicitly to
        /// the declared interface, so a service of the wrong type throws while the page object is
        /// being constructed.
        /// </summary>
        private IGroupService gs = (IGroupService)ServiceFactory.getService();
        protected IUserService us = (IUserService)ServiceFactory.getService();
        private IAccountOptionService acoption = (IAccountOptionService)ServiceFactory.getService();
        private IAccount accounts = (IAccount)ServiceFactory.getService();
        private IFunctionAuthService functionAuth = (IFunctionAuthService)ServiceFactory.getService();
        //是否开启销售组织
        protected bool isEnabledMarketingOrgan = true;
        #endregion
        
        #region 控件
        //按钮
        protected HtmlInputButton GroupAdd;
        protected HtmlInputButton GroupModify;
        protected HtmlInputButton GroupDelete;
        protected HtmlInputButton UserAdd;
        protected HtmlInputButton UserModify;
        protected HtmlInputButton UserDel;
        protected HtmlInputButton btnAuth;
        protected HtmlInputButton btnMobileAuth;
        //标签
        protected System.Web.UI.WebControls.Label lblIntroduction;
        //层
        protected HtmlGenericControl divInfo;
        protected System.Web.UI.WebControls.Label Label1;
        //表单
        protected HtmlForm form1;

        #endregion

        #region 属性
        /// <summary>
        /// 获取用户配置
        /// </summary>
        protected new DefaultProfile Profile
        {
            // The explicit cast throws if the current profile is not a DefaultProfile.
            get { return (DefaultProfile)Context.Profile; }
        }
        /// <summary>
        /// 获取HTTP应用程序状态
        /// </summary>
        protected new HttpApplication ApplicationInstance
        {
            get
            {
                return Context.ApplicationInstance;
            }
        }
        #endregion
     
        #region 页面加载方法
        protected void Page_Load(object sender, EventArgs e)
        {
            // This runs before the try block and on postbacks too, so an exception thrown here
            // bypasses the page exception handler below.
            isEnabledMarketingOrgan = functionAuth.IsSetupMarketOrgan();
            try
            {
                // Resource and proxy registration happen only on the first request; postbacks skip
                // the whole block.
                if (!Page.IsPostBack)
                {
                    string[] jsFiles = new string[] { "Privilege" };
                    ResourceHelper.RegisterJSResource(this, jsFiles);
                    AjaxPro.Utility.RegisterTypeForAjaxNonDefaultScript(typeof(First));
                    new Ufida.T.EAP.BasePage().RegCtlCss(Page);
                    ISystemRunTime sysRunTime = ServiceFactory.getService() as ISystemRunTime;
                    TPDeployment.DeploymentType deployType = sysRunTime.GetDeploymentType();
                    // Only a Cloud deployment shows divInfo and fills the quota label; every other
                    // deployment type hides the block and never queries the quota services.
                    if (deployType == TPDeployment.DeploymentType.Cloud)
                    {
                        divInfo.Style.Add("display", "");
                        InitUserMsg();
                    }
                    else
                    {

                        divInfo.Style.Add("display", "none");
                    }
                }
            }
            catch (Exception ex)
            {
                // The factory picks a handler by the exception's type, and that handler renders
                // the failure against this page instead of letting it propagate.
                Ufida.T.UIP.Base.ExceptionHandler.ExceptionHandlerFactory.GetExceptionHandler(ex).Handle(Page);
            }
        }

        #endregion

        #region 初始化用户信息

        /// <summary>
        /// Computes the same quota text as GetUserMsg but writes it into lblIntroduction on the
        /// server; GetUserMsg returns it so the client can refresh the text without a postback.
        /// </summary>
        private void InitUserMsg()
        {
            // {0} is the current user count, {1} the maximum and {2} the number still creatable;
            // the markup and link are kept as HTML in the label.
            string strIntroduction = "已有用户数：{0}个 <br> 最大用户数：{1}个 <br> 还可创建用户数：{2}个  <a href='javascript:void(0)' onclick='showUserDetails();'>详细</a>";

            ISaasAuthentication userLimitService = ServiceFactory.getService() as ISaasAuthentication;
            UserInfo userInfo = TPContext.Current.User as UserInfo;
            // The as-cast yields a UserInfo, and a session that is not logged in throws
            // SessionException before any quota service is called.
            if (!userInfo.IsLogin)
            {
                throw new SessionException();
            }
            string tenantID = userInfo.AccountTrueID;
            int maxUserNum = userLimitService.GetUsers(tenantID); //此帐套最大用户数
            IUserService userService = ServiceFactory.getService() as IUserService;

            //获取当前用户数
            int userNum = userService.GetUserNum();

            int createdUserNum = 0;//还可创建的用户数

            // The remaining count is clamped at zero: a maximum of 10 with 7 users gives 3, while
            // a maximum of 5 with 8 users leaves 0 instead of -3.
            if (maxUserNum > userNum)
            {
                createdUserNum = maxUserNum - userNum;  //此账套还可创建用户数
            }

            //字符串格式化
            strIntroduction = string.Format(strIntroduction, userNum, maxUserNum, createdUserNum);

            //给控件赋值
            lblIntroduction.Text = strIntroduction;
        }

        /// <summary>
        /// Repeats the login check and quota arithmetic of InitUserMsg and returns the formatted
        /// HTML string to the Ajax caller.
        /// </summary>
        [AjaxMethod()]
        public string GetUserMsg()
        {
            string strIntroduction = "已有用户数：{0}个 <br> 最大用户数：{1}个 <br> 还可创建用户数：{2}个  <a href='javascript:void(0)' onclick='showUserDetails();'>详细</a>";

            ISaasAuthentication userLimitService = ServiceFactory.getService() as ISaasAuthentication;
            UserInfo userInfo = TPContext.Current.User as UserInfo;
            if (!userInfo.IsLogin)
            {
                throw new SessionException();
            }
            string tenantID = userInfo.AccountTrueID;
            int maxUserNum = userLimitService.GetUsers(tenantID); //此帐套最大用户数
            IUserService userService = ServiceFactory.getService() as IUserService;

            //获取当前用户数
            int userNum = userService.GetUserNum();

            int createdUserNum = 0;//还可创建的用户数

            if (maxUserNum > userNum)
            {
                createdUserNum = maxUserNum - userNum;  //此账套还可创建用户数
            }

            //字符串格式化
            strIntroduction = string.Format(strIntroduction, userNum, maxUserNum, createdUserNum);

            return strIntroduction;
        }

        /// <summary>
        /// Returns only the remaining count; for example, a maximum of 10 with 10 existing users
        /// gives 0, and exceeding the maximum also gives 0.
        /// </summary>
        [AjaxMethod()]
        public int GetUserNum()
        {
            ISaasAuthentication userLimitService = ServiceFactory.getService() as ISaasAuthentication;
            UserInfo userInfo = TPContext.Current.User as UserInfo;
            if (!userInfo.IsLogin)
            {
                throw new SessionException();
            }
            string tenantID = userInfo.AccountTrueID;
            int maxUserNum = userLimitService.GetUsers(tenantID); //此帐套最大用户数
            IUserService userService = ServiceFactory.getService() as IUserService;

            //获取当前用户数
            int userNum = userService.GetUserNum();

            int createdUserNum = 0;//还可创建的用户数

            if (maxUserNum > userNum)
            {
                createdUserNum = maxUserNum - userNum;  //此账套还可创建用户数
            }
            return createdUserNum;
        }

        /// <summary>
        /// Uses the same deployment-type test as Page_Load, returning true only for
        /// TPDeployment.DeploymentType.Cloud.
        /// </summary>
        [AjaxMethod()]
        public bool isPublicCloud()
        {
            bool result = false;
            ISystemRunTime sysRunTime = ServiceFactory.getService() as ISystemRunTime;
            Ufida.T.EAP.DataStruct.Context.TPDeployment.DeploymentType deployType = sysRunTime.GetDeploymentType();
            if (deployType == TPDeployment.DeploymentType.Cloud)
            {
                result = true;
            }
            return result;
        }
        #endregion

        #region 删除用户
        /// <summary>
        /// 删除用户
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        [AjaxMethod(HttpSessionStateRequirement.ReadWrite)]
        public string DeleteUser(string UserID)
        {
            // Returns a string code: "2" if the user is online, "1" if deleted, "0" if the service
            // reports failure, or otherwise error text. It runs none of the checks in IsCanDelUser
            // or DelBeforeChecked, so those guards only apply if they are called first.
            UserInfo userInfo = TPContext.Current.User as UserInfo;
            if (!userInfo.IsLogin)
            {
                throw new SessionException();
            }
            UserDTO user = us.FindById(UserID);
            string result = "0";
            // The account ID goes through Convert.ToInt32 and back to a string, so an ID such as
            // "007" is looked up as "7"; a non-numeric ID throws outside the try below.
            if (UserOnlineStatusHelp.ExistUserOnlineInf(UserID, Convert.ToInt32(userInfo.AccountID).ToString()) == true)
            {
                result = "2";
            }
            else
            {
                try
                {
                    if (us.Delete(user))
                    {
                        result = "1";
                    }
                    else
                    {
                        result = "0";
                    }
                }
                catch (BusinessException be)
                {
                    // A business error becomes the localized text stored under its ErrorCode in
                    // the Privilege resources, so callers must tell the codes "0", "1" and "2"
                    // apart from message text.
                    result = ResourceHelper.GetResourceValue("Privilege", be.ErrorCode);
                }
                catch (Exception e)
                {
                    result = e.Message;
                }
            }
            return result;
        }

        /// <summary>
        /// 补位0的情况
        /// </summary>
        /// <param name="Num"></param>
        /// <returns></returns>

        private string AddZero(int Num)
        {
            // Left-pads 0 to 99 to three digits: 7 gives "007", 42 gives "042", and 123 or -5 are
            // returned unchanged.
            string strNum = Num.ToString();
            if (Num >= 0 && Num <= 9)
            {
                strNum = "00" + Num.ToString();
            }
            else if (Num >= 10 && Num <= 99)
            {
                strNum = "0" + Num.ToString();
            }
            return strNum;
        }

        /// <summary>
        /// 删除用户前进行的检查
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        [AjaxMethod()]
        public string DelBeforeChecked(string userId)
        {

            IWFAuditService wa = (IWFAuditService)ServiceFactory.getService();
            // A true result means the user still has unhandled workflow tasks; the caller then
            // gets the Error005 message, and an empty string means there are none.
            bool canOpe = wa.CheckHasUnHandledWFTasksByUserID(userId);
            if (canOpe)
            {
                return Resources.Privilege.Error005;
            }
            return "";
        }

        /// <summary>
        /// 检查是否只有一个有效的账套管理员用户
        /// </summary>
        /// <param name="lastuid">返回最后一个有效的账套管理员用户的ID</param>
        /// <returns>若有效的账套管理员用户少于两个，返回True，否则返回False</returns>
        private bool IsLastAccountManager(ref string lastuid)
        {
            // Reads the members of group "5", the account-manager group, and looks up each member
            // with FindById. Only users who are found, not stopped and whose code differs from the
            // excluded code are counted.
            UFTable table = gs.FindUser("5");  //账套管理员组
            int count = 0;
            if (table.DataTable != null)
            {
                foreach (DataRow dr in table.DataTable.Rows)
                {
                    if (dr["UserID"] != null && dr["UserID"] != DBNull.Value)
                    {
                        string uid = dr["UserID"].ToString();
                        UserDTO user = us.FindById(uid);
                        if (user != null && user.IsStoped == false && user.Code != "lanmeriasimulateuser")
                        {
                            count++;
                            // lastuid ends up as the last counted user; if nobody is counted, it
                            // keeps whatever value the caller passed in.
                            lastuid = uid;
                        }
                    }
                }
            }

            // Zero counted managers also returns true, so the caller must compare lastuid before
            // refusing.
            if (count < 2)  //表示只有一个有效的账套管理员
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// 检查用户是否被引用,系统管理员不能删除
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        [AjaxMethod()]
        public bool IsCanDelUser(string userId)
        {
            //选择了用户，点击删除按钮
            bool bret = true;

            //如果是账套管理员，则判断账套中是否只剩余一个有效的账套管理员，必须要剩下一个，用来账套管理，则不允许删除账套管理员
            string acmanagerGroupId = "5";  //账套管理组
            // Only a user whose first group (from GetUser) is "5" is checked further; users in any
            // other group or in no group always get true.
            string userSubjection = GetUser(userId);
            if (userSubjection != "" && userSubjection.ToUpper().Trim() == acmanagerGroupId.ToUpper())
            {
                string lastuid = string.Empty;
                bool isLastAcountManager = IsLastAccountManager(ref lastuid);
                // Refuses only when the single remaining valid manager is this user. For example,
                // with valid managers A and B, deleting A passes this test and goes on to the
                // account check.
                if (isLastAcountManager && lastuid.Equals(userId, StringComparison.CurrentCultureIgnoreCase))
                {
                    return false;
                }

                UFTable table = accounts.GetAccounts();
                if (table.DataTable != null)
                {
                    foreach (DataRow dr in table.DataTable.Rows)
                    {
                        // The user also cannot be deleted if any account row names them in
                        // cAcc_MasterID; this comparison is exact and case-sensitive, unlike the
                        // one above.
                        if (dr["cAcc_MasterID"].ToString() == userId)
                        {
                            bret = false;
                            break;
                        }
                    }
                }
            }
            return bret;
        }


        #endregion

        #region 删除组
        /// <summary>
        /// 删除组
        /// </summary>
        /// <param name="GroupID"></param>
        /// <returns></returns>
        [AjaxMethod()]
        public int DeleteGroup(string GroupID)
        {

            try
            {
                // The group service receives a UserDTO carrying only the ID and a Deleted status.
                UserDTO user = new UserDTO();
                user.ID = GroupID;
                user.Status = Ufida.T.EAP.Domains.DTOStatus.Deleted;
                // Return codes: 3 for the built-in group "15", 1 when the delete succeeds, 2 when
                // the service returns false, and 0 for a DataException; any other exception
                // propagates to the caller.
                if (GroupID.Equals("15", StringComparison.CurrentCultureIgnoreCase))
                {
                    return 3;//不允许删除内置组
                }
                bool retBool = gs.Delete(user);
                if (retBool)
                {
                    return 1;
                }
                else
                {
                    return 2;
                    
                }
            }
            catch (DataException)
            {
                return 0;
            }


        }
        #endregion

        #region 检查用户是否存在
        [AjaxMethod()]
        public bool CheckUserExist(string userId)
        {
            bool bResult = true;
            UserDTO userInst = null;
            // Existence is judged by a non-empty Code on the returned object, not by whether the
            // lookup returned an object.
            userInst = us.FindById(userId);

            if (string.IsNullOrEmpty(userInst.Code))
            {
                bResult = false;
            }
            return bResult;
        }

        [AjaxMethod()]
        public bool CheckUser(string groupNum)
        {
            // Delegates directly to the group service's CheckUser with the given group number.
            return gs.CheckUser(groupNum);
        }

        /// <summary>
        /// Returns the ID of the first group object found for the user, or an empty string when
        /// there is none; IsCanDelUser compares this value with "5".
        /// </summary>
        public string GetUser(string id)
        {
            string groupID = string.Empty;
            List<UserDTO> list = us.FindGroupObjects(id);
            if (list.Count > 0)
            {
                groupID = Convert.ToString(list[0].ID);
            }
            return groupID;
        }
        #endregion

        #region 检查组是否存在
        [AjaxMethod()]
        public bool ExistedGroupName(string groupID)
        {
            // Compares groupID with the id column of every group row, not with a name; any exact
            // match gives true, and a null or empty table gives false.
            DataTable dt = gs.FindAll().DataTable;

            bool returns = false;

            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr["id"].ToString() == groupID)
                    {
                        returns = true;
                    }

                }
                if (returns == true)
                {
                    returns = true;
                }
                else
                {
                    returns = false;
                }
            }
            else
            {
                returns = false;
            }


            return returns;
        }
        #endregion

        #region 检查会话是否超时

        /// <summary>
        /// 检查会话是否超时
        /// </summary>
        /// <returns></returns>
        [AjaxMethod(HttpSessionStateRequirement.ReadWrite)]
        public string CheckSessionTimeout()
        {
            // The direct cast means a non-UserInfo user throws, while a null user yields
            // "sessionnull"; the client receives only these two strings.
            UserInfo userInfo = (UserInfo)TPContext.Current.User;
            if (userInfo == null)
            {
                return "sessionnull";
            }
            else
            {
                return "sessionnotnull";
            }
        }
        /// <summary>
        /// 获取当前登录用户的Id
        /// </summary>
        /// <returns></returns>
        [AjaxMethod()]
        public string GetCurrentUserId()
        {
            // Returns the logged-in user's UserID from the current context.
            UserInfo userInfo = TPContext.Current.User as UserInfo;
            return userInfo.UserID;
        }
        #endregion

        #region 加载树节点
        /// <summary>
        /// 加载树节点
        /// </summary>
        /// <returns></returns>
        [AjaxMethod()]
        public List<TreeNodeInfo> LoadTreeNodes(string value)
        {
            //是否开启了销售组织
            isEnabledMarketingOrgan = functionAuth.IsSetupMarketOrgan();
            #region 

            //获取用户信息
            DataTable dt = us.ConstructUserMenu().DataTable;

            //定义集和保存孩子结点信息，以便在客户端处理
            List<Ufida.T.BAP.Web.Base.TreeNodeInfo> treeNodeList = new List<Ufida.T.BAP.Web.Base.TreeNodeInfo>();

            //处理根结点以外的孩子结点
            if (value != "root")
            {
                //客户端传来的根据结点的id为父结点id查找对应的结点集
                foreach (DataRow dr in dt.Select("ParentID='" + value.Replace("'", "") + "'", "MarketingName asc,Name asc"))
                {
                    //解析数据
                    TreeNodeInfo treeNodeInfo = ParseTreeNodeInfo(dr);
                    // Child nodes are always sent as leaves; only root nodes below get a real test
                    // for whether they have children.
                    treeNodeInfo.IsLeaf = true;   // 取消标记，以便由客户端判断


                    treeNodeList.Add(treeNodeInfo);

                }
            }
            else
            {
                //获得根结点
                foreach (DataRow dr in dt.Rows)
                {
                    // The root level holds the rows whose ParentID is DBNull; each of them is
                    // shown with the folder image.
                    if (dr["ParentID"] is DBNull)
                    {
                        TreeNodeInfo treeNodeInfo = ParseTreeNodeInfo(dr);
                        treeNodeInfo.IsLeaf = true;   // 取消标记，以便由客户端判断
                        treeNodeInfo.ImageUrl = "Style/image/folder.png";

                        //查找该结点的下一级结点
                        foreach (DataRow rows in dt.Rows)
                        {
                            // Scans every row for a child of this root, so the work grows with the
                            // square of the row count. For example, root Id "5" plus any row with
                            // ParentID "5" makes the node expandable.
                            if (rows["ParentID"].ToString() == dr["Id"].ToString())
                            {
                                treeNodeInfo.IsLeaf = false;   // 取消标记，以便由客户端判断

                                break;
                            }
                        }
                        treeNodeList.Add(treeNodeInfo);
                    }
                }
            }
            #endregion

            #region 特殊处理：将外部APP和自动任务的一级目录添加至树根，平移到与“登录授权”同级
            // Children of node "11" are appended at the top level after the real roots, with the
            // same sort order; if node "11" is expanded, the same rows come back there as well.
            if (value == "root")
            {
                foreach (DataRow dr in dt.Select("ParentID='11'", "MarketingName asc,Name asc"))
                {
                    //解析数据
                    TreeNodeInfo treeNodeInfo = ParseTreeNodeInfo(dr);
                    treeNodeInfo.IsLeaf = true;   // 取消标记，以便由客户端判断

                    treeNodeList.Add(treeNodeInfo);
                }
            }
            #endregion

            return treeNodeList;
        }

        /// <summary>
        /// 数据解析
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        private Ufida.T.BAP.Web.Base.TreeNodeInfo ParseTreeNodeInfo(DataRow dr)
        {
            // Builds the label as an optional "(MarketingName)" prefix, then RealName or Name,
            // then "(Name)" for rows without a Category. For example, MarketingName "Sales",
            // RealName "Admin", Name "admin" and no Category give "(Sales)Admin(admin)".
            TreeNodeInfo treeNodeInfo = new TreeNodeInfo();
            //结点的Text需要特殊处理
            string strText = string.Empty;

            // The marketing prefix depends on isEnabledMarketingOrgan, so the flag's value at
            // parse time decides whether it appears.
            if (isEnabledMarketingOrgan == true && dr["MarketingName"] != DBNull.Value)
            {
                strText += "("+dr["MarketingName"]+")";
            }

            if (dr["RealName"] is DBNull)
            {
                strText += dr["Name"].ToString();
            }
            else
            {
                strText += dr["RealName"].ToString();
            }

            if (dr["Category"] is DBNull)
            {
                //1.判断用户名是否为空
                if (dr["Name"] is DBNull || string.IsNullOrEmpty(dr["Name"].ToString().Trim()))
                {
                    strText = strText ?? "";
                }
                else
                {
                    strText = strText + "("+dr["Name"].ToString()+")";
                }
            }



            //准备结点的Value
            string Id_parentId = string.Empty;
            // The Value packs three '#'-separated parts: the lowercased Id, "Enable" or "Disable",
            // and the Category. For example, Id "5" gives "5#Disable#" followed by the category
            // text, which is empty for DBNull.
            Id_parentId = dr["Id"].ToString().ToLower();  // 因为账套管理员的Id为大写，在窗口加载是判断有问题，所以转化为小写。
            // A DBNull parent becomes an empty string so the case-insensitive comparison with "5"
            // below does not throw.
            string parentId = dr["ParentID"] is DBNull ? "" : dr["ParentID"].ToString();

            //账套管理员的ID
            string acmanager = "5";


            //账套管理员的节点不可以删除
            if (Id_parentId.Equals(acmanager, StringComparison.CurrentCultureIgnoreCase) || parentId.Equals(acmanager, StringComparison.CurrentCultureIgnoreCase))
            {
                // The account-manager group and its direct members are always marked Disable,
                // whether or not they are stopped; only the stopped suffix depends on isStop.
                Id_parentId = Id_parentId + "#" + "Disable";
                // A boolean column renders as "True" through ToString, which is what both stop
                // checks compare against.
                if (dr["isStop"].ToString() == "True")
                {
                    strText = strText + " (" + ResourceHelper.GetResourceValue("Privilege", "IsStoped") + ")";
                }
            }
            else if (dr["isStop"].ToString() == "True")
            {
                Id_parentId = Id_parentId + "#" + "Disable";
                strText = strText + " (" + ResourceHelper.GetResourceValue("Privilege", "IsStoped") + ")";
            }
            else
            { Id_parentId = Id_parentId + "#" + "Enable"; }

            Id_parentId = Id_parentId + "#" + dr["Category"].ToString();


            //准备结点的显示和编程使用的信息
            treeNodeInfo.Text = HttpUtility.HtmlEncode(strText);
            treeNodeInfo.Value = Id_parentId;
            return treeNodeInfo;
        }
        #endregion

        #region 判断用户是否加入销售组织
        [AjaxMethod()]
        public bool CheckUserJoinOrg(string userId)
        {
            ICollaborationAppService appService = ServiceFactory.getService() as ICollaborationAppService;

            // The answer depends only on whether the current cloud user's app record is non-null;
            // userId is not passed to the service.
            if (appService.GetCurCloudUserAppDTO() != null)
            {
                return true;
            }
            return false;

        }
        [AjaxMethod()]
        public bool UserQuitOrg(string userId)
        {
            try
            {
                ICollaborationAppService appService = ServiceFactory.getService() as ICollaborationAppService;
                // Any exception from the delete is caught and reported only as false, so the
                // caller gets no error detail.
                appService.DeleteCloudUserAppDTOByTUserId(userId);
                return true;
            }
            catch
            {

                return false;
            }


        }
        #endregion
    }
}
