/*
 * Renders and saves operation permissions for one menu and one actor, either a user or a group.
 * Init reads the request parameters, loads the menu's operations and the actor's current
 * authorization rows, and filters both through the same expression. InitTable then renders the
 * operations as HTML tables of checkboxes and, as a side effect, collects tag text inputs into
 * sbTxts. InitTable relies on dtFun, dtAuthData and isReadyOnly, so it only works after Page_Load
 * has run Init. SaveData is an AjaxPro method that turns the client's comma-separated
 * authorization strings and tag strings into a DataTable, logs the action, resets vouchers and
 * returns the result of hoa.Auth.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Web;
using System.Web.Security;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI;
using System.Data.SqlClient;
using System.Text;
using System.Globalization;
using Ufida.T.EAP.WebController;
using System.Text.RegularExpressions;
using AjaxPro;
using Ufida.T.EAP.Privilege.DTO;
using Ufida.T.EAP.DataStruct;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.ZalleLix.UI;
using Ufida.T.SM.AccountOption.Interface;
using Ufida.T.EAP.Privilege;
using Ufida.T.EAP.PrivilegeDTO;
using Ufida.T.EAP.CommonDTO;
using Ufida.T.SM.CommonInterface;
using Ufida.T.EAP.Privilege.Interface;
using Ufida.T.EAP.ErrorInfo;
using UserDTO = Ufida.T.EAP.Privilege.UserDTO;


public partial class SM_Privilege_ControlPage : Ufida.T.EAP.PrivilegePageBase
{
    protected string menucode = string.Empty;
    protected string actorID = string.Empty;
    protected string actorType = string.Empty;
    protected string belongType = string.Empty;
    /// <summary>
    /// Holds a JavaScript literal produced by ToScriptLiteral, not the raw request value.
    /// </summary>
    protected string defChecked = string.Empty;
    /// <summary>
    /// Stays empty unless the menu has a tree relation with a ControlJS path; it is then prefixed
    /// with the application path.
    /// </summary>
    protected string controlJS = string.Empty;
    protected string isControlField = "false";
    /// <summary>
    /// Filled only as a side effect of GetTableStruct, with one table row per operation whose
    /// IsHasTag is "1", so it is complete only after InitTable has run.
    /// </summary>
    protected StringBuilder sbTxts = new StringBuilder();

    /// <summary>
    /// Can be overridden by a positive integer in the colNum request parameter; anything else keeps
    /// 10, so InitTable never divides by zero.
    /// </summary>
    protected int colNum = 10; //每个表格放的权限列数
    /// <summary>
    /// Set by InitTable, which includes a partial last table in the count.
    /// </summary>
    protected int tableNum = 1; //需要的表格数量
    /// <summary>
    /// Set by InitTable; equals colNum when the operation count divides evenly.
    /// </summary>
    protected int lastTbColNum; //最后一个表格显示的权限数量

    protected void Page_Load(object sender, EventArgs e)
    {
        this.Init();
    }

    IMenuService ms = ServiceFactory.getService<IMenuService>();
    IHoldFunctionAuthService hoa = ServiceFactory.getService<IHoldFunctionAuthService>();
    IOperationLogService oprtLog = ServiceFactory.getService<IOperationLogService>();
    IRowAuthService dacs = ServiceFactory.getService<IRowAuthService>();
    IFunctionAuthService functionAuth = ServiceFactory.getService<IFunctionAuthService>();
    IAccountOptionService iaccountoption = ServiceFactory.getService<IAccountOptionService>();
    protected DataTable dtFun;
    protected DataTable dtAuthData;
    private bool isEnabledMarketingOrgan = true;
    public bool isFilterHeadQuartersData = false;
    public string pagetitle = string.Empty;
    public UserDTO actorUser;
    public UserDTO actorGroup;
    /// <summary>
    /// True only when belongType is "BelongGroup" and actorType is exactly "User"; it disables the
    /// tag inputs.
    /// </summary>
    public bool isReadyOnly = false;
    protected string initChecked=string.Empty;
    /// <summary>
    /// Registers the page for AjaxPro so the client can call SaveData, disables caching in several
    /// ways, and then fills the fields that InitTable and the markup read.
    /// </summary>
    private void Init()
    {
        AjaxPro.Utility.RegisterTypeForAjax(typeof(SM_Privilege_ControlPage));
        isEnabledMarketingOrgan = functionAuth.IsSetupMarketOrgan();
        Response.Buffer = true;
        Response.ExpiresAbsolute = DateTime.Now.AddDays(-1d);
        Response.Cache.SetExpires(DateTime.Now.AddDays(-1d));
        Response.Expires = 0;
        Response.CacheControl = "no-cache";
        Response.Cache.SetNoStore();
        menucode = HttpGetter.GetString("menucode");
        actorID = HttpGetter.GetString("actorID");
        actorType = HttpGetter.GetString("actorType");
        belongType = HttpGetter.GetString("belongType");
        defChecked = ToScriptLiteral(HttpGetter.GetString("defChecked"));
        initChecked = HttpGetter.GetString("initChecked");
        isControlField = HttpGetter.GetString("isControlField");

        MenuDTO menu = ms.GetMenuNameByCode(menucode);
        if (menu != null)
        {
            pagetitle = menu.Name;
        }

        if (!string.IsNullOrEmpty(HttpGetter.GetString("colNum")))
        {
            int tmpColNum = 0;
            // Only values that parse as positive integers replace the default, so "0", "-3" and
            // "abc" all keep colNum at 10.
            if (int.TryParse(HttpGetter.GetString("colNum"), out tmpColNum) && tmpColNum > 0)
            {
                colNum = tmpColNum;
            }
        }

        // This check ignores case, while the read-only check below compares "User" exactly, so
        // "user" picks the user branch but does not set isReadyOnly.
        if (actorType.Equals("user",StringComparison.CurrentCultureIgnoreCase))
        {
            actorUser=us.FindById(actorID);
        }

        else
        {
            actorGroup = gs.FindById(actorID);
        }
        if (belongType == "BelongGroup" && actorType == "User")
        {
            isReadyOnly=true;
        }
        // Must run before the two Select calls below, because GetfilterExpressionCommon reads this
        // flag.
        isFilterHeadQuartersData= !us.IsHeadMarketingOrgan(actorID);
        List<string> menuCodeList = new List<string>() { menucode };
        DataTable dtOperation = ms.FindOperationList(menuCodeList).DataTable;

        // Copy followed by Clear keeps the schema without the rows, so ImportRow can add back only
        // the rows that pass the filter.
        dtFun = dtOperation.Copy();
        dtFun.Clear();
        // When the filter is an empty string, Select returns every row, so nothing is filtered
        // out.
        foreach (DataRow dr in dtOperation.Select(GetfilterExpressionCommon()))
        {
            dtFun.ImportRow(dr);
        }
        // 操作权限按钮
        DataTable dtAuthInfo = hoa.GetFunctionAuthInfo(actorID, menuCodeList).DataTable;
        dtAuthData = dtAuthInfo.Copy();
        dtAuthData.Clear();
        foreach (DataRow dr in dtAuthInfo.Select(GetfilterExpressionCommon()))
        {
            dtAuthData.ImportRow(dr);
        }

        List<MenuTreeRelationDTO> menuTreeRelationDtoLst = ms.GetMenuTreeRelationByMenuCode(new List<string>() { menucode });
        // Without a tree relation the method stops here, leaving controlJS empty; dtFun and
        // dtAuthData are already filled at this point.
        if (menuTreeRelationDtoLst.Count == 0)
        {
            return;
        }
        if (!string.IsNullOrEmpty(menuTreeRelationDtoLst.First().ControlJS))
        {
            controlJS = Request.ApplicationPath + menuTreeRelationDtoLst.First().ControlJS;
        }

    }

    /// <summary>
    /// 初始化计算每一个table内容
    /// </summary>

    protected string InitTable()
    {
        StringBuilder returnStr = new StringBuilder();
        int count = dtFun.Rows.Count;
        tableNum = count / colNum;
        lastTbColNum = count % colNum;
        if (lastTbColNum == 0)
        {
            lastTbColNum = colNum;
        }
        else
        {
            tableNum++;
        }

        // The empty filter keeps all rows, sorted by tabIndex, so columns follow that order across
        // all tables.
        DataRow[] drFuns = dtFun.Select("", "tabIndex");
        for (int i = 0; i < tableNum; i++)
        {
            int thisCols = colNum;
            if (i == tableNum - 1)
            {
                thisCols = lastTbColNum;
            }
            string tableStruct = GetTableStruct(i, thisCols, drFuns);
            returnStr.AppendFormat(tableStruct);
        }
        return returnStr.ToString();
    }
    /// <summary>
    /// 初始化table结构
    /// </summary>
    /// <returns></returns>
    private string GetTableStruct(int tableIndex, int thisCols, DataRow[] drs)
    {
        StringBuilder returnStr = new StringBuilder();
        // Only tables after the first get a top margin, which separates stacked tables.
        returnStr.AppendFormat("<div style=\"{0}position: relative; width: 600px; behavior: url('#default#userData')\" class=\"smartGrid\">\r\n", tableIndex > 0 ? "margin-top:15px;" : "");
        returnStr.AppendFormat("<table style=\"border-bottom: 0px; position: static;width:100%; border-left: 0px; table-layout: fixed;border-top: 0px; border-right: 0px\" cellspacing=\"0\" cellpadding=\"0\">\r\n");
        returnStr.AppendFormat("<tbody>\r\n");
        returnStr.AppendFormat("<tr class=\"headerRowStyle\" height=\"20\">\r\n");
        // 标题行
        int index = tableIndex * colNum;
        for (int i = 0; i < thisCols; i++)
        {
            DataRow dr = drs[index + i];
            returnStr.AppendFormat("<td class=\"headerCellStyle\" nowrap>{0}</td>\r\n", dr["title"]);
            // A DBNull IsHasTag counts as no tag, so no text input is added to sbTxts.
            if (dr["IsHasTag"] != System.DBNull.Value && dr["IsHasTag"].ToString() == "1")
            {
                sbTxts.AppendFormat(" <tr style=\"height:30px;\">\r\n");
                sbTxts.AppendFormat("    <td style=\"width: 55px;font-size:12; \">\r\n");
                sbTxts.AppendFormat("        {0}\r\n", dr["title"]);
                sbTxts.AppendFormat("    </td>\r\n");
                sbTxts.AppendFormat("    <td colspan=\"3\" align=\"left\">\r\n");
                // The input value is the operation's current Tag from dtAuthData, HTML-attribute
                // encoded, and it is disabled when isReadyOnly is true.
                sbTxts.AppendFormat("        <input style=\"width: 137px\" class=\"textbox_normal\" type=\"text\" id=\"txt{0}\" value=\"{1}\" fieldName=\"{0}\" columnName=\"{0}\" onkeyup=\"TxtChange(this);\" onKeyDown=\"inputDown();\" {2}/>\r\n", dr["privilegeName"], HttpUtility.HtmlAttributeEncode(GetTag(dr["privilegeName"].ToString())), isReadyOnly ? "disabled=\"disabled\"" : "");
                sbTxts.AppendFormat("    </td>\r\n");
                sbTxts.AppendFormat("</tr>");

                // Menu re3002 with privilege updatediscount gets an extra red hint row beneath its
                // tag input.
                if (Convert.ToString(dr["menuCode"]).ToLowerInvariant() == "re3002" && Convert.ToString(dr["privilegeName"]).ToLowerInvariant() == "updatediscount")
                {
                    sbTxts.AppendFormat("<tr><td colspan='4' style='color: red'>设置最低折扣权限</td></tr>");
                }
                
            }
        }
        returnStr.AppendFormat("</tr>\r\n");

        // 第一行
        returnStr.AppendFormat("<tr class=\"rowStyle\" height=\"20\" rowno=\"0\">\r\n");
        for (int y = 0; y < thisCols; y++)
        {
            DataRow dr = drs[index + y];
            // The checkbox id is "chk" plus privilegeName, and it is pre-checked when IsChecked
            // finds AuthState "1" for that privilege in dtAuthData.
            returnStr.AppendFormat("<td style=\"text-align:center;\"><nobr><input type=\"checkbox\" id=\"chk{0}\" fieldName=\"{0}\" columnName=\"{0}\" AuthType=\"{2}\" chkType=\"CanTrigger\" dataType=\"System.String\" onclick=\"return ChangeChk(this);\" {1} IsHasTag=\"{3}\"></nobr></td>\r\n"
                , dr["privilegeName"]
                , IsChecked(dr["privilegeName"].ToString()) ? " checked=\"checked\" " : ""
                , dr["AuthType"]
                , dr["IsHasTag"]);
        }
        returnStr.AppendFormat("</tr>\r\n");
        returnStr.AppendFormat("</tbody>\r\n");
        returnStr.AppendFormat("</table>\r\n");
        returnStr.AppendFormat("</div>\r\n");
        return returnStr.ToString();
    }


    /// <summary>
    /// Returns the Tag of the first authorization row with this privilegeName, or an empty string
    /// when there is no row or the Tag is DBNull.
    /// </summary>
    private string GetTag(string privilegeName)
    {
        // Quotes in the name are doubled so they fit inside the quoted filter literal.
        DataRow[] drPrivilege = dtAuthData.Select("privilegeName='" + EscapeFilterValue(privilegeName) + "'");
        if (drPrivilege.Count() == 0)//如果没找到设置的某个权限
        {
            return "";
        }
        if (drPrivilege[0]["Tag"] != System.DBNull.Value)
        {
            return drPrivilege[0]["Tag"].ToString();
        }
        return "";
    }
    /// <summary>
    /// An operation counts as granted only when its first matching row has AuthState "1"; no row,
    /// DBNull or any other value gives false.
    /// </summary>
    private bool IsChecked(string privilegeName)
    {
        DataRow[] drPrivilege = dtAuthData.Select("privilegeName='" + EscapeFilterValue(privilegeName) + "'");
        if (drPrivilege.Count() == 0)//如果没找到设置的某个权限
        {
            return false;
        }
        object authStateDB = drPrivilege[0]["AuthState"];
        return authStateDB != System.DBNull.Value && authStateDB.ToString() == "1";//已授权
    }
    //获取过滤公共条件 
    string GetfilterExpressionCommon()
    {
        string filterExpression = string.Empty;
        if (isFilterHeadQuartersData)
        {
            filterExpression += functionAuth.GetFilterCantAuth(actorID);
        }
        return filterExpression;
    }

    //将参数值转换为脚本字面量（布尔、数字或字符串）
    private static string ToScriptLiteral(string value)
    {
        bool boolValue;
        if (bool.TryParse(value, out boolValue))
        {
            return boolValue ? "true" : "false";
        }
        double numberValue;
        if (double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out numberValue))
        {
            return value.Trim();
        }
        return HttpUtility.JavaScriptStringEncode(value ?? string.Empty, true);
    }

    //转义过滤表达式中的字符串值
    private static string EscapeFilterValue(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }

    [AjaxPro.AjaxMethod(HttpSessionStateRequirement.ReadWrite)]
    public bool SaveData(string AuthArray, string tags, string ActorID, string actorType, bool IsControlField)
    {
        string[] AuthArrayTxt = null;
        if (!string.IsNullOrEmpty(AuthArray)) AuthArrayTxt = AuthArray.Split(',');

        // Tags must not be null, because Regex.Split throws on null input; an empty string yields
        // one empty segment that is ignored later.
        string[] tagTxts = System.Text.RegularExpressions.Regex.Split(tags, @"!@#\$%", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        List<string[]> tagParams = new List<string[]>();

        foreach (string cur_tag in tagTxts)
        {
            tagParams.Add(cur_tag.Split('|'));
        }

        UserInfo User = (UserInfo)TPContext.Current.User;
        // The login check runs before anything is built or saved, so a session that has timed out
        // writes nothing.
        if (!User.IsLogin)
        {
            throw new SessionException();
        }

        // All columns are strings and FieldType is set only for data permissions, so operation
        // rows leave it null.
        DataTable table = new DataTable();

        DataColumn column = new DataColumn();

        column.DataType = Type.GetType("System.String");
        column.ColumnName = "OperationID";
        table.Columns.Add(column);

        column = new DataColumn();
        column.DataType = Type.GetType("System.String");
        column.ColumnName = "ActorID";
        table.Columns.Add(column);

        column = new DataColumn();
        column.DataType = Type.GetType("System.String");
        column.ColumnName = "Code";
        table.Columns.Add(column);

        column = new DataColumn();
        column.DataType = Type.GetType("System.String");
        column.ColumnName = "IsUserGroup";
        table.Columns.Add(column);

        column = new DataColumn();
        column.DataType = Type.GetType("System.String");
        column.ColumnName = "AuthState";
        table.Columns.Add(column);

        column = new DataColumn();
        column.DataType = Type.GetType("System.String");
        column.ColumnName = "Type";
        table.Columns.Add(column);

        column = new DataColumn();
        column.DataType = Type.GetType("System.String");
        column.ColumnName = "FieldType";
        table.Columns.Add(column);

        column = new DataColumn();
        column.ColumnName = "Tag";
        column.DataType = Type.GetType("System.String");
        table.Columns.Add(column);


        DataRow NewRow;

        if (AuthArrayTxt != null)
        {
            //组织成用来保存的表
            for (int i = 0; i < AuthArrayTxt.Length; i++)
            {
                // Each entry must split into at least four parts, or the indexing below throws
                // IndexOutOfRangeException.
                string[] authArr = AuthArrayTxt[i].Split('_');  //名称标识0 权限类型1 权限编码2 权限状态3

                //3.10版本添加，有的Privilege值为0，有的为Fun
                NewRow = table.NewRow();
                NewRow["OperationID"] = authArr[0];   //名称标识
                NewRow["ActorID"] = ActorID;
                NewRow["Code"] = authArr[2];          //权限编码

                if (actorType == "Group")  //IsUserGroup
                    NewRow["IsUserGroup"] = "0";       //不是用户
                else
                    NewRow["IsUserGroup"] = "1";       //是用户

                // An unchecked state "0" is saved as AuthState "2", and any other state as "0".
                // Example: X_Fun_C_1 gives AuthState "0" and Type "0".
                if (authArr[3] == "0")
                    NewRow["AuthState"] = "2";
                else
                    NewRow["AuthState"] = "0";

                // Example: X_Col_C_0 is neither "Fun" nor "0", so it gives Type "1", FieldType "0"
                // and AuthState "2".
                if (authArr[1] == "Fun"||authArr[1]=="0")   //操作权限，3.10版本起也可能为0
                {
                    NewRow["Type"] = "0";
                }
                else    //数据权限
                {
                    NewRow["Type"] = "1"; //行权限
                    NewRow["FieldType"] = authArr[3];   //列权限
                }

                table.Rows.Add(NewRow);
            }
        }

        //保存标记值
        foreach (string[] Params in tagParams)
        if (Params != null  && Params.Length == 3)
        {
            string operationId = Params[0];
            string Code = Params[2];

            // Every value is quote-escaped before it is placed in the filter. Matching rows take
            // the tag, and duplicate rows are all updated.
            DataRow[] existRow = table.Select(string.Format("OperationID='{0}' and ActorID='{1}' and Code='{2}'", EscapeFilterValue(operationId), EscapeFilterValue(ActorID), EscapeFilterValue(Code)));

            if (existRow.Length > 0)
            {
                foreach (DataRow cur_tag in existRow)
                {
                    cur_tag["Tag"] = Params[1];
                }
            }
            else
            {
                // A tag without a matching authorization entry becomes a new operation row with
                // AuthState "0" and Type "0".
                NewRow = table.NewRow();
                NewRow["OperationID"] = operationId;
                NewRow["ActorID"] = ActorID;
                NewRow["Code"] = Code;

                if (actorType == "Group")  //IsUserGroup
                    NewRow["IsUserGroup"] = "0";       //不是用户
                else
                    NewRow["IsUserGroup"] = "1";       //是用户

                NewRow["Tag"] = Params[1];
                NewRow["AuthState"] = "0";
                NewRow["Type"] = "0";

                table.Rows.Add(NewRow);
            }
        }

        // The log records the raw AuthArray and ActorID before the authorization is saved.
        oprtLog.AddLog(BringType.ToOperate, "SYS", "SYS05", ResourceHelper.GetResourceValue("Privilege", "FunctionAuth"), Status.AddState, "", string.Format("pos端授权，autharray:{0},actorid:{1}", AuthArray, ActorID));

        UFTable db = gs.FindUser(ActorID);
        // When the lookup returns rows, vouchers are reset for each row's UserId; otherwise
        // ActorID itself is reset.
        if (db.DataTable.Rows.Count > 0)
        {
            foreach (DataRow dm in db.DataTable.Rows)
            {
                VoucherHelper.ResetVoucherByUserID(dm["UserId"].ToString());
            }
        }
        else
        {
            VoucherHelper.ResetVoucherByUserID(ActorID);
        }

        // The save happens last, after the log entry and the voucher resets.
        return hoa.Auth(ActorID, table, IsControlField);
    }
}
