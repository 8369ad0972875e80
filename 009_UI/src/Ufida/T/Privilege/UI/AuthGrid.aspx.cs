/*
 * Builds the function and field authorization grid for one user or role. Only the first,
 * non-postback request does this: it resolves the actor, collects the menu codes of the chosen
 * menu tree and loads function and field authorization rows from the services. It pivots those
 * rows into dtbig, with one row per menu and one string column per privilege, then turns dtbig's
 * columns into grid columns and a multirow header XML. State passes between steps through instance
 * fields, so order matters: isFilterHeadQuartersData and actorID must be set before any filter
 * expression is built, function columns and authDataTable must exist before field data is merged,
 * and IsMultColumn fills keyWords just before GetMultiColumn reads it. Count-limited menus hide
 * privileges beyond their allowed count and get an AllLink cell and a trailing 全部 link column
 * instead, while the AjaxPro methods answer later client calls about the session and control
 * pages.
 */
using AjaxPro;
using Smart.Web.UI.WebControls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Ufida.T.EAP;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.DataStruct.PDM.PdmBase;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.EAP.Privilege;
using Ufida.T.EAP.Privilege.DTO;
using Ufida.T.EAP.Privilege.Interface;
using Ufida.T.EAP.PubServices;
using Ufida.T.EAP.Utils;
using Ufida.T.EAP.Utils.Data;
using Ufida.T.EAP.Utils.Security;
// Would hide System.ValueType for the code under Ufida.T.EAP, and nothing of it is used here:
// using Ufida.T.EAP.ValueType;
using Ufida.T.EAP.WebControls.Grid;
using Ufida.T.SM.AccountInfo.DTO;
using Ufida.T.SM.AccountOption.Interface;
using Ufida.T.SM.Interface;
using Ufida.T.SM.Login.UIP;
using Ufida.T.UIP.Base;
using Ufida.T.UIP.Base.ExceptionHandler;
using UserDTO = Ufida.T.EAP.Privilege.UserDTO;

namespace Ufida.T.Privilege.UI
{
    /// <summary>
    /// 功能授权
    /// </summary>
    public partial class AuthGridPage : PrivilegePageBase
    {
        /// <summary>
        /// 选取的树结构ID选项
        /// </summary>
        private string innerTreeSelect;
        /// <summary>
        /// 申请权限校验
        /// </summary>
        public static string MenucodeAndTreeTitle;
        /// <summary>
        /// 用户服务
        /// </summary>
        IUserService us = (IUserService)ServiceFactory.getService();
        /// <summary>
        /// 角色授权服务
        /// </summary>
        IGroupService gs = (IGroupService)ServiceFactory.getService();
        /// <summary>
        /// 菜单服务
        /// </summary>
        IMenuService ms = (IMenuService)ServiceFactory.getService();
        /// <summary>
        /// 持有功能点服务
        /// </summary>
        IHoldFunctionAuthService hoa = (IHoldFunctionAuthService)ServiceFactory.getService();
        /// <summary>
        /// 字段授权服务
        /// </summary>
        IFieldAuthService fas = (IFieldAuthService)ServiceFactory.getService();
        /// <summary>
        /// 参数服务
        /// </summary>
        IAccountOptionService iaccountoption = (IAccountOptionService)ServiceFactory.getService();
        /// <summary>
        /// 菜单树关系
        /// </summary>
        private List<MenuTreeRelationDTO> listRelation = new List<MenuTreeRelationDTO>();
        /// <summary>
        /// 功能授权操作数据初始化用户ID
        /// </summary>
        public string actorID = string.Empty;
        /// <summary>
        /// 用户类型
        /// </summary>
        public string actorType = string.Empty;
        /// <summary>
        /// 营销用户
        /// </summary>
        public bool isFilterHeadQuartersData = false;
        /// <summary>
        /// 用户数据
        /// </summary>
        public UserDTO actorUser = null;
        /// <summary>
        /// 角色数据
        /// </summary>
        public UserDTO actorGroup = null;
        /// <summary>
        /// 营销授权属性名称
        /// </summary>
        /// <remarks>新增调整部门所属授权只读用户</remarks>
        public string belongType = string.Empty;
        /// <summary>
        /// 是否启用营销组织
        /// </summary>
        private bool isEnabledMarketingOrgan = true;
        /// <summary>
        /// 功能点keyword
        /// </summary>
        private string keyword = "Read,Edit";
        /// <summary>
        /// fun keyword列表
        /// </summary>
        private IList<string> keyWords = new List<string>();
        /// <summary>
        /// 受限节点keyword中英文对照
        /// </summary>
        private Dictionary<string, string> keyWordSources = new Dictionary<string, string>();
        /// <summary>
        /// 是否显示全部
        /// </summary>
        private bool IsShowAllBtn = false;
        /// <summary>
        /// 控件服务
        /// </summary>
        IFunctionAuthService functionAuth = (IFunctionAuthService)ServiceFactory.getService();
        /// <summary>
        /// 权限表
        /// </summary>
        private DataTable authDataTable;
        /// <summary>
        /// 菜单跟操作关系
        /// </summary>
        private DataTable dtFunPageAll = new DataTable();
        /// <summary>
        /// 需显示全部链接的菜单编码
        /// </summary>
        public List<string> AllLinkRowCode = new List<string>();
        /// <summary>
        /// 控件之间的父子关系
        /// </summary>
        public string ControlRelation = "[]";
        /// <summary>
        /// 是否合并
        /// </summary>
        private int rowSpanNum = 1;
        /// <summary>
        /// 页面头信息
        /// </summary>
        private StringBuilder headerXML = new StringBuilder();
        /// <summary>
        /// 第一行标题
        /// </summary>
        private StringBuilder headRowOneXML = new StringBuilder();
        /// <summary>
        /// 第二行标题
        /// </summary>
        private StringBuilder headRowTwoXML = new StringBuilder();
        /// <summary>
        /// 表格数据
        /// </summary>
        DataTable dtbig = new DataTable();

        /// <summary>
        /// 选取的树结构ID选项
        /// </summary>
        public string TreeSelect
        {
            // Prefers the value set during this request and falls back to the session entry, so a
            // later request with treeId "field" can reuse the tree id stored by an earlier one;
            // the result is null when neither exists.
            get { return innerTreeSelect ?? TPContext.Current.Session["AuthGridPage.TreeSelect"] as string; }
            // Writes both the field and the session entry so the value survives into later
            // requests of the same session.
            set { innerTreeSelect = value; TPContext.Current.Session["AuthGridPage.TreeSelect"] = value; }
        }

        /// <summary>
        /// 页面加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Registers the page type with AjaxPro on every request, postbacks included, so the
            // client can call the AjaxMethod members CheckSessionTimeout and CheckControlPage.
            AjaxPro.Utility.RegisterTypeForAjax(typeof(AuthGridPage));
            // Runs before the postback check, so every response of this page, not only the first
            // one, is marked as expired and not cacheable.
            ClearCache();

            // All grid building happens only on the first request; on a postback Page_Load does
            // nothing beyond the AjaxPro registration and the cache headers.
            if (!this.Page.IsPostBack)
            {
                // 不是POST回发
                string[] paraSome = new string[2];
                // paraSome[0] holds the menu tree id and paraSome[1] the includeField flag; either
                // may be null when it is absent from the query string.
                paraSome[0] = Request.QueryString["treeId"];
                paraSome[1] = Request.QueryString["includeField"];

                // actorType has to be set before GetGroupID runs, because GetGroupID reads it to
                // choose between a user lookup and a role lookup.
                actorType = HttpInterceptor.HtmlEncode(Request.QueryString["actorType"]);
                // actorID may come back replaced by a group id from FindGroupObjects, and every
                // later step uses this returned value.
                actorID = GetGroupID(Request.QueryString["actorID"]);

                // "field" reuses the tree id kept in TreeSelect from an earlier request of the session
                // instead of the query string value.
                if (paraSome[0] != "field")
                {
                    // Any other value, null included, becomes the new TreeSelect and is stored in
                    // the session.
                    this.TreeSelect = paraSome[0];
                }
                else
                {
                    // Example: a request with treeId=abc stores abc, and a later request with
                    // treeId=field loads the grid for tree abc again.
                    paraSome[0] = this.TreeSelect;
                }

                // Must precede GetGridData, because the filter flag decides which menus and rows
                // the head-office removal and GetfilterExpressionCommon let through.
                SetIsHeadQuarters();

                // Fills dtbig and authDataTable; GenerateGridColumnByData below depends on both.
                GetGridData(paraSome);

                // 是否包括自定义字段的授权。
                bool isControlFields = (paraSome[1] != "0");

                // isControlFields is true for any includeField value except "0", a missing
                // parameter included, and lets the function name column become a link that calls
                // OpenCustomFields.
                GenerateGridColumnByData(isControlFields);

                //营销授权属性
                belongType = Request.QueryString["belongType"];
                var typeList = Request.QueryString["type"];
                // The grid becomes read-only here only when belongType is BelongGroup and type is
                // User; AuthGrid_PreRender applies its own wider BelongGroup check on every
                // request.
                if (belongType == "BelongGroup" && typeList == "User")
                {
                    AuthGrid.ReadOnly = true;
                }
            }
        }

        /// <summary>
        /// 清空缓存
        /// </summary>
        private void ClearCache()
        {
            // Buffers the response and sets an absolute expiry one second in the past, Expires 0,
            // no-cache headers and NoCache cacheability, so browsers and proxies fetch the
            // authorization grid again instead of showing a stored copy.
            System.Web.HttpContext.Current.Response.Buffer = true;
            System.Web.HttpContext.Current.Response.ExpiresAbsolute = System.DateTime.Now.AddSeconds(-1);
            System.Web.HttpContext.Current.Response.Expires = 0;
            System.Web.HttpContext.Current.Response.CacheControl = "no-cache";
            System.Web.HttpContext.Current.Response.AddHeader("Pragma", "No-Cache");
            System.Web.HttpContext.Current.Response.Cache.SetCacheability(System.Web.HttpCacheability.NoCache);
            System.Web.HttpContext.Current.Response.Cache.SetExpires(System.DateTime.Now.AddSeconds(-1));
        }

        private string GetGroupID(string actorID)
        {
            // FindGroupObjects is queried with the raw actorID; when it returns any entry, the
            // first entry's ID replaces actorID unless that ID's text is "11", in which case the
            // original actorID is kept.
            List<UserDTO> listUser = us.FindGroupObjects(actorID);

            if (listUser.Count > 0 && Convert.ToString(listUser[0].ID).ToLower() != "11".ToLower())
            {
                actorID = Convert.ToString(listUser[0].ID);
            }


            // The comparison ignores case, so "User" and "USER" both take the user path; an empty
            // or any other actorType goes straight to the role lookup.
            if (actorType.Equals("user", StringComparison.CurrentCultureIgnoreCase))
            {
                actorUser = us.FindById(actorID);
                // A missing user, or one whose ID is null, falls back to a role lookup with the
                // same id, leaving actorUser null and actorGroup set, so a role id passed with
                // actorType user still resolves.
                if (actorUser == null || actorUser.ID == null)
                {
                    actorUser = null;
                    actorGroup = gs.FindById(actorID);
                }
            }
            else
            {
                actorGroup = gs.FindById(actorID);
            }
            // Returns the possibly replaced id, which Page_Load stores back into actorID.
            return actorID;
        }
        /// <summary>
        /// 判断是不是营销用户
        /// </summary>
        private void SetIsHeadQuarters()
        {
            #region 是否启用组织体系

            // 获取是否启用组织体系
            isEnabledMarketingOrgan = functionAuth.IsSetupMarketOrgan();

            // isFilterHeadQuartersData ends up as the inverse of IsHeadMarketingOrgan(actorID);
            // true turns on the actor-specific filter expression, the removal of head-office menus
            // and the removal of grid rows without a menu relation.
            if (us.IsHeadMarketingOrgan(actorID))
            {
                isFilterHeadQuartersData = false;
            }
            else
            {
                isFilterHeadQuartersData = true;
            }

            #endregion
        }
        /// <summary>
        /// 生成功能表头   (修复：数据库自定义顺序后，即打即流方式不能正确生成列头)
        /// </summary>
        /// <param name="menuCodeList">菜单编码集合</param>
        private void GenerateFuncColumn(IList<string> menuCodeList)
        {
            // With filtering on, the menu tree relations are requested for this actor as well;
            // listRelation is read later by CheckInColumn, IsInMorePage and the row removal in
            // GenerateGridColumnByData.
            if (isFilterHeadQuartersData)
            {
                listRelation = ms.GetMenuTreeRelationByMenuCode(menuCodeList, actorID);
            }
            else
            {
                listRelation = ms.GetMenuTreeRelationByMenuCode(menuCodeList);
            }


            DataTable optionList = ms.FindOperationList(menuCodeList).DataTable;

            // Copy then Clear keeps optionList's schema in dtFunPageAll without its rows, so only
            // the rows passing the filter expression below are imported; an empty expression lets
            // every row through.
            dtFunPageAll = optionList.Copy();
            dtFunPageAll.Clear();
            DataRow[] drs = optionList.Select(GetfilterExpressionCommon());
            foreach (DataRow dr in drs)
            {
                dtFunPageAll.ImportRow(dr);
            }
            // GetFuncColumn reduces optionList to one row per privilegeName, so each privilege
            // becomes at most one grid column even when several menus offer it.
            DataTable dtField = GetFuncColumn(optionList);
            // dtbig is rebuilt from scratch here; the field columns added later by
            // GenerateFieldColumn are appended after these function columns.
            dtbig.Columns.Clear();
            dtbig.Rows.Clear();
            DataColumn dcName = new DataColumn();
            // The first column is named by the localized FunctionName resource and the second is
            // menuCode; GenerateGridColumnByData treats these first two columns as read-only text
            // and all later ones as checkboxes.
            dcName.ColumnName = ResourceHelper.GetResourceValue("Privilege", "FunctionName");
            dtbig.Columns.Add(dcName);
            DataColumn dcMenuCode = new DataColumn();
            dcMenuCode.ColumnName = "menuCode";
            dtbig.Columns.Add(dcMenuCode);
            // Columns are added in tabIndex order, so a reordering of operations in the database
            // changes the column order in the grid.
            foreach (DataRow dr in dtField.Select("", "tabIndex"))
            {
                // CheckInColumn may also set IsShowAllBtn and add to AllLinkRowCode, which is why
                // the AllLink check below has to run after this loop.
                if (CheckInColumn(dr["privilegeName"].ToString()))
                {
                    DataColumn dataColumn = new DataColumn();
                    dataColumn.ColumnName = dr["privilegeName"].ToString();
                    dataColumn.Caption = dr["title"].ToString();
                    dataColumn.DataType = typeof(string);
                    if (dataColumn.ExtendedProperties.Count == 0)
                    {
                        // authType 0 marks a function column while field columns get 1, and
                        // GenerateCheckBoxColumn later copies the value into the grid column's
                        // ExtendedProperties.
                        dataColumn.ExtendedProperties.Add("authType", 0);
                    }
                    dtbig.Columns.Add(dataColumn);
                }
            }
            // The AllLink column is appended last; its cells hold the menuCode of rows that have
            // privileges beyond the menu's allowed control count.
            if (IsShowAllBtn)
            {
                DataColumn dataColumn = new DataColumn();
                dataColumn.ColumnName = "AllLink";
                dataColumn.Caption = ResourceHelper.GetResourceValue("Privilege", "AllSelectd").Trim();
                dataColumn.DataType = typeof(string);
                dtbig.Columns.Add(dataColumn);
            }
        }
        /// <summary>
        /// 打即来，控制按钮数量方法
        /// </summary>
        /// <param name="menuCode">菜单Code</param>
        /// <param name="privilegeName">功能点Code</param>
        /// <returns></returns>
        private int IsInMorePage(string menuCode, string privilegeName)
        {
            // Returns 1 when privilegeName sits beyond the allowed count of menuCode's operations
            // and 0 otherwise, including for an empty dtFunPageAll or a menu without a
            // count-limited relation.
            int all = 0;
            if (dtFunPageAll == null || dtFunPageAll.Rows.Count == 0)
            {
                return all;
            }
            DataRow[] allRows = dtFunPageAll.Select("privilegeName='" + privilegeName + "'", "menuCode");
            MenuTreeRelationDTO relation = listRelation.Find((o) => o.MenuCode == menuCode && o.IsControlShowNum == true);
            if (relation == null)
            {
                return all;
            }
            // Position comes from the menu's operations ordered by TabIndex. Example: with
            // ControlNum 3 and operations A, B, C, D in that order, D has i=3, so i+1=4 > 3 and D
            // returns 1, while A to C return 0.
            DataRow[] rows = dtFunPageAll.Select("menuCode='" + menuCode + "'", "TabIndex");
            for (int i = 0; i < rows.Length; i++)
            {
                if (rows[i]["privilegeName"].ToString() == privilegeName && i + 1 > relation.ControlNum)
                {
                    return 1;
                }
            }
            return all;
        }
        /// <summary>
        /// 判断功能点是否生成列，打即来，控制按钮数量
        /// </summary>
        /// <param name="privilegeName">功能点Code</param>
        /// <returns></returns>
        private bool CheckInColumn(string privilegeName)
        {
            // Without any menu tree relation no menu is count-limited, so every privilege gets a
            // column.
            bool isCan = true; //默认可以显示
            if (listRelation == null || listRelation.Count == 0)
            {
                return isCan;
            }
            // Every menu that offers this privilege is checked, since one privilege column serves
            // all menu rows.
            DataRow[] rows = dtFunPageAll.Select("privilegeName='" + privilegeName + "'", "menuCode");
            string menuCode = string.Empty;
            int checkShow = 0;
            foreach (DataRow dr in rows)
            {
                menuCode = dr["menuCode"].ToString();
                var onlyRow = listRelation.Find((o) => o.MenuCode == menuCode && o.IsControlShowNum == true);
                if (onlyRow != null)
                {
                    DataRow[] nrows = dtFunPageAll.Select("menuCode='" + menuCode + "'", "TabIndex");
                    for (int i = 0; i < nrows.Length; i++)
                    {
                        // When the privilege falls beyond the menu's ControlNum it is hidden for
                        // that menu. The All column is turned on, and the menu code is recorded in
                        // AllLinkRowCode once even if several of the menu's privileges are hidden.
                        if (nrows[i]["privilegeName"].ToString() == privilegeName && i + 1 > onlyRow.ControlNum)
                        {
                            isCan = false;
                            IsShowAllBtn = true;
                            checkShow++;
                            //限制空间数目影藏。某菜单关联的功能点对应多张表时。第一行为全选，第二行为全部。
                            if (AllLinkRowCode.Contains(menuCode)) { break; }
                            AllLinkRowCode.Add(menuCode);
                            break;
                        }
                    }
                }
            }
            //当前菜单下的所有功能点中存在打即来控制按钮数量。且全选部分存在于[全选]，[全部]中的
            if (checkShow > 0 && checkShow == rows.Length)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 获取功能数据展示
        /// </summary>
        /// <param name="userID">用户、角色 ID</param>
        /// <param name="treeId">菜单 Tree ID</param>
        /// <param name="menuCodes">菜单编码集合</param>
        private void GetFuncAuthData(string userID, string treeId, IList<string> menuCodes)
        {
            // This overload passes the tree id to the service and is used for menu lists
            // containing cm06; both overloads replace authDataTable and then rebuild
            // ControlRelation from it.
            authDataTable = hoa.GetFunctionAuthInfo(userID, treeId, menuCodes).DataTable;
            SetParentRelation(authDataTable);
        }
        /// <summary>
        /// 获取功能数据展示
        /// </summary>
        /// <param name="userID">用户、角色 ID</param>
        /// <param name="menuCodes">菜单编码集合</param>
        private void GetFuncAuthData(string userID, IList<string> menuCodes)
        {
            // Same as the tree-scoped overload but without the tree id; GetFieldAuthData merges
            // the field rows into this table afterwards.
            authDataTable = hoa.GetFunctionAuthInfo(userID, menuCodes).DataTable;
            SetParentRelation(authDataTable);
        }

        /// <summary>
        /// 设置控件之间的父级关系
        /// </summary>
        /// <param name="dt">数据表</param>
        private void SetParentRelation(DataTable dt)
        {
            // Rows whose ControlID is null or 0 have no parent control; isNull maps null to 0, so
            // both kinds are left out.
            DataRow[] hasParentRows = dt.Select("isNull(ControlID,0) <> 0");
            List<ControlRelation> ctrlRelationList = new List<ControlRelation>();

            string controlidParent = string.Empty;
            string menuCodeParent = string.Empty;
            string controlNameParent = string.Empty;
            foreach (DataRow dr in hasParentRows)
            {
                controlidParent = dr["ControlID"].ToString();
                // The parent is the row whose ID equals the child's ControlID; the lookup runs on
                // authDataTable, which is the table passed in at both call sites, and a child
                // whose parent is not found is skipped.
                DataRow[] rows = authDataTable.Select("ID='" + controlidParent + "'");
                if (rows.Length > 0)
                {
                    menuCodeParent = rows[0]["menuCode"].ToString();
                    controlNameParent = rows[0]["privilegeName"].ToString();
                    //父控件
                    if (!ctrlRelationList.Exists((o) => o.Code == menuCodeParent && o.Name == controlNameParent))
                    {
                        // This local list of children hides the listRelation field inside this
                        // block; a parent entry is created with its first child the first time its
                        // pair of menu code and privilege name is seen.
                        List<ControlRelation> listRelation = new List<ControlRelation>();
                        listRelation.Add(new ControlRelation()
                        {
                            Code = dr["menuCode"].ToString(),
                            Name = dr["privilegeName"].ToString()
                        });
                        ctrlRelationList.Add(new ControlRelation()
                        {
                            Code = menuCodeParent,
                            Name = controlNameParent,
                            Children = listRelation
                        });
                    }
                    else
                    {
                        // Later children of an existing parent are appended only when the same
                        // menu code and privilege name are not already listed, so duplicate rows
                        // yield one child.
                        var ctrlChilds = ctrlRelationList.Find((o) => o.Code == menuCodeParent && o.Name == controlNameParent).Children;
                        //子控件
                        if (!ctrlChilds.Exists((o) => o.Code == dr["menuCode"].ToString() && o.Name == dr["privilegeName"].ToString()))
                        {
                            ctrlRelationList.Find((o) => o.Code == menuCodeParent && o.Name == controlNameParent).Children.Add(new ControlRelation()
                            {
                                Code = dr["menuCode"].ToString(),
                                Name = dr["privilegeName"].ToString()
                            });
                        }
                    }
                }
            }
            StringBuilder sbControlRelation = new StringBuilder();
            bool isUncheck = false;
            string uncheckValue = "false";
            // The SM StdAccount option value "1" sets Uncheckdo to "true" on every parent entry; a
            // missing option or any other value gives "false".
            AccInformationDTO accInfo = iaccountoption.GetAccountInfo("SM", "StdAccount");
            if (accInfo != null)
            {
                isUncheck = accInfo.Value == "1";

                if (isUncheck)
                {
                    uncheckValue = "true";
                }
            }

            for (int i = 0; i < ctrlRelationList.Count; i++)
            {
                if (i > 0)
                {
                    sbControlRelation.Append(",");
                }
                // The JSON is built by hand. Example: parent (m1, P) with children (m1, A) and
                // (m2, B) gives
                // {"Code":"m1","Name":"P","Uncheckdo":"false","Childs":[{"Code":"m1","Name":"A"},{"Code":"m2","Name":"B"}]},
                // and entries are separated by commas.
                sbControlRelation.AppendFormat(@"{{""Code"":""{0}"",""Name"":""{1}"",""Uncheckdo"":""{2}"",""Childs"":[", ctrlRelationList[i].Code, ctrlRelationList[i].Name, uncheckValue);
                for (int c = 0; c < ctrlRelationList[i].Children.Count; c++)
                {
                    if (c > 0)
                    {
                        sbControlRelation.Append(",");
                    }
                    sbControlRelation.AppendFormat(@"{{""Code"":""{0}"",""Name"":""{1}""}}", ctrlRelationList[i].Children[c].Code, ctrlRelationList[i].Children[c].Name);
                }
                sbControlRelation.Append("]}");
            }
            // With no parent-child pairs ControlRelation stays "[]", matching its initial value.
            ControlRelation = "[" + sbControlRelation.ToString() + "]";
        }
        /// <summary>
        /// 生成功能权限数据
        /// </summary>
        /// <param name="userID">用户ID</param>
        /// <param name="treeId">菜单Tree ID</param>
        /// <param name="menuCodes">菜单编码－集合</param>
        private void GetFuncData(string userID, string treeId, IList<string> menuCodes)
        {
            // Columns come first, because GenerateFuncColumn resets dtbig and sets listRelation
            // and dtFunPageAll, which GenerateGridData reads later together with authDataTable.
            GenerateFuncColumn(menuCodes);
            GetFuncAuthData(userID, treeId, menuCodes);
        }

        /// <summary>
        /// 生成功能权限数据
        /// </summary>
        /// <param name="userID">用户ID</param>
        /// <param name="menuCodes">菜单编码 集合</param>
        private void GetFuncData(string userID, IList<string> menuCodes)
        {
            GenerateFuncColumn(menuCodes);
            GetFuncAuthData(userID, menuCodes);
        }
        /// <summary>
        /// 获取授权数据和表格列
        /// </summary>
        /// <param name="paraSome">树ID + 包括字段 合集 </param>
        private void GetAuthDataAndGridColumn(string[] paraSome)
        {
            // 根据菜单树ID得到，菜单的编码列表
            IList<string> menuCodeList = ms.GetMenuCodeList(paraSome[0]);
            //新增营销菜单实现（1.功能点列表显示,2.功能点菜单列表，3.品牌，4，授权）
            if (isFilterHeadQuartersData)
            {
                // For a filtered actor, every head-office menu code is taken out of the list
                // before any columns or authorization rows are requested, so those menus never
                // reach the grid.
                List<string> headOfficeList = ms.GetALLHeadOfficeMenuCode();
                foreach (var item in headOfficeList)
                {
                    menuCodeList.Remove(item);
                }
            }

            // When the resolved actorID is empty, the raw actorID request parameter is used
            // instead; Request.Params also searches form, cookie and server variables besides the
            // query string.
            if (string.IsNullOrEmpty(actorID))
            {
                actorID = Convert.ToString(Request.Params["actorID"]);
            }

            // Only lists containing the menu code cm06, in either of the two spellings checked,
            // use the overloads that also pass the tree id to the services.
            if (menuCodeList.Contains("cm06") || menuCodeList.Contains("CM06"))
            {
                GetFuncData(actorID, paraSome[0], menuCodeList);
                // Field data is loaded after function data because GetFieldAuthData merges into
                // the authDataTable that GetFuncAuthData created; includeField "0" skips it, but a
                // missing value does not.
                if (paraSome[1] != "0") // 0 表示只获取基本的授权
                {
                    GetFieldData(actorID, paraSome[0], menuCodeList);
                }
            }
            else
            {
                // 先获取功能的权限表
                GetFuncData(actorID, menuCodeList);
                if (paraSome[1] != "0") // 0 表示只获取基本的授权
                {
                    GetFieldData(actorID, menuCodeList);
                }

            }
        }

        /// <summary>
        /// 生成字段权限数据
        /// </summary>
        /// <param name="userID">用户ID</param>
        /// <param name="treeId">菜单Tree ID</param>
        /// <param name="menuCodes">菜单编码－集合</param>
        private void GetFieldData(string userID, string treeId, IList<string> menuCodes)
        {
            // The field columns are appended to dtbig, after the function columns, before the
            // field authorization rows are merged.
            GenerateFieldColumn(menuCodes);
            GetFieldAuthData(userID, treeId, menuCodes);
        }

        /// <summary>
        /// 生成字段权限数据
        /// </summary>
        /// <param name="userID">用户ID</param>
        /// <param name="menuCodes">菜单编码－集合</param>
        private void GetFieldData(string userID, IList<string> menuCodes)
        {
            GenerateFieldColumn(menuCodes);
            GetFieldAuthData(userID, menuCodes);
        }

        /// <summary>
        /// 获取字段权限数据
        /// </summary>
        /// <param name="userID">用户ID</param>
        /// <param name="treeId">菜单Tree ID</param>
        /// <param name="menuCodes">菜单编码－集合</param>
        private void GetFieldAuthData(string userID, string treeId,
                    IList<string> menuCodes)
        {
            // Merge appends the field authorization rows to authDataTable, so GenerateGridData
            // sees function and field rows in one table, told apart by AuthType.
            DataTable dt = fas.GetBusinessFieldAuth(userID, treeId, menuCodes).DataTable;
            authDataTable.Merge(dt);
        }

        /// <summary>
        /// 获取字段权限数据
        /// </summary>
        /// <param name="userID">用户ID</param>
        /// <param name="menuCodes">菜单编码－集合</param>
        private void GetFieldAuthData(string userID, IList<string> menuCodes)
        {
            DataTable dt = fas.GetBusinessFieldAuth(userID, menuCodes).DataTable;
            authDataTable.Merge(dt);
        }

        /// <summary>
        /// 生成字段表头，  (修复：数据库自定义顺序后，即打即流方式不能正确生成列头)
        /// </summary>
        /// <param name="menuCodeList">菜单编码集合</param>
        private void GenerateFieldColumn(IList<string> menuCodeList)
        {
            // 字段菜单
            DataTable optionList = ms.FindFieldList(menuCodeList).DataTable;
            // Yields one entry per field privilege; GetFieldColumn combines isHasUpdate across
            // duplicate rows.
            DataTable dtField = GetFieldColumn(optionList);
            // Each field yields a main column plus optional _Read and _Edit columns. Example:
            // field Price with both flags gives Price, Price_Read and Price_Edit in that order,
            // which IsMultColumn later recognizes as one header group spanning the two
            // sub-columns.
            for (int i = 0; i < dtField.Rows.Count; i++)
            {
                DataColumn dataColumn = new DataColumn();
                // 列头
                dataColumn.Caption = dtField.Rows[i]["title"].ToString();
                dataColumn.ColumnName = dtField.Rows[i]["privilegeName"].ToString();

                if (dataColumn.ExtendedProperties.Count == 0)
                {
                    // authType 1 marks field columns, as against 0 for function columns.
                    dataColumn.ExtendedProperties.Add("authType", 1);
                }

                // 当前值
                dataColumn.DataType = typeof(string);
                // 是否存在此列
                if (dataColumn.ColumnName != "")
                {
                    dtbig.Columns.Add(dataColumn);
                }
                // Fills the localized Read and Edit captions once per page instance before the
                // lookups below; the dictionary indexer throws KeyNotFoundException on a missing
                // key, so this has to come first.
                InitKeywordSources();
                if (Convert.ToBoolean(dtField.Rows[i]["isHasRead"]))
                {
                    DataColumn dataColumn1 = new DataColumn();
                    dataColumn1.ColumnName = dtField.Rows[i]["privilegeName"].ToString() + "_Read";
                    dataColumn1.Caption = this.keyWordSources["Read"];
                    if (dataColumn1.ExtendedProperties.Count == 0)
                    {
                        dataColumn1.ExtendedProperties.Add("authType", 1);
                    }
                    dataColumn1.DataType = typeof(string);
                    if (dataColumn1.ColumnName != "")
                    {
                        dtbig.Columns.Add(dataColumn1);
                    }
                }
                if (Convert.ToBoolean(dtField.Rows[i]["isHasUpdate"]))
                {
                    DataColumn dataColumn1 = new DataColumn();
                    dataColumn1.ColumnName = dtField.Rows[i]["privilegeName"].ToString() + "_Edit";
                    dataColumn1.Caption = this.keyWordSources["Edit"];
                    if (dataColumn1.ExtendedProperties.Count == 0)
                    {
                        dataColumn1.ExtendedProperties.Add("authType", 1);
                    }
                    dataColumn1.DataType = typeof(string);
                    if (dataColumn1.ColumnName != "")
                    {
                        dtbig.Columns.Add(dataColumn1);
                    }
                }
            }
        }

        /// <summary>
        /// 获取表格数据
        /// </summary>
        /// <param name="paraSome">树ID + 包括字段 合集 </param>
        private void GetGridData(string[] paraSome)
        {
            // Columns and authorization data come first, then the rows that fill those columns.
            GetAuthDataAndGridColumn(paraSome);
            GenerateGridData();
        }
        /// <summary>
        /// 生成表格数据
        /// </summary>
        private void GenerateGridData()
        {
            // 菜单编码 功能点code 备注 有编辑/读取
            // 先处理功能的数据
            if (authDataTable == null || authDataTable.Rows.Count == 0)
            {
                dtbig.Clear();
            }
            // Rows are filtered like the column sources and sorted by menuIndex and menucode, so
            // all rows of one menu are adjacent; the loop below relies on that to pivot each run
            // of equal menuCode into one dtbig row.
            DataRow[] draw = authDataTable.Select(GetfilterExpressionCommon(), "menuIndex,menucode");

            string menuCodeTemp = "";
            string privilegeNameTemp = string.Empty;
            // menuCodeTemp tracks the menu of the row being filled and privilegeNameTemp the last
            // privilege seen, both starting from the first sorted row; an empty selection clears
            // dtbig and the loop does nothing.
            if (draw.Length > 0)
            {
                menuCodeTemp = draw[0]["menuCode"].ToString();
                privilegeNameTemp = draw[0]["privilegeName"].ToString();
            }
            else
            {
                dtbig.Clear();
            }

            DataRow dr = null;
            String functionCode = "";
            string menuCodeRow = string.Empty;
            for (int i = 0; i < draw.Length; i++)
            {
                functionCode = draw[i]["privilegeName"].ToString();
                menuCodeRow = draw[i]["menuCode"].ToString();
                // Rows whose privilege has no dtbig column, such as privileges dropped by
                // CheckInColumn, fill no cell. They still update privilegeNameTemp, and when such
                // a row is the very last one, the pending row is finished and added here.
                if (!dtbig.Columns.Contains(functionCode))
                {
                    if (dr != null && i == draw.Length - 1)
                    {
                        dr[ResourceHelper.GetResourceValue("Privilege", "FunctionName")] = draw[i]["Name"].ToString();
                        dr["menuCode"] = menuCodeRow;
                        if (IsInMorePage(menuCodeRow, functionCode) != 0)
                        {
                            dr["AllLink"] = menuCodeRow;
                        }
                        dtbig.Rows.Add(dr);
                    }
                    privilegeNameTemp = functionCode;
                    continue;
                }
                if (dr == null)
                {
                    // The output row is created lazily at the first row that has a column, and
                    // afterwards each time a menu run ends.
                    dr = dtbig.NewRow();
                }
                if (menuCodeRow == menuCodeTemp)
                {
                    //自顶向下继承  对当前权限的影响
                    if (draw[i]["AuthState"] is System.DBNull)
                    {

                        // A null AuthState means the privilege is not granted, so every cell
                        // written in this branch gets "false". AuthType 1 rows are field rows and
                        // write their _Read and _Edit cells only when the field has those columns.
                        if (draw[i]["AuthType"].ToString() == "1")
                        {
                            if (Convert.ToBoolean(draw[i]["ishasread"]))
                            {
                                string funPrivilegeRead = functionCode + "_Read";
                                dr[funPrivilegeRead] = "false";
                            }
                            if (Convert.ToBoolean(draw[i]["ishasupdate"]))
                            {
                                string funPrivilegeWrite = functionCode + "_Edit";
                                dr[funPrivilegeWrite] = "false";
                            }
                        }
                        else
                        {

                            //功能菜单可以有多个表头,打即来，控制按钮数量限制
                            if (IsInMorePage(menuCodeRow, functionCode) == 0)
                            {
                                if (functionCode != "")
                                {
                                    dr[functionCode] = "false";
                                }
                            }
                            else
                            {
                                // A function privilege beyond the menu's control count gets no
                                // cell; instead the row's AllLink cell takes the menu code, so the
                                // All link column shows a link for this row.
                                dr["AllLink"] = menuCodeRow;
                            }
                        }

                    }
                    else
                    {
                        // A non-null AuthState means granted. For field rows, privilegetype "1"
                        // grants read only and any other value grants read and edit; for example,
                        // privilegetype 1 on a field with both columns writes _Read "true" and
                        // _Edit "false".
                        if (draw[i]["AuthType"].ToString() == "1")
                        {
                            int intRead = 0;
                            int intWrite = 0;
                            string ope = draw[i]["privilegetype"].ToString();
                            if (ope == "1")
                            {
                                intRead = 1;
                                intWrite = 0;
                            }
                            else
                            {
                                intRead = 1;
                                intWrite = 1;
                            }
                            if (Convert.ToBoolean(draw[i]["ishasread"]))
                            {
                                string funPrivilegeRead = functionCode + "_Read";
                                dr[funPrivilegeRead] = intRead == 1 ? "true" : "false";
                            }
                            if (Convert.ToBoolean(draw[i]["ishasupdate"]))
                            {
                                string funPrivilegeWrite = functionCode + "_Edit";
                                dr[funPrivilegeWrite] = intWrite == 1 ? "true" : "false";
                            }
                        }
                        else
                        {

                            //功能菜单可以有多个表头,打即来，控制按钮数量限制
                            if (IsInMorePage(menuCodeRow, functionCode) == 0)
                            {
                                if (functionCode != "")
                                {
                                    dr[functionCode] = "true";
                                }
                            }
                            else
                            {
                                dr["AllLink"] = menuCodeRow;
                            }
                        }
                    }
                    // At the last sorted row the pending row is finished with that row's Name and
                    // menuCode and added; cells never written stay DBNull, and the checkbox
                    // columns are created with HiddenNullValue set.
                    if (i == draw.Length - 1)
                    {
                        dr[ResourceHelper.GetResourceValue("Privilege", "FunctionName")] = draw[i]["Name"].ToString();
                        dr["menuCode"] = menuCodeRow;
                        dtbig.Rows.Add(dr);
                    }
                }
                else
                {
                    // A new menuCode closes the current row: its name and menu code come from the
                    // previous sorted row, the AllLink check uses the previous menu and privilege,
                    // the row is added and a fresh one is started.
                    dr[ResourceHelper.GetResourceValue("Privilege", "FunctionName")] = draw[i - 1]["Name"].ToString();
                    dr["menuCode"] = draw[i - 1]["menuCode"].ToString();
                    if (IsInMorePage(menuCodeTemp, privilegeNameTemp) != 0)
                    {
                        dr["AllLink"] = menuCodeTemp;
                    }
                    dtbig.Rows.Add(dr);
                    dr = dtbig.NewRow();
                    menuCodeTemp = menuCodeRow;
                    privilegeNameTemp = functionCode;
                    // Decrementing i makes the loop process this same source row again, now as the
                    // first row of the new menu. Example: for rows m1/A, m1/B, m2/A, at i=2 the m1
                    // row is added and i drops to 1, so the next pass handles m2/A at i=2 in the
                    // same-menu branch.
                    i--;
                }
            }
        }

        /// <summary>
        /// 生成 Grid 的列
        /// </summary>
        private void GenerateGridColumnByData(bool isControlFields = false)
        {
            if (dtbig != null && dtbig.Rows.Count > 0)
            {
                #region 处理营销部分Row
                // For a filtered actor, rows whose menuCode has no entry in listRelation are
                // dropped; they are collected first and removed afterwards, because removing rows
                // while enumerating dtbig.Rows would throw.
                if (isFilterHeadQuartersData)
                {
                    List<DataRow> dtList = new List<DataRow>();
                    foreach (DataRow dr in dtbig.Rows)
                    {
                        if (!listRelation.Exists((o) => o.MenuCode == dr["menuCode"].ToString()))
                        {
                            dtList.Add(dr);
                        }
                    }
                    foreach (var item in dtList)
                    {
                        dtbig.Rows.Remove(item);
                    }
                }
                #endregion
                // The header is a head element with one row, or two rows when any field column
                // group exists; rowSpanNum is not known until all columns have been seen, so a
                // {rowSpanNum} placeholder is written and replaced at the end.
                headerXML.Append("<?xml version='1.0' encoding='gb2312'?><head>");
                headRowOneXML.Append("<row>");

                // 在 Grid 中，根据列集合，生成列数据等
                AuthGrid.AutoGenerateColumns = false;
                // When IsShowAllBtn is set, count leaves out the final column of dtbig; the
                // AllLink column is also skipped by name below and is added separately after the
                // loop.
                int count = dtbig.Columns.Count;
                //是否存在全部的span列
                if (IsShowAllBtn)
                {
                    count -= 1;
                }
                var currentType = GetVersionType();
                for (int i = 0; i < count; i++)
                {
                    string curColumnName = dtbig.Columns[i].ColumnName;

                    //营销版隐藏上架控件
                    if (curColumnName.Equals("AllLink"))
                    {
                        continue;
                    }
                    // In the MB version the mbPublish column gets neither a header cell nor a grid
                    // column.
                    if (currentType == VersionTypeEnum.MBVersion && ("mbPublish".Equals(curColumnName,
                        System.StringComparison.InvariantCultureIgnoreCase)))
                    {
                        continue;
                    }
                    //是否有多树结构变化，如果有，rowSpanNum = 2
                    //并且生成col定义到headRowOneXML
                    if (IsMultColumn(curColumnName, i))
                    {
                        //只修改这个变量一次用来确定是否已经创建headRowTwoXML
                        //当前col开始位置
                        int curColumnIndex = i;
                        // A group of field sub-columns puts a colSpan cell in the first header row
                        // and its sub-column cells in the second, so once any group exists every
                        // single column's rowSpan becomes 2.
                        if (rowSpanNum != 2)
                        {
                            rowSpanNum = 2;
                        }
                        //創建headRowTwoXML
                        if (headRowTwoXML.Length == 0)
                        {
                            headRowTwoXML.Append("<row>");
                        }
                        //获取该col内多个col的数理 i
                        i = GetMultiColumn(curColumnName, i);
                        // GetMultiColumn returns the index of the last sub-column it consumed, so
                        // i - curColumnIndex is the number of sub-columns. Example: Price at 5,
                        // Price_Read at 6 and Price_Edit at 7 return 7 and give colSpan 2; the
                        // loop's i++ continues at 8, and the main Price column gets no grid
                        // column.
                        headRowOneXML.AppendFormat("<col colSpan='{0}'>{1}</col>", i - curColumnIndex, dtbig.Columns[curColumnIndex].Caption);
                    }
                    else
                    {
                        // Each single column gets one header cell with an HTML-escaped checkbox
                        // calling OnColSelected(0, columnName, true), plus the {rowSpanNum}
                        // placeholder filled in at the end.
                        headRowOneXML.Append("<col rowSpan='{rowSpanNum}'>" + dtbig.Columns[i].Caption + "&lt;input type='checkbox' onClick= 'OnColSelected(0,&quot;" + dtbig.Columns[i].ColumnName + "&quot;,true)' / &gt;</col>");

                        // The first two columns are the function name and menuCode columns built
                        // by GenerateFuncColumn, and they become read-only text columns.
                        if (i < 2)
                        {
                            //表数据，设所有数据项都为只读
                            var grdCol = new TextBoxColumn();
                            grdCol.FieldName = curColumnName;
                            grdCol.ColumnName = curColumnName;
                            grdCol.ReadOnly = true;


                            // When the column name equals the literal 功能点名称, the plain text column
                            // is hidden and a frozen column 180 wide is shown instead: a link
                            // calling OpenCustomFields when field authorization is included,
                            // otherwise read-only text. The other of the first two columns, such
                            // as menuCode, is 115 wide.
                            if (curColumnName == "功能点名称")
                            {
                                grdCol.Width = new Unit(180);
                                grdCol.Visible = false;
                                if (isControlFields)
                                {
                                    var grdColLink = new LinkColumn(curColumnName, curColumnName);
                                    grdColLink.OnClientClick = "OpenCustomFields";
                                    grdColLink.FieldName = curColumnName;
                                    grdColLink.Width = new Unit(180);
                                    grdColLink.HorizontalAlign = HorizontalAlign.Left;
                                    AuthGrid.FrozenColumns.Add(grdColLink);
                                }
                                //功能点不做链接
                                else
                                {
                                    var grdColLink1 = new TextBoxColumn();
                                    grdColLink1.FieldName = curColumnName;
                                    grdColLink1.ColumnName = curColumnName;
                                    grdColLink1.ReadOnly = true;
                                    grdColLink1.Width = new Unit(180);
                                    grdColLink1.HorizontalAlign = HorizontalAlign.Left;
                                    AuthGrid.FrozenColumns.Add(grdColLink1);
                                }
                            }
                            else
                            {
                                grdCol.Width = new Unit(115);
                            }
                            AuthGrid.Columns.Add(grdCol);
                        }
                        else  //复选框
                        {
                            // Every later column becomes a checkbox column carrying its authType;
                            // its width is 12 per caption character plus 20, so a 4-character
                            // caption gives 68.
                            GenerateCheckBoxColumn(curColumnName,
                                dtbig.Columns[i].ExtendedProperties["authType"],
                                dtbig.Columns[i].DataType.ToString(),
                                dtbig.Columns[i].Caption.Length * 12 + 20);
                        }
                    }
                }
                //新增全部按钮
                if (IsShowAllBtn)
                {
                    var allLink = ResourceHelper.GetResourceValue("Privilege", "AllSelectd").Trim();
                    // The doubled braces make AppendFormat write a literal {rowSpanNum}, so this
                    // cell gets the same placeholder replacement as the single columns.
                    headRowOneXML.AppendFormat("<col rowSpan='{{rowSpanNum}}'>{0}</col>", allLink);
                    // The All column binds to AllLink, whose cells hold a menu code only for rows
                    // with hidden privileges, and calls OpenAll on the client.
                    var grdColLink = new LinkColumn("AllLink", "全部");
                    grdColLink.OnClientClick = "OpenAll";
                    grdColLink.Visible = true;
                    grdColLink.LinkText = "全部";
                    AuthGrid.Columns.Add(grdColLink);
                }

                headRowOneXML.Append("</row>");
                //判断headRowTwoXML是否包含，可能为空
                if (headRowTwoXML.Length > 0)
                {
                    headRowTwoXML.Append("</row>");
                }

                headerXML.Append(headRowOneXML.ToString() + headRowTwoXML.ToString());
                headerXML.Append("</head>");
                // rowSpanNum is 1 without field groups and 2 with them; every placeholder is
                // replaced before the XML is handed to the grid together with dtbig as its data
                // source.
                AuthGrid.MultirowHeaderXml = headerXML.ToString().Replace("{rowSpanNum}", rowSpanNum.ToString());
                AuthGrid.DataSource = dtbig;
            }
            else
            {
                // With no rows the grid is cleared, loses its columns and is disabled.
                AuthGrid.Clear();
                AuthGrid.Columns.Clear();
                AuthGrid.Enabled = false;
            }
        }
        /// <summary>
        /// 获取版本类型
        /// </summary>
        /// <returns></returns>
        private VersionTypeEnum GetVersionType()
        {
            IBuildInfo bi = ServiceFactory.getService() as IBuildInfo;
            ProductBuildInfo pbi = bi.GetProductBuildInfo();
            return pbi.VersionType;
        }

        /// <summary>
        /// 获取带有控件的菜单列表 
        /// </summary>
        /// <returns></returns>
        public string GetControlIDCode()
        {
            // Returns "[]" when authDataTable has not been loaded in this page instance, as on a
            // postback, or when the needed columns are missing.
            if (authDataTable == null || !authDataTable.Columns.Contains("ControlID") || !authDataTable.Columns.Contains("menuCode"))
            {
                return "[]";
            }
            AccInformationDTO accInfo = iaccountoption.GetAccountInfo("SM", "StdAccount");
            // Menus with controls are listed only when the SM StdAccount option is "1"; otherwise
            // the result is "[]".
            if (accInfo != null && accInfo.Value == "1")
            {
                //取不重复的存在跳转的mewnuCode集
                List<string> uniMenus = new List<string>();
                DataRow[] drs = authDataTable.Select("ControlID is not null and ControlID >0");
                string menuCode = string.Empty;
                foreach (DataRow dr in drs)
                {
                    if (dr["menuCode"] != System.DBNull.Value)
                    {
                        menuCode = dr["menuCode"].ToString();
                        // Keeps each menu code once, in first-seen order; for example, controls in
                        // menus m1, m2, m1 give ["m1","m2"].
                        if (!string.IsNullOrEmpty(menuCode) && !uniMenus.Contains(menuCode))
                        {
                            uniMenus.Add(menuCode);
                        }
                    }
                }
                StringBuilder sbNoRelationMenuCode = new StringBuilder();
                sbNoRelationMenuCode.Append("[");
                foreach (string item in uniMenus)
                {
                    // A length above 2 means an item has already been written after the opening
                    // bracket, since each quoted nonempty code adds at least three characters, so
                    // the first item gets no comma.
                    if (sbNoRelationMenuCode.Length > 2)
                    {
                        sbNoRelationMenuCode.Append(",");
                    }
                    sbNoRelationMenuCode.AppendFormat(@"""{0}""", item);
                }
                sbNoRelationMenuCode.Append("]");
                return sbNoRelationMenuCode.ToString();
            }
            return "[]";
        }
        /// <summary>
        /// 某单元格是否存在多列结构
        /// </summary>
        /// <param name="columnName"></param>
        /// <param name="columnIndex"></param>
        /// <returns></returns>
        private bool IsMultColumn(string columnName, int columnIndex)
        {
            // keyWords is rebuilt for this column and left filled, because GetMultiColumn, called
            // right after a true result, reads it to test the second sub-column.
            keyWords.Clear();
            foreach (string key in this.keyword.Split(','))
            {
                keyWords.Add(columnName + "_" + key);
            }
            // Returns true only when the next column is named columnName plus _Read or _Edit; for
            // example, Price followed by Price_Edit is true, and Price followed by Amount is
            // false.
            if (columnIndex + 1 < dtbig.Columns.Count)
            {
                var curColumnName = dtbig.Columns[columnIndex + 1].ColumnName;
                if (keyWords.Contains(curColumnName))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 初始化keywordSources
        /// </summary>
        private void InitKeywordSources()
        {
            // Fills once per page instance from the keyword string, mapping Read and Edit to their
            // localized captions; an already filled dictionary is left as is, which avoids
            // duplicate-key errors from Add.
            if (keyWordSources.Count == 0)
            {
                foreach (string key in this.keyword.Split(','))
                {
                    keyWordSources.Add(key, ResourceHelper.GetResourceValue("Privilege", key));
                }
            }
        }

        /// <summary>
        /// 生成复选框列
        /// </summary>
        /// <param name="fieldName">列名</param>
        /// <param name="extProperties">扩展属性</param>
        /// <param name="dataType">数据类型</param>
        /// <param name="Caption">标题文本(用于计算)</param>
        private void GenerateCheckBoxColumn(string fieldName,
            string extProperties, string dataType, string Caption)
        {
            // The width comes from the caption length: 12 per character plus 20.
            GenerateCheckBoxColumn(fieldName, extProperties, dataType, Caption.Length * 12 + 20);
        }

        /// <summary>
        /// 生成复选框列
        /// </summary>
        /// <param name="fieldName">列名</param>
        /// <param name="extProperties">扩展属性</param>
        /// <param name="dataType">数据类型</param>
        /// <param name="colWidth">列宽度</param>
        private void GenerateCheckBoxColumn(string fieldName,
            object extProperties, string dataType, int colWidth)
        {
            var grdCol = new CheckBoxColumn();
            grdCol.FieldName = fieldName;

            grdCol.ColumnName = fieldName;
            // A null authType leaves the grid column's ExtendedProperties unset.
            if (extProperties!=null)
            {
                
            grdCol.ExtendedProperties = extProperties.ToString();
            }
            
            grdCol.DataType = dataType;
            grdCol.HorizontalAlign = HorizontalAlign.Center;
            grdCol.VerticalAlign = Smart.Web.UI.WebControls.VerticalAlign.Middle;
            grdCol.HiddenNullValue = true;
            grdCol.Width = new Unit(colWidth);
            AuthGrid.Columns.Add(grdCol);
        }

        /// <summary>
        /// 获取多col的Range长度
        /// </summary>
        /// <param name="columnName"></param>
        /// <param name="columnIndex"></param>
        /// <returns></returns>
        private int GetMultiColumn(string columnName, int columnIndex)
        {
            InitKeywordSources();
            // The column after columnIndex is always a sub-column, as IsMultColumn has just
            // checked; its header cell passes 1 to OnColSelected, marking the second header row.
            string keyName = dtbig.Columns[columnIndex + 1].ColumnName;
            string tempKeyValue = string.Empty;
            string readOrWrite = string.Empty;
            string colwidthKey = string.Empty;
            string readOrWriteResx = keyWordSources[keyName.Substring(keyName.LastIndexOf('_') + 1)];

            //添加th头
            headRowTwoXML.AppendFormat("<col>{0}</col>", dtbig.Columns[columnIndex + 1].Caption + "&lt;input type='checkbox' onClick= 'OnColSelected(1,&quot;" + dtbig.Columns[columnIndex + 1].ColumnName + "&quot;,true)' / &gt;");
            // The first sub-column's width is derived from the main column's caption, while the
            // second sub-column uses its own caption.
            GenerateCheckBoxColumn(keyName, dtbig.Columns[columnIndex + 1].ExtendedProperties["authType"].ToString(), dtbig.Columns[columnIndex + 1].DataType.ToString(), dtbig.Columns[columnIndex].Caption);

            // A second sub-column is taken only when it also belongs to this field; each consumed
            // sub-column advances columnIndex by one, so the result is the index of the last
            // sub-column.
            if (columnIndex + 2 < dtbig.Columns.Count)
            {
                tempKeyValue = dtbig.Columns[columnIndex + 2].ColumnName;
                readOrWrite = tempKeyValue.Substring(tempKeyValue.LastIndexOf('_') + 1);
                if (keyWords.Contains(tempKeyValue))
                {
                    string readOrWrite1 = keyWordSources[readOrWrite];

                    //添加th头
                    headRowTwoXML.AppendFormat("<col>{0}</col>", dtbig.Columns[columnIndex + 2].Caption + "&lt;input type='checkbox' onClick= 'OnColSelected(1,&quot;" + dtbig.Columns[columnIndex + 2].ColumnName + "&quot;,true)' / &gt;");
                    GenerateCheckBoxColumn(tempKeyValue, dtbig.Columns[columnIndex + 2].ExtendedProperties["authType"].ToString(), dtbig.Columns[columnIndex + 2].DataType.ToString(), dtbig.Columns[columnIndex + 2].Caption);
                    columnIndex += 1;
                }
            }

            columnIndex += 1;
            return columnIndex;
        }

        /// <summary>
        /// 生成功能表头
        /// </summary>
        /// <param name="dtFun">功能权限表</param>
        /// <returns>表头顺序表</returns>
        private DataTable GetFuncColumn(DataTable dtFun)
        {
            DataTable dtFunc = new DataTable("fdsa");
            dtFunc.Columns.Add("title", typeof(string));
            dtFunc.Columns.Add("tabIndex", typeof(int));
            dtFunc.Columns.Add("privilegeName", typeof(string));
            String functionCode = null;
            // Sorting by privilegeName puts duplicates next to each other, so comparing with the
            // previous kept name, ignoring case, is enough to keep one row per privilege; title
            // and TabIndex come from the first row of each run.
            DataRow[] draw = dtFun.Select(GetfilterExpressionCommon(), "privilegeName");
            foreach (DataRow dr in draw)
            {
                if (functionCode == null || !ColumnEqual(functionCode, dr["privilegeName"].ToString()))
                {
                    DataRow row = dtFunc.NewRow();
                    functionCode = dr["privilegeName"].ToString();

                    row["title"] = dr["title"].ToString();
                    row["tabIndex"] = dr["TabIndex"];
                    row["privilegeName"] = functionCode;
                    dtFunc.Rows.Add(row);
                }
            }
            return dtFunc;
        }

        /// <summary>
        /// 生成字段权限表头
        /// </summary>
        /// <param name="dtField">字段权限表</param>
        /// <returns>表头顺序表</returns>
        private DataTable GetFieldColumn(DataTable dtField)
        {
            DataTable dtFun = new DataTable("fdsa");
            dtFun.Columns.Add("title", typeof(string));
            dtFun.Columns.Add("isHasRead", typeof(bool));
            dtFun.Columns.Add("isHasUpdate", typeof(bool));
            dtFun.Columns.Add("privilegeName", typeof(string));
            String functionCode = null;
            int i = 0;
            // Duplicates are grouped by the same sort-and-compare scheme as in GetFuncColumn.
            DataRow[] draw = dtField.Select(GetfilterExpressionCommon(), "privilegeName");
            foreach (DataRow dr in draw)
            {
                if (functionCode == null || !ColumnEqual(functionCode, dr["privilegeName"].ToString()))
                {
                    DataRow row = dtFun.NewRow();
                    functionCode = dr["privilegeName"].ToString();

                    row["title"] = dr["title"].ToString();
                    // isHasRead comes from the first row of a run only, while isHasUpdate becomes
                    // True when any row of the run has it. Example: rows (Price, read, no update)
                    // and (Price, read, update) give one Price row with both flags.
                    row["isHasRead"] = Convert.ToBoolean(dr["isHasRead"].ToString());
                    row["isHasUpdate"] = Convert.ToBoolean(dr["isHasUpdate"].ToString());

                    row["privilegeName"] = functionCode;
                    dtFun.Rows.Add(row);
                    // i counts the kept rows, so Rows[i - 1] is the row of the current run.
                    i++;
                }
                else if (ColumnEqual(functionCode, dr["privilegeName"].ToString())
                    && Convert.ToBoolean(dr["isHasUpdate"]))
                {
                    dtFun.Rows[i - 1]["isHasUpdate"] = "True";
                }
            }
            return dtFun;
        }

        /// <summary>
        /// 获取过滤表达式
        /// </summary>
        private string GetfilterExpressionCommon()
        {
            String filterExpression = string.Empty;

            //营销账号：菜单选项过滤
            if (isFilterHeadQuartersData)
            {
                // With filtering on, the expression comes from GetFilterCantAuth for the current
                // actorID, so actorID and isFilterHeadQuartersData have to be set first; otherwise
                // the empty expression makes every Select that uses it return all rows.
                filterExpression += functionAuth.GetFilterCantAuth(actorID);
            }
            return filterExpression;
        }
        /// <summary>
        /// 忽略大小写判断
        /// </summary>
        /// <param name="a">列a</param>
        /// <param name="b">列b</param>
        /// <returns>结果</returns>
        private bool ColumnEqual(string a, string b)
        {
            // a must not be null; the callers test functionCode for null before calling.
            return a.Equals(b, System.StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Grid 绑定数据之前触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void AuthGrid_PreRender(object sender, EventArgs e)
        {
            try
            {
                // 如果是申请权限
                if (Request.Params["belongType"] == "BelongGroup")
                {
                    AuthGrid.ReadOnly = true;
                    AuthGrid.FrozenColumns[0].Disabled = true;
                    AuthGrid.FrozenColumns[0].HeaderText = "<input type=\'checkbox\' disabled=\'disabled\' />";
                }

                // Adds the OnRowSelect attribute naming the client function OnRowSelected.
                AuthGrid.Attributes.Add("OnRowSelect", "OnRowSelected");
            }
            catch (System.Exception ex)
            {
                // Any exception from the steps above is handed to the handler that
                // ExceptionHandlerFactory returns for it, with this page as the target.
                ExceptionHandlerFactory.GetExceptionHandler(ex).Handle(this.Page);
            }
        }

        /// <summary>
        ///  检查Session是否超时
        /// </summary>
        [AjaxMethod(HttpSessionStateRequirement.ReadWrite)]
        public string CheckSessionTimeout()
        {
            // Answers with the fixed strings "sessionnull" or "sessionnotnull", depending on
            // whether LoginManager still sees the user online.
            LoginManager loginMgr = new LoginManager();
            bool isOnline = loginMgr.CheckUserOnline();
            if (!isOnline)
            {
                return "sessionnull";
            }
            return "sessionnotnull";
        }

        /// <summary>
        /// 检查菜单对应跳转页面地址
        /// </summary>
        /// <param name="menuCode">菜单编码</param>
        [AjaxMethod(HttpSessionStateRequirement.ReadWrite)]
        public string CheckControlPage(string menuCode)
        {
            // This local list hides the listRelation field, and only the first relation of the
            // single menu code is looked at.
            List<MenuTreeRelationDTO> listRelation = ms.GetMenuTreeRelationByMenuCode(new List<string> { menuCode });
            //如果不存在跳转页面，客户端则做默认处理
            if (listRelation.Count == 0)
            {
                // There are three outcomes: "-1" without any relation, the relation's ControlPage
                // when it is set, and otherwise the default "ControlPage.aspx".
                return "-1";
            }
            //如果节点关联了控制页面，则跳转到关联页面
            if (!string.IsNullOrEmpty(listRelation[0].ControlPage))
            {
                return listRelation[0].ControlPage;
            }
            return "ControlPage.aspx";
        }
    }
}
