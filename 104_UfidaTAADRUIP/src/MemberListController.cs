/*
 * Serves the member list page: it builds the where-clause text that filters and orders the member
 * grid, answers AJAX calls from the page script about member state, balances and cards, and feeds
 * a tree of member types. InitSearchSql and InitAjaxProcess set the inherited SearchSql. FindPage
 * rewrites each incoming condition before the base class runs it: written-card enum ids, the
 * stored-balance column, birthday ranges, the default state filter and a default ordering.
 * ExecuteAjaxAction runs batch actions on the selected rows, either as one service call for all
 * IDs or row by row through CardManage. The tree callbacks GetData and AjaxClickEvent list member
 * types by parent and reload the grid for a clicked node.
 */
using System;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Collections;
using System.Collections.Generic;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.EAP.DataStruct.MD;
using Ufida.T.EAP.DataStruct;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.Data;
using AjaxPro;
using Ufida.T.BAP.Web;
using Ufida.T.BAP.Web.Base.Attribute;
using Ufida.T.BAP.Web.Base;
using Ufida.T.BAP.Web.Base.Template;
using Ufida.T.BAP.Web.Manager;
using Ufida.T.BAP.Web.Util;
using Ufida.T.BAP.Web.BaseInfo.List;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.Interface;
using Ufida.T.EAP.Privilege.Interface;
using Ufida.T.EAP.QueryExt.DTO;
using Ufida.T.EAP.QueryExt.Interface;
using Ufida.T.EAP.Mutex.Interface;
using Ufida.T.EAP.Privilege.DTO;
using Ufida.T.SM.Interface;
using Ufida.T.AA.DR.DTO;
using Ufida.T.AA.DR.Interface;
using Ufida.T.AA.DR.Enums;
using Ufida.T.BAP.Web.Base.AjaxAction;
using Ufida.T.UIP.Util;
using Ufida.T.EAP.QueryExt.WebController;
using Ufida.T.SM.DTO;
using Ufida.T.SM.AccountInfo.DTO;
using Ufida.T.SM.AccountInfo.Interface;
// using Ufida.T.SM.Enum; nothing here uses it, and in the one-assembly build that namespace would hide System.Enum in Ufida.T.SM.*
using Ufida.T.SM.AccountOption.Interface;

namespace Ufida.T.AA.DR.UIP
{
    /// <summary>
    /// A list controller over the IMember service and MemberDTO rows. Implementing ITree also lets
    /// it supply the member-type tree shown beside the grid.
    /// </summary>
    [ClientObject("Ufida.T.AA.DR.Client.MemberListController")]
    public class MemberListController : BaseInfoListController<IMember, MemberDTO>, ITree
    {
        /// <summary>
        /// 初始化需要加载的UE组件列表
        /// </summary>
        protected override void ImportJsFile()
        {
            // The base scripts are registered first, then the member resource script, then the
            // list script, in that order.
            base.ImportJsFile();

            //Member相关脚本
            AddJsFile("BaseInfo/DR/Js/AADR-resx.js");
            AddJsFile("BaseInfo/DR/Member/Js/MemberList.js");
        }

        /// <summary>
        /// A request that carries NodeValue comes from the tree or from a search on the root, and
        /// it replaces the SearchSql built by the base. Requests without NodeValue keep what the
        /// base produced.
        /// </summary>
        protected override void InitAjaxProcess(Dictionary<string, object> data)
        {
            base.InitAjaxProcess(data);
            if (data.ContainsKey("NodeValue"))
            {
                string nodeValue = data["NodeValue"].ToString();
                // The Action and ClickNode values are lower-cased before they are compared, but
                // nodeValue must be exactly "root". A search on the root that did not come from a
                // node click uses the saved advanced search plan instead of a node filter.
                if (nodeValue == "root" && data.ContainsKey("Action") && data["Action"].ToString().ToLower() == "search" && data.ContainsKey("ClickNode") && data["ClickNode"].ToString().ToLower() == "false")
                {
                    base.SearchSql = SearchControlManager.GetSeachSql("AADR_MemberSearch", SearchStyle.Advanced);
                }
                else
                {
                    // Single quotes in the node value are doubled so the ID stays inside the
                    // literal; for example a'b becomes 'a''b'. The root node uses the always-true
                    // " 1=1 ", and OrderSql is appended after either filter.
                    base.SearchSql = nodeValue == "root" ? " 1=1 " : " MemberDTO.idmembertype = '" + nodeValue.Replace("'", "''") + "' ";
                    //节点点击后需要显示出所有的数据
                    //重写搜索语句，类似情况还有搜索的时候
                    base.SearchSql += this.OrderSql;
                }
            }
        }
        /// <summary>
        /// 拼接查询语句
        /// </summary>
        protected override void InitSearchSql()
        {
            // This is the default condition for a simple search: only members whose MemberState id
            // is '1636'. The branches below replace it or add to it.
            SearchSql = " MemberDTO.MemberState in ( '1636')  ";
            //v56:实现功能权限控制
            if (this.GetHoldFunctionAuth("aa1060", "List"))
            {
                // An advanced search or an Export drops the default state filter. It uses the
                // advanced plan text for "AADR_MemberSearch" plus the clauses for the virtual
                // fields built by GetSpecilWhereSql.
                if (GetQueryString("SearchStyle") == SearchStyle.Advanced.ToString() || Action == "Export")
                {
                    //sql 语句中加入高级搜索的替换
                    SearchSql = SearchControlManager.GetSeachSql("AADR_MemberSearch", SearchStyle.Advanced);
                    SearchSql += GetSpecilWhereSql();
                }

                //累积储值余额和储值累计余额查询条件加密
                DateTime date = UserInfo.LoginDate;
                // The pattern "(MemberDTO.BalanceStorage,0)" is replaced with the same
                // two-argument shape, in which the column goes through DR_FN_StorageEncrypt with
                // argument 1 and is converted to decimal(28,14), with an empty or null result
                // becoming 0. The replacement is skipped if the function name is already present,
                // so it is never applied twice.
                if (SearchSql.IndexOf("(MemberDTO.BalanceStorage,0)") >= 0 && !SearchSql.ToLower().Contains("dr_fn_storageencrypt"))
                {
                    SearchSql = SearchSql.Replace("(MemberDTO.BalanceStorage,0)", "(convert(decimal(28, 14),isnull(NULLIF(dbo.DR_FN_StorageEncrypt(convert(varchar(8000),MemberDTO.BalanceStorage),1),''),0)),0)");
                }

                //处理是否已写卡的查询条件 凡是筛选 列表显示的要改掉includeinsearch 只有搜索的地方用到的是includeinsearch
                SearchSql = ReplaceSpecialSQL(SearchSql);

                // Birthday clauses are added only for an advanced search, not for an Export alone.
                // Passing an empty string makes MemberBirthSQL return just the extra clauses, each
                // starting with " and".
                if (GetQueryString("SearchStyle") == SearchStyle.Advanced.ToString())
                {
                    SearchSql += MemberBirthSQL(string.Empty);
                }
            }
            else
            {
                // Without the "aa1060"/"List" permission the condition matches no row, so the list
                // comes back empty.
                SearchSql = " 1!=1 ";
            }
        }

        /// <summary>
        /// 会员列表AjaxAction，新增删除时与风控交互
        /// </summary>
        /// <param name="ctx">AjaxAction上下文对象</param>
        protected override void ExecuteAjaxAction(AjaxActionContext ctx)
        {
            // Rows are handled only when the request carries "data". itemsIndex maps each row ID
            // to its sequence number as text, using an empty string when the sequence number is
            // null. A duplicate ID in the selection makes Dictionary.Add throw before any action
            // runs.
            if (((Dictionary<string, object>)ctx.RequestData).ContainsKey("data"))
            {
                List<RowInfo> selectedItems = (List<RowInfo>)JsonHelper.AjaxProDeSerialize(((Dictionary<string, object>)ctx.RequestData)["data"].ToString(), typeof(List<RowInfo>));
                IList<string> succeedItems = new List<string>();
                Dictionary<string, string> itemsIndex = new Dictionary<string, string>();
                IList ids = new List<string>();
                foreach (RowInfo item in selectedItems)
                {
                    string id = item.ID.ToString();
                    itemsIndex.Add(id, (item.SequenceNumber ?? (object)string.Empty).ToString());
                    ids.Add(item.ID.ToString());
                }
                // Enabled, Logout, UnLogout and LogoutBalanceStorage act on all selected IDs in
                // one service call. Each answers with a one-element list holding the selected-row
                // count as text, for example ["3"] for three rows, and returns before
                // base.ExecuteAjaxAction.
                if (this.Action == "Enabled")
                {
                    this.CurrentService.Enabled(ids);
                    succeedItems.Add(itemsIndex.Count.ToString());
                    ctx.ResponseData.Data = succeedItems;
                    return;
                }
                else if (Action == "Logout")
                {
                    this.CurrentService.Logout(ids);
                    succeedItems.Add(itemsIndex.Count.ToString());
                    ctx.ResponseData.Data = succeedItems;
                    return;
                }
                else if (Action == "UnLogout")
                {
                    this.CurrentService.UnLogout(ids);
                    succeedItems.Add(itemsIndex.Count.ToString());
                    ctx.ResponseData.Data = succeedItems;
                    return;
                }
                else if (Action == "LogoutBalanceStorage")
                {
                    // The "IncomeItem" entry is read with the indexer, so the request must contain
                    // that key. A null or empty value is rejected with the business error code
                    // before the service is called.
                    object IncomeItem = ((Dictionary<string, object>)ctx.RequestData)["IncomeItem"];
                    if (IncomeItem == null || IncomeItem.ToString() == string.Empty)
                    {
                        throw new BusinessException("AADR_Member_Error_00017");   // 请维护储值退给会员将取消累积储值金额退给会员的收入项目
                    }
                    int TapgenNoteIdA;
                    this.CurrentService.LogoutBalanceStorage(ids, IncomeItem.ToString(), out TapgenNoteIdA);
                    succeedItems.Add(itemsIndex.Count.ToString());
                    ctx.ResponseData.Data = succeedItems;
                    return;
                }

                // Any other action runs row by row. A row that CardManage handles adds its
                // sequence number to the result. A row that throws adds a message with the
                // sequence number plus one, so sequence "0" is reported as row 1, and the loop
                // goes on to the next row.
                foreach (RowInfo item in selectedItems)
                {
                    string id = item.ID.ToString();
                    string ts = item.Ts;
                    try
                    {
                        if (CardManage(ctx, id))
                        {
                            succeedItems.Add(itemsIndex[id]);
                        }
                    }
                    catch (Exception err)
                    {
                        ctx.Message.Add(new ListMessageInfo(int.Parse(itemsIndex[id]) + 1, err));
                    }
                    // The response data is set only once at least one row has succeeded, so a
                    // batch where every row fails carries only messages.
                    if (succeedItems.Count > 0)
                    {
                        ctx.ResponseData.Data = succeedItems;
                    }
                }
            }
            // The base handler runs for every action that did not return above, including after
            // the per-row loop and when there was no "data" entry.
            base.ExecuteAjaxAction(ctx);
        }

        /// <summary>
        /// 会员类AjaxAction，挂失、冻结与风控交互
        /// </summary>
        /// <param name="ctx"></param>
        /// <returns></returns>
        private bool CardManage(AjaxActionContext ctx, string id)
        {
            // Each branch reloads the member with a small field list that includes ts, and passes
            // the DTO to the service. RecordLoss also loads uid and UnLogout loads
            // IdUMemberBinding. Any other action returns false, so the caller records no success
            // for that row.
            if (Action == "RecordLoss")
            {
                MemberDTO found = CurrentService.FindById("ID,Code,Name,MemberState.{ID,Code,Name},ts,uid", id);
                CurrentService.RecordLoss(found);
                return true;
            }
            else if (Action == "UnRecordLoss")
            {
                MemberDTO found = CurrentService.FindById("ID,Code,Name,MemberState.{ID,Code,Name},ts", id);
                CurrentService.UnRecordLoss(found);
                return true;
            }
            else if (Action == "UnLogout")
            {
                MemberDTO found = CurrentService.FindById("ID,Code,Name,IdUMemberBinding,MemberState.{ID,Code,Name},ts", id);
                this.CurrentService.UnLogout(found);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 根据会员ID找出会员状态ID
        /// </summary>
        /// <param name="idMember"></param>
        /// <returns></returns>
        [AjaxMethod]
        public MemberDTO GetMemberState(string idMember)
        {
            // Only the listed fields are filled, including the nested state's ID, Code and Name;
            // other properties of the returned DTO are not loaded.
            return CurrentService.FindById("ID,Code,CardCode,Name,IdUMemberBinding,MemberState.{ID,Code,Name}", idMember);
        }
        /// <summary>
        /// 根据会员ID列表批量找出会员状态ID
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        [AjaxMethod]
        public IList GetBatchMemberState(string ids)
        {
            // The comma-separated IDs go through BuildIdList, so each one becomes its own quoted
            // literal inside the in(...) list.
            return base.CurrentService.FindListNoAuth("ID,Code,CardCode,Name,MemberState.{ID,Code,Name}", " id in(" + BuildIdList(ids) + ")");
        }

        /// <summary>
        /// 批量获取会员信息：包含会员ID,会员编码，会员姓名，会员状态、储值余额、积分类型及储值类型
        /// </summary>
        /// <param name="ids">会员ID，以逗号分隔</param>
        /// <returns>会员信息集合</returns>
        [AjaxMethod]
        public IList GetBatchMemberInfo(string ids)
        {
            // The same field list as GetMemberInfo, fetched for several IDs at once through
            // BuildIdList.
            return base.CurrentService.
                FindListNoAuth("ID,Code,Name,MemberState.{ID,Code,Name},BalanceStorage,MemberType.{ID,Code,Name,IsStorage,IsIntegral},ExpirationDate,Effectivedate,SourceVoucherType", " id in(" + BuildIdList(ids) + ")");
        }

        /// <summary>
        /// 将以逗号分隔的会员ID转换为带引号的列表
        /// </summary>
        /// <param name="ids">会员ID，以逗号分隔</param>
        /// <returns>in 条件中的值列表</returns>
        private static string BuildIdList(string ids)
        {
            // Each part is trimmed and empty parts are skipped. For example "a, 'b',,c'd" becomes
            // 'a','b','c''d'. A null or empty input returns an empty string.
            List<string> items = new List<string>();
            foreach (string part in (ids ?? string.Empty).Split(','))
            {
                string value = part.Trim();
                if (value.Length >= 2 && value.StartsWith("'") && value.EndsWith("'"))
                {
                    // A value that is already wrapped in quotes is unwrapped and its doubled
                    // quotes are collapsed first, so it is not escaped twice. For example 'x''y'
                    // becomes x'y and is then written back as 'x''y'.
                    value = value.Substring(1, value.Length - 2).Replace("''", "'");
                }
                if (value.Length == 0)
                {
                    continue;
                }
                items.Add("'" + value.Replace("'", "''") + "'");
            }
            return string.Join(",", items);
        }

        /// <summary>
        /// 查询会员信息：包含会员ID,会员编码，会员姓名，会员状态、储值余额、积分类型及储值类型
        /// <param name="idMember">会员ID</param>
        /// </summary>
        /// <returns>会员信息</returns>
        [AjaxMethod]
        public MemberDTO GetMemberInfo(string idMember)
        {
            // A single-member form of GetBatchMemberInfo, looked up through FindById rather than
            // FindListNoAuth.
            return CurrentService.FindById("ID,Code,Name,MemberState.{ID,Code,Name},BalanceStorage,MemberType.{ID,Code,Name,IsStorage,IsIntegral},ExpirationDate,Effectivedate,SourceVoucherType", idMember);
        }

        /// <summary>
        /// 是否可以修改密码
        /// </summary>
        /// <param name="idMember">会员主键</param>
        /// <returns>true:是，false:否</returns>
        [AjaxMethod]
        public bool CanChangePwd(string idMember)
        {
            // The result is true only when both checks pass: the state id equals '1636', compared
            // without regard to case, and the member type has IsNeedPwd set.
            MemberDTO result = CurrentService.FindById("ID,Code,Name,MemberState.{ID,Code,Name},MemberType.{ID,Code,Name,IsNeedPwd}", idMember);
            if (!result.MemberState.Id.Equals("1636", StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            if (!result.MemberType.IsNeedPwd)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 是否是总部营销组织或会员集中管理,车间要调入会员，如果是总部营销组织或会员集中管理，调入按钮可用
        /// </summary>
        /// <returns></returns>
        [AjaxMethod]
        public bool IsHeadMarketingOrgan(string idMember)
        {
            // The idMember argument is not read. The account option RE/MemberManagementMode is
            // loaded first, and the result is true when the current user's IdMarketingOrgan text
            // is "1" or the option value is "1".
            AccInformationDTO dto = (ServiceFactory.getService() as IAccountOptionService).GetAccountInfo(
                "RE", "MemberManagementMode");
            if (((UserDTO)((IUserService)ServiceFactory.getService()).GetCurrentUser()).IdMarketingOrgan.ToString().Equals(
                "1", StringComparison.InvariantCultureIgnoreCase) ||
                dto.Value == "1")
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 获取对应操作权限权限
        /// </summary>
        /// <param name="menucode"></param>
        /// <param name="functionName"></param>
        /// <returns></returns>
        [AjaxMethod]
        public bool GetHoldFunctionAuth(string menucode, string functionName)
        {
            // The result is false when there is no user id. Otherwise the service decides.
            // InitSearchSql and GetData call this with "aa1060"/"List" to gate the whole list.
            IHoldFunctionAuthService objService = ServiceFactory.getService() as IHoldFunctionAuthService;
            bool hasAuth = false;
            string userid = this.UserInfo.UserID;
            if (!string.IsNullOrEmpty(userid))
            {
                hasAuth = objService.IsHasAuth(userid, menucode, functionName);
            }
            return hasAuth;
        }
        /// <summary>
        /// 判断会员是否有余额超出累积储值金额
        /// </summary>
        /// <param name="ids">会员ID，以','分隔</param>
        /// <returns>true:会员有余额超出累积储值金额  false:会员余额没有超出累积储值金额</returns>
        [AjaxMethod]
        public bool ValidateBalanceContainForStorage(string ids)
        {
            // Only BalanceInteForStorage is loaded for the given IDs. The result is true if any
            // member has a value above zero, with null counted as zero; for example null, 0 and
            // 5.2 give true, and all null or zero gives false.
            IList members = base.CurrentService.FindListNoAuth("BalanceInteForStorage", " id in(" + BuildIdList(ids) + ")");
            bool isContainBalanceInteForStorage = false;
            foreach (object item in members)
            {
                decimal? balanceInteForStorage = ((MemberDTO)item).BalanceInteForStorage;
                decimal zero = 0, temp = balanceInteForStorage == null ? 0 : (decimal)balanceInteForStorage;
                if (temp > zero)
                {
                    isContainBalanceInteForStorage = true;
                }
            }
            return isContainBalanceInteForStorage;
        }
        /// <summary>
        /// In account-transfer mode the card-operation buttons are hidden before base.SetState
        /// runs. After that, each button is hidden when the user lacks the function or field
        /// permission it depends on.
        /// </summary>
        protected override void SetState()
        {
            //账套转入模式下隐藏会员卡操作按钮
            if (GetSystemOption.IsCurrentAccountTransfer())
            {
                UiFunction.SetFunction("Enabled,RecordLoss,UnRecordLoss,ChangeCard,ChangePwd,Logout,UnLogout,SyncUMember", FunctionState.Invisible);
            }
            base.SetState();
            string userid = this.UserInfo.UserID;
            IHoldFunctionAuthService holdfunctionAuthService = ServiceFactory.getService() as IHoldFunctionAuthService;
            // Storage needs the ME26 Add permission and IntegralForStorage needs the ME28 Add
            // permission.
            if (holdfunctionAuthService.IsHasHoldFunctionAuth(userid, "ME26", "Add") == false)
            {
                UiFunction.SetFunction("Storage", FunctionState.Invisible);
            }
            if (holdfunctionAuthService.IsHasHoldFunctionAuth(userid, "ME28", "Add") == false)
            {
                UiFunction.SetFunction("IntegralForStorage", FunctionState.Invisible);
            }
            //20141016 关联零售消费授权
            bool blnHasConsumerInfoAuth = holdfunctionAuthService.IsHasHoldFunctionAuth(userid, "AA1060", "ConsumerInfo");
            IHoldFieldAuthService holdfieldAuthService = ServiceFactory.getService() as IHoldFieldAuthService;
            int fieldAuthType = holdfieldAuthService.GetFieldAuthType(userid, "AA1060", "ConsumerFieldInfo");
            // The three Associate buttons share one rule: they are hidden when the ConsumerInfo
            // permission is missing or the field permission type is below 1, for example 0.
            if (blnHasConsumerInfoAuth == false || fieldAuthType < 1)
            {
                UiFunction.SetFunction("AssociateRetail", FunctionState.Invisible);
            }
            if (blnHasConsumerInfoAuth == false || fieldAuthType < 1)
            {
                UiFunction.SetFunction("AssociateIntegral", FunctionState.Invisible);
            }
            if (blnHasConsumerInfoAuth == false || fieldAuthType < 1)
            {
                UiFunction.SetFunction("AssociateStorage", FunctionState.Invisible);
            }
        }

        /// <summary>
        /// 按条件分页查询会员列表
        /// </summary>
        /// <param name="selectedFields">查询字段</param>
        /// <param name="whereOql">查询条件</param>
        public override UFTable FindPage(string selectedFields, string whereOql)
        {
            //处理是否已写卡的查询条件 凡是筛选 列表显示的要改掉includeinsearch 只有搜索的地方用到的是includeinsearch
            //再添加了一个mobilephonenull别名兼容列表字段的重命名  并修改导出查询条件
            whereOql = ReplaceSpecialSQL(whereOql);
            // For an advanced search, output actions (export, list print, preview and template
            // print) get the extra conditions here, because they are not built by InitSearchSql.
            // Grid paging reaches this point with those conditions already in place.
            if (GetQueryString("SearchStyle") == SearchStyle.Advanced.ToString())//高级搜索
            {
                if (Action == "Export" || //导出
                    Action == "ListPrint" || //打印
                    Action == "PrintPreview" || //打印预览
                    Action == "PrintPreviewList" || //打印预览列表
                    Action == "Print" //套打打印
                    )
                {
                    // MemberBirthSQL cuts off any "order by" tail before adding its clauses. The
                    // ordering is therefore rebuilt by the default-ordering step below.
                    whereOql = MemberBirthSQL(whereOql);
                    //处理导出时的查询条件是虚拟列时
                    if (whereOql.IndexOf("MemberDTO.BalanceStorage") >= 0 && !whereOql.ToLower().Contains("dr_fn_storageencrypt"))
                    {
                        // Unlike InitSearchSql, this replaces every bare occurrence of
                        // MemberDTO.BalanceStorage with the function expression. It is skipped
                        // when the function name is already in the text.
                        whereOql = whereOql.Replace("MemberDTO.BalanceStorage", "convert(decimal(28, 14),isnull(NULLIF(dbo.DR_FN_StorageEncrypt(convert(varchar(8000),MemberDTO.BalanceStorage),1),''),0))");
                    }
                    whereOql += GetSpecilWhereSql();
                }
            }

            if (string.IsNullOrEmpty(GetQueryString("SearchStyle")))//简单搜索
            {
                if (Action == "Export" || //导出
                    Action == "ListPrint" || //打印
                    Action == "PrintPreview" || //打印预览
                    Action == "PrintPreviewList" || //打印预览列表
                    Action == "Print" //套打打印
                    )
                {
                    // Simple-search output adds the state '1636' filter ahead of any "order by" so
                    // that it stays in the where part. For example "x=1 order by Code" becomes
                    // "x=1  and MemberDTO.MemberState in ( '1636')  order by Code". This check is
                    // case-sensitive.
                    if (whereOql.Contains("order by"))
                        whereOql = whereOql.Substring(0, whereOql.IndexOf("order by"))
                                 + " and MemberDTO.MemberState in ( '1636')  "
                                 + whereOql.Substring(whereOql.IndexOf("order by"));
                    else
                        whereOql = whereOql + " and MemberDTO.MemberState in ( '1636')  ";
                }
            }
            // When no ordering is present in any letter case, the column-set order is appended, or
            // MemberDTO.Code ascending when that is empty.
            if (whereOql.IndexOf("order by", StringComparison.CurrentCultureIgnoreCase) == -1)
            {
                if (string.IsNullOrEmpty(this.ColumnSetOrderSql))
                {
                    whereOql = whereOql + " order by MemberDTO.Code asc";
                }
                else
                {
                    whereOql = whereOql + " order by " + this.ColumnSetOrderSql;
                }
            }
            return base.FindPage(selectedFields, whereOql);
        }

        /// <summary>
        /// 拼接语句
        /// </summary>
        /// <returns></returns>
        private string GetSpecilWhereSql()
        {
            // Five virtual fields of the current advanced plan are turned into real column tests.
            // Each item's BeginValue is compared with the codes of the "IsNotNull" enum items "01"
            // and "02", and the matching clause is appended. A field that is missing from the plan
            // adds nothing, and the result may be empty.
            StringBuilder whereSql = new StringBuilder();
            SearchPlanInfo searchPlan = (this.ServiceObj as ISearchService).GetCurrentSearchPlan("AADR_MemberSearch", SearchStyle.Advanced);
            SearchPlanItemCollection SearchPlanItems = searchPlan.SearchPlanItems;
            IEnumService enumservice = ServiceFactory.getService() as IEnumService;
            EnumItem includeFirst = enumservice.GetEnumItembyCode("IsNotNull", "01");
            EnumItem includeSecond = enumservice.GetEnumItembyCode("IsNotNull", "02");

            if (SearchPlanItems["MemberDTO.MobilePhoneNull"] != null)
            {
                if (includeFirst.Code == SearchPlanItems["MemberDTO.MobilePhoneNull"].BeginValue)
                {
                    // Every clause starts with " And", so the result can only be appended after an
                    // existing condition.
                    whereSql.Append(" And (MemberDTO.mobilephone is null or MemberDTO.mobilephone = '') ");
                }
                if (includeSecond.Code == SearchPlanItems["MemberDTO.MobilePhoneNull"].BeginValue)
                {
                    whereSql.Append(" And MemberDTO.mobilephone is not null And MemberDTO.mobilephone !='' ");
                }
            }
            if (SearchPlanItems["MemberDTO.idUMemberBinding"] != null)
            {
                if (includeFirst.Code == SearchPlanItems["MemberDTO.idUMemberBinding"].BeginValue)
                {
                    // For idUMemberBinding the first item selects bound members and the second
                    // selects unbound ones, the reverse of the mobile-phone-null field above.
                    whereSql.Append(" And MemberDTO.idUMemberBinding is not null And MemberDTO.idUMemberBinding !='' ");
                }
                if (includeSecond.Code == SearchPlanItems["MemberDTO.idUMemberBinding"].BeginValue)
                {
                    whereSql.Append(" And (MemberDTO.idUMemberBinding is null or MemberDTO.idUMemberBinding = '') ");
                }
            }
            if (SearchPlanItems["MemberDTO.MobilephoneUnqualified"] != null)
            {
                if (includeFirst.Code == SearchPlanItems["MemberDTO.MobilephoneUnqualified"].BeginValue)
                {
                    // The first item keeps numbers that are 11 characters long and start with '1',
                    // as well as empty or null numbers. The second keeps non-empty numbers that
                    // fail that shape.
                    whereSql.Append(" And ((len(MemberDTO.mobilephone)=11 and SUBSTRING(MemberDTO.mobilephone,1,1)='1') Or MemberDTO.mobilephone='' Or MemberDTO.mobilephone is null) ");
                }
                if (includeSecond.Code == SearchPlanItems["MemberDTO.MobilephoneUnqualified"].BeginValue)
                {
                    whereSql.Append(" And (len(MemberDTO.mobilephone)!=11 OR SUBSTRING(MemberDTO.mobilephone,1,1)!='1') And MemberDTO.mobilephone !='' And MemberDTO.mobilephone is not null");
                }
            }
            if (SearchPlanItems["MemberDTO.SyncState"] != null)
            {
                if (includeFirst.Code == SearchPlanItems["MemberDTO.SyncState"].BeginValue)
                {
                    // The sync state is compared with fixed text values stored in the column. The
                    // second item also treats an empty or null state as not synced.
                    whereSql.Append(" And MemberDTO.SyncState ='已同步'");
                }
                if (includeSecond.Code == SearchPlanItems["MemberDTO.SyncState"].BeginValue)
                {
                    whereSql.Append(" And (MemberDTO.SyncState ='' or MemberDTO.SyncState is null or MemberDTO.SyncState ='未同步')");
                }
            }
            if (SearchPlanItems["MemberDTO.MobilephoneRepeat"] != null)
            {
                if (includeFirst.Code == SearchPlanItems["MemberDTO.MobilephoneRepeat"].BeginValue)
                {
                    // A repeated number is one that occurs more than once in the AA_DR_Member
                    // table. Both items exclude empty and null numbers.
                    whereSql.Append(" And MemberDTO.mobilephone in (select mobilephone from AA_DR_Member group by mobilephone having count(mobilephone)>1) and MemberDTO.mobilephone !='' And MemberDTO.mobilephone is not null");
                }
                if (includeSecond.Code == SearchPlanItems["MemberDTO.MobilephoneRepeat"].BeginValue)
                {
                    whereSql.Append(" And MemberDTO.mobilephone not in (select mobilephone from AA_DR_Member group by mobilephone having count(mobilephone)>1) and MemberDTO.mobilephone !='' And MemberDTO.mobilephone is not null");
                }
            }
            return whereSql.ToString();

        }
        protected override void RegisterClientEvent()
        {
            base.RegisterClientEvent();
        }

        /// <summary>
        /// The mutex service is resolved once per controller instance, when the instance is
        /// constructed, and is used by ClearMutex.
        /// </summary>
        Ufida.T.EAP.Mutex.Interface.IMutex mutexService = ServiceFactory.getService() as Ufida.T.EAP.Mutex.Interface.IMutex;

        #region 会员导入相关内容
        /// <summary>
        /// The session keys end with the current user ID, so each user's import and export flags
        /// stay separate. "download" and "upload" set their own flag, "clear" removes both, any
        /// other value changes nothing, and the method always returns true.
        /// </summary>
        [AjaxPro.AjaxMethod]
        public bool SetMemberColumnImportFlag(string type)
        {
            if (type == "download")
            {
                TPContext.Current.Session["downloadMemberselectedColumn" + TPContext.Current.User.UserID] = true;
            }
            if (type == "upload")
            {
                TPContext.Current.Session["uploadMemberselectedColumn" + TPContext.Current.User.UserID] = true;
            }
            if (type == "clear")
            {
                TPContext.Current.Session["uploadMemberselectedColumn" + TPContext.Current.User.UserID] = null;
                TPContext.Current.Session["downloadMemberselectedColumn" + TPContext.Current.User.UserID] = null;
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Any exception from the mutex service is swallowed and reported as false. A true result
        /// means the call returned normally.
        /// </summary>
        [AjaxPro.AjaxMethod]
        public bool ClearMutex(string taskID, string functionCode)
        {
            bool isSucceed = true;
            try
            {
                mutexService.ClearMutex(taskID, functionCode);
            }
            catch
            {
                isSucceed = false;
            }
            return isSucceed;
        }

        /// <summary>
        /// 会员信息同步到营销控
        /// </summary>
        /// <param name="memberIDs">会员id</param>
        /// <returns>同步结果</returns>
        [AjaxMethod]
        public object SyncUMember(string memberIDs)
        {
            // The ID string is passed through together with "ID", and the service result is
            // returned unchanged.
            IMember memberService = ServiceFactory.getService() as IMember;
            return memberService.SyncUMember(memberIDs, "ID");
        }
        public string AddUrl
        {
            get
            {
                // The fixed relative address of the member card page, used for adding a member.
                return "BAPView/BaseInfoCard.aspx?pId=baseInfoCardView&sysId=AADR&mId=aa1070";
            }
        }

        #region ITree 成员

        /// <summary>
        /// This builds the grid condition for a clicked type node. The root uses " 1=1 ", and any
        /// other node filters by member type with its quotes doubled.
        /// </summary>
        public ResponseData AjaxClickEvent(Dictionary<string, object> data)
        {
            IService service = ServiceFactory.getService() as IService;
            ResponseData responseData = new ResponseData();

            string strWhere;
            if (data["nodeId"].ToString() == "root")
            {
                strWhere = " 1=1 ";
            }
            else
            {
                strWhere = "MemberDTO.idmembertype = '" + data["nodeId"].ToString().Replace("'", "''") + "'";
            }

            // A non-advanced style adds the state '1636' filter. The advanced style reruns
            // InitSearchSql and ANDs its SearchSql, which without permission is " 1!=1 ". With no
            // searchStyle key, no state filter is added.
            if (data.ContainsKey("searchStyle"))
            {
                if (data["searchStyle"].ToString() != SearchStyle.Advanced.ToString())
                {
                    strWhere += " AND MemberDTO.MemberState in ( '1636')  ";
                }
                else
                {
                    this.InitSearchSql();
                    strWhere += " and " + SearchSql;
                }
            }
            //自定义列集
            string selectFields = ColumnSetHelp.GetSelectFieldsByColumnSet("MemberDTO", "MemberDTO", ""/*薪酬传参*/ );
            // The paging values come from the request and are applied through UpdatePageSize. This
            // class's FindPage then runs, so all of its condition rewriting applies to tree clicks
            // as well.
            PageIndex = Convert.ToInt32(data["PageIndex"]);
            PageSize = Convert.ToInt32(data["PageSize"]);

            base.UpdatePageSize();
            UFTable result = this.FindPage(selectFields, strWhere);
            responseData.Data = result;
            return responseData;
        }

        #endregion

        #region ITree 成员

        /// <summary>
        /// The root node is never deleted. Any other value is treated as a member-type ID, loaded
        /// through IMemberType and deleted. The level argument is not read.
        /// </summary>
        public void Delete(object value, int level)
        {
            if (value.ToString() == "root")
            {
                return;
            }
            IMemberType objService = ServiceFactory.getService() as IMemberType;
            var founded = objService.FindById(value);
            objService.Delete(founded); 
        }

        public string FunctionCode
        {
            get { return "AA1070"; }
        }

        /// <summary>
        /// Without the "aa1060"/"List" permission the tree is empty. The root lists top-level
        /// member types, whose idparent is null, and any other node lists its child types. IsSystem
        /// = 0 leaves out system types.
        /// </summary>
        public IList<TreeNodeInfo> GetData(object value, int level)
        {
            IList<TreeNodeInfo> lstInfos = new List<TreeNodeInfo>();
            if (this.GetHoldFunctionAuth("aa1060","List"))
            {
                IMemberType objService = ServiceFactory.getService() as IMemberType;
                string where = $"MemberTypeDTO.IsSystem = 0 and {(((value.ToString()) == "root") ? "MemberTypeDTO.idparent is null" : "MemberTypeDTO.idparent='" + (value != null ? value.ToString().Replace("'", "''") : null) + "'")}";
                var table = objService.FindTable("ID,Name,Code", where);
                if (table != null && table.Count > 0)
                {
                    for (int i = 0; i < table.Count; i++)
                    {
                        string id = table[i]["ID"].ToString();
                        // Every node is marked as a leaf. Its text joins code and name with a
                        // space, for example "01 VIP".
                        TreeNodeInfo info = new TreeNodeInfo()
                        {
                            IsLeaf = true,
                            Text = string.Format("{0} {1}", table[i]["Code"], table[i]["Name"]),
                            Value = table[i]["ID"].ToString(),
                        };
                       
                        lstInfos.Add(info);
                    }
                }
            }
            return lstInfos;
        }

        public string RootName
        {
            // The root label is read from the AADR global resources.
            get { return this.GetGlobalResourceObject("AADR", "AADR_Member_00009").ToString(); }
        }

        public bool Visible
        {
            get { return true; }
        }

        #endregion

        [AjaxMethod]
        public bool IsWritedCard(object id)
        {
            // The member is loaded with FindByIdNoAuth and only its IsWritedCard flag is returned.
            return CurrentService.FindByIdNoAuth(id).IsWritedCard;
        }

        [AjaxMethod]
        public void UpdateIsWritedCard(string cardcode, object isrewrite)
        {
            CurrentService.UpdateIsWritedCard(cardcode, isrewrite);
        }

        /// <summary>
        /// 获取IC会员卡密码
        /// </summary>
        /// <returns></returns>
        [AjaxMethod]
        public string GetICCardPassWord()
        {
            // Returns the RE/ICCardPassword account option value, or an empty string when no
            // option record comes back.
            AccInformationDTO dto = (ServiceFactory.getService() as IAccountOptionService).GetAccountInfo(
                "RE", "ICCardPassword");
            if (dto != null)
            {
                return dto.Value;
            }
            return string.Empty;
        }

        /// <summary>
        /// 卡编码非重复判断
        /// </summary>
        /// <param name="cardcode">卡编码</param>
        /// <returns>true-写卡类型卡可用</returns>
        [AjaxMethod]
        public bool CheckMemberCardType(string cardcode)
        {
            // Delegates the card-code check to the service and returns its answer.
            return this.CurrentService.CheckMemberCardType(cardcode);
        }

        [AjaxMethod]
         public string GetMemberTS(string id)
         {
            // Returns the member's ts value from the service, so the page script can compare it
            // with the value it holds.
            return base.CurrentService.GetMemberTS(id);
         }
        /// <summary>
        /// Adds birthday clauses from the current advanced plan to the given text, after removing
        /// any "order by" tail from it. Two plan items are read: "MemberDTO.birthdate" for a
        /// month-day range and "MemberDTO.BirthDate" for an age range.
        /// </summary>
        private string MemberBirthSQL(string searchSQL) 
        {
            string strSql = string.Empty;
            if (!string.IsNullOrEmpty(searchSQL))
            {
                if (searchSQL.IndexOf("order by", StringComparison.CurrentCultureIgnoreCase) != -1)
                    searchSQL = searchSQL.Substring(0, searchSQL.IndexOf("order by"));
                strSql = searchSQL;
            }
            DateTime contextTime = this.UserInfo.LoginDate;
            SearchPlanInfo searchPlan=(this.ServiceObj as ISearchService).GetCurrentSearchPlan(this.SearchName,SearchStyle.Advanced);
            string beginDate = string.Empty;
            string endDate = string.Empty;
            #region 带月日查询
            if (searchPlan.SearchPlanItems["MemberDTO.birthdate"] != null)
            {
                beginDate = searchPlan.SearchPlanItems["MemberDTO.birthdate"].BeginValue;
                endDate = searchPlan.SearchPlanItems["MemberDTO.birthdate"].EndValue;
                if (!string.IsNullOrEmpty(beginDate) || !string.IsNullOrEmpty(endDate))
                {
                    if (!string.IsNullOrEmpty(beginDate))
                    {
                        // Substring(5) drops the leading year and dash, so "1990-03-15" becomes
                        // "03-15". A missing start becomes "01-01" and a missing end becomes
                        // "12-31".
                        beginDate = beginDate.Substring(5);
                    }
                    else
                    { beginDate = "01-01"; }
                    if (!string.IsNullOrEmpty(endDate))
                    {
                        endDate = endDate.Substring(5);
                    }
                    else 
                    {endDate="12-31";}

                    // Both ends are parsed within year 2000, a leap year, so "02-29" is accepted.
                    // When the start is later than the end, the range wraps across the new year;
                    // for example 12-01 to 01-31 becomes 12-01..12-31 or 01-01..01-31. The
                    // expression right(left(CONVERT(char,birthdate,120),10),5) takes MM-dd from
                    // the style 120 date.
                    if (DateTime.Parse("2000-" + beginDate) > DateTime.Parse("2000-" + endDate))
                    {
                        strSql = strSql + " and ((right(left(CONVERT(char,birthdate,120),10),5)>='" + beginDate + "' and right(left(CONVERT(char,birthdate,120),10),5)<='12-31') or(right(left(CONVERT(char,birthdate,120),10),5)>='01-01' and right(left(CONVERT(char,birthdate,120),10),5)<='" + endDate + "')) ";
                    }
                    else
                    {
                        strSql = strSql + " and right(left(CONVERT(char,birthdate,120),10),5)>='" + beginDate + "' and right(left(CONVERT(char,birthdate,120),10),5)<='" + endDate + "'";
                    }
                }
            }
            #endregion
            #region 根据年龄查询
            if (searchPlan.SearchPlanItems["MemberDTO.BirthDate"] != null)
            {
                beginDate = searchPlan.SearchPlanItems["MemberDTO.BirthDate"].BeginValue;
                endDate = searchPlan.SearchPlanItems["MemberDTO.BirthDate"].EndValue;
                if (!string.IsNullOrEmpty(beginDate) || !string.IsNullOrEmpty(endDate))
                {
                    if (!string.IsNullOrEmpty(beginDate))
                    {
                        // The values are ages. With login year Y, ages 20 to 30 give birth year at
                        // most Y-20 and at least Y-30. Only years are compared, so month and day
                        // are ignored.
                        strSql = strSql + " and DATEPART(YEAR,birthdate)<=" + contextTime.AddYears(-((short.Parse(beginDate)))).Year.ToString();
                    }   
                    if (!string.IsNullOrEmpty(endDate))
                    {
                        strSql = strSql + " and DATEPART(YEAR,birthdate)>=" + contextTime.AddYears(-((short.Parse(endDate)))).Year.ToString();
                    }
                        
                }
            }
            #endregion
            return strSql;
           
        }

        #region 处理是否已写卡的查询条件 凡是筛选 列表显示的要改掉includeinsearch 只有搜索的地方用到的是includeinsearch
        /// <summary>
        /// When the text contains the lower-case "MemberDTO.iswritedcard", comparisons against the
        /// ids of enum items "0001" and "0002" of DR_MemberWritedCard become '1' and '0'. Both the
        /// quoted and the bare id forms are replaced. Any other text is returned unchanged.
        /// </summary>
        private string ReplaceSpecialSQL(string searchSQL)
        {
            IEnumService enumService = Ufida.T.EAP.Aop.ServiceFactory.getService() as IEnumService;
            if (searchSQL.IndexOf("MemberDTO.iswritedcard") >= 0)
            {
                string yEnum = enumService.GetEnumItembyCode("DR_MemberWritedCard", "0001").Id;
                string nEnum = enumService.GetEnumItembyCode("DR_MemberWritedCard", "0002").Id;
                searchSQL = searchSQL.Replace("MemberDTO.iswritedcard='" + yEnum + "'", "MemberDTO.iswritedcard='1'")
                                     .Replace("MemberDTO.iswritedcard=" + yEnum + "", "MemberDTO.iswritedcard='1'")
                                     .Replace("MemberDTO.iswritedcard='" + nEnum + "'", "MemberDTO.iswritedcard='0'")
                                     .Replace("MemberDTO.iswritedcard=" + nEnum + "", "MemberDTO.iswritedcard='0'");
            }
            return searchSQL;
        }
        #endregion
    }
}
