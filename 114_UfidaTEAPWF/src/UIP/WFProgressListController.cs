/*
 * Builds and shows the approval progress of one document, as a read-only grid page with print
 * buttons, an Ajax data action and an export. GetDataSource does the work and is also called
 * directly for printing. It turns completed audit logs into rows, relabels final approvals,
 * appends pending tasks, then resolves user names. A pending task assigned to a position is
 * expanded into one row per user in that position. The hidden columns AuditAction, AuditorID,
 * AuditorType and DepartmentId carry what the name resolution needs. bizCode and entityID are
 * stored by InitAjaxProcess and later read by GetExportData, so export depends on that call coming
 * first.
 */
using System.Collections.Generic;
using System.Data;
using Smart.Web.UI.WebControls;
using Ufida.T.BAP.Base;
using Ufida.T.BAP.Web;
using Ufida.T.BAP.Web.Base;
using Ufida.T.BAP.Web.Base.Attribute;
using Ufida.T.BAP.Web.Base.ObjectInfo;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.WebControls.Grid;
using Ufida.T.EAP.WF.DTO;
using Ufida.T.EAP.WF.Interface;
using Lanmeria.EAP.TSystem.Web.UI;
using Lanmeria.EAP.TSystem.Web.UI.WebControls;
using Unit = Lanmeria.EAP.TSystem.Web.UI.WebControls.Unit;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Privilege.DTO;
using Ufida.T.EAP.Privilege.Interface;
using Ufida.T.EAP.Voucher;
using Ufida.T.BAP.Web.Base.AjaxAction;
using Ufida.T.EAP.Data;
using System;
using System.Collections;
using System.Linq;
using Ufida.T.SM.AccountOption.Interface;

namespace Ufida.T.EAP.WF.UIP
{
    [ClientObject("Ufida.T.EAP.WF.Client.WFProgressList")]
    public class WFProgressListController : ReadonlyListController<IWFAuditProgressList, WFAuditLog>
    {
        /// <summary>
        /// Set from the Ajax request in InitAjaxProcess and read back when exporting.
        /// </summary>
        private string bizCode = string.Empty;
        private string entityID = string.Empty;
        private PlaceHolder tipContainer;

        protected override string PageTitle
        {
            get
            {
                return "审批进度";
            }
        }

        public override string MenuTitle
        {
            get
            {
                return this.PageTitle;
            }
        }

        protected override void CollectControls(Dictionary<string, Control> viewControls)
        {
            base.CollectControls(viewControls);
            // The "tips" key must exist or the dictionary indexer throws. A control of another
            // type gives null through the as cast.
            this.tipContainer = viewControls["tips"] as PlaceHolder;
        }

        protected override void ImportJsFile()
        {
            base.ImportJsFile();
            this.AddJsFile("WorkFlow/Js/WFProgressList.js");
        }

        /// <summary>
        /// A single Print toolbar button with a submenu of print, preview and a hidden settings
        /// entry.
        /// </summary>
        protected override void InitFunction()
        {
            IList<ToolbarItemInfo> list = new List<ToolbarItemInfo>();
            list.Add(new ToolbarItemInfo { Id = "ListPrint", Enable = (true), Visible = (true), HasEvent = (true), Text = "打印" });
            list.Add(new ToolbarItemInfo { Id = "PrintPreview", Enable = (true), Visible = (true), HasEvent = (true), Text = "预览" });
            list.Add(new ToolbarItemInfo { Id = "PrintSetting", Enable = (true), Visible = (false), HasEvent = (true), Text = "设置" });
            this.UiFunction = new CustomItemUiFunction();
            (this.UiFunction as CustomItemUiFunction).AddItem(new ToolbarItemInfo { Id = "Print", Enable = (true), Visible = (true), HasEvent = (true), ShortKey = "N", Text = "打印", Items = list });
        }

        protected override void InitGrid()
        {
            // Existing columns are cleared first so only these five visible columns appear. The
            // helper columns of the DataTable are never shown.
            this.Grid.Columns.Clear();
            this.AddGridColumn("Time", "日期", 140);
            this.AddGridColumn("User", "审批人", 150);
            this.AddGridColumn("Status", "审批情况", 80);
            this.AddGridColumn("Action", "审批意见", 80);
            this.AddGridColumn("Opinion", "批语", 200);
        }

        /// <summary>
        /// Adds a read-only, non-sortable column with a fixed width and lets users resize columns.
        /// </summary>
        private void AddGridColumn(string key, string value, int width)
        {
            MelverelColumn column = new MelverelColumn(key, value);
            column.ReadOnly = (true);
            column.Width = new Unit(width);
            column.AllowSorting = (false);
            this.Grid.Columns.Add(column);
            this.Grid.ColumnSizeable = (true);
        }

        protected override UFTable GetExportData(string selectFields, string whereOql)
        {
            // selectFields and whereOql are ignored. The export always holds the full progress
            // table for the stored bizCode and entityID.
            return new UFTable() { DataTable = this.GetDataSource(this.bizCode, this.entityID) };
        }

        protected override void InitAjaxProcess(Dictionary<string, object> data)
        {
            base.InitAjaxProcess(data);
            // Both keys must be present and non-null, or the indexer or ToString throws.
            this.bizCode = data["bizCode"].ToString();
            this.entityID = data["entityID"].ToString();
        }

        [AjaxAction]
        public void LoadDataAction(AjaxActionContext data)
        {
            // RequestData is expected to be a string-keyed dictionary carrying bizCode and
            // entityID. The finished DataTable becomes the response data.
            data.ResponseData.Data = this.GetDataSource(((Dictionary<string, object>)data.RequestData)["bizCode"].ToString(), ((Dictionary<string, object>)data.RequestData)["entityID"].ToString());
        }

        /// <summary>
        /// The order of steps matters. Log rows are added and relabeled before task rows are
        /// appended, so the "last row" checks below only ever see log rows. SetUserName then
        /// returns a new table rather than changing dt.
        /// </summary>
        public DataTable GetDataSource(string bizCode, string entityID)
        {
            DataTable dt = this.InitDataTable();
            IList<WFAuditLog> wfAuditLogList = this.GetAuditHistory(bizCode, entityID);
            IList<WFTask> wfTask = this.GetUnHandledTask(bizCode, entityID);
            this.ConvertLogsToDT(dt, wfAuditLogList);

            //如果节点为归档且非第一个节点，则将上一个节点审批操作修改为“终审通过”
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // AuditAction is stored as text, so the enum value is compared as a string. For
                // logs Submit, Approve, Archive, the Archive row at index 2 relabels row 1 as
                // final approval. An Archive row at index 0 has no previous row and is skipped.
                if (dt.Rows[i]["AuditAction"].ToString() == ((int)AuditActionEnum.Archive).ToString() && i > 0)
                {
                    dt.Rows[i - 1]["Action"] = "终审通过";
                }
            }

            //若单据不包含代审人时，按原逻辑处理
            if (wfTask.Count == 0 && wfAuditLogList.Count > 1 && wfAuditLogList[wfAuditLogList.Count - 1].AuditAction == ((int)AuditActionEnum.Approve))
            {
                // With no pending tasks, more than one log, and the last log an Approve, the last
                // row is relabeled. For logs Submit and Approve, row 1 becomes final approval.
                // Because tasks are not yet added, this row is the last log row.
                dt.Rows[dt.Rows.Count - 1]["Action"] = "终审通过";
            }

            // Pending tasks are appended after relabeling so they never take the final-approval
            // text.
            this.ConvertTasksToDT(dt, wfTask);
            return this.SetUserName(dt);
        }

        private void ConvertLogsToDT(DataTable dt, IList<WFAuditLog> logList)
        {
            // Status and action text come from IWFDataService for each log's AuditAction code.
            // Every log row is typed as a user auditor.
            IWFDataService wfDataService = ServiceFactory.getService<IWFDataService>();
            foreach (WFAuditLog wfAuditLog in logList)
            {
                DataRow row = dt.NewRow();
                row["Time"] = wfAuditLog.AuditTime;
                row["User"] = wfAuditLog.AuditorName;
                row["Status"] = wfDataService.GetStatus(wfAuditLog.AuditAction);
                row["Action"] = wfDataService.GetAction(wfAuditLog.AuditAction);
                row["Opinion"] = wfAuditLog.Opinion;
                row["AuditAction"] = wfAuditLog.AuditAction;
                row["AuditorID"] = wfAuditLog.AuditorID;
                row["AuditorType"] = (int)AuditorType.User;
                row["DepartmentId"] = null;
                dt.Rows.Add(row);
            }
        }

        private void ConvertTasksToDT(DataTable dt, IList<WFTask> taskList)
        {
            foreach (WFTask task in taskList)
            {
                DataRow row = dt.NewRow();
                // Pending rows have no time, action or opinion and show the status 待审. AuditorType
                // and DepartmentId come from the task, so a position-based task is expanded later
                // in SetUserName.
                row["Time"] = string.Empty;
                row["User"] = task.UserName;
                row["Status"] = "待审";
                row["Action"] = string.Empty;
                row["Opinion"] = string.Empty;
                row["AuditAction"] = string.Empty;
                row["AuditorID"] = task.UserID;
                row["AuditorType"] = task.AuditorType;
                row["DepartmentId"] = task.DepartmentId;
                dt.Rows.Add(row);
            }
        }

        /// <summary>
        /// Maps an audit action code to display text. Stop and CancelApprove both give 弃审, and any
        /// other code gives an empty string.
        /// </summary>
        private string GetAuditActionDes(int action)
        {
            string result = string.Empty;
            switch (action)
            {
                case ((int)AuditActionEnum.Submit):
                    result = "提交";
                    break;
                case ((int)AuditActionEnum.Approve):
                    result = "批准";
                    break;
                case ((int)AuditActionEnum.ToSuperior):
                    result = "驳回上级";
                    break;
                case ((int)AuditActionEnum.ToWrite):
                    result = "驳回制单人";
                    break;
                case ((int)AuditActionEnum.Stop):
                    result = "弃审";
                    break;
                case ((int)AuditActionEnum.EditApprove):
                    result = "修改驳回";
                    break;
                case ((int)AuditActionEnum.CancelApprove):
                    result = "弃审";
                    break;
                default:
                    result = string.Empty;
                    break;
            }
            return result;
        }

        private IList<UserDTO> GetUserDTOList(string whereSql)
        {
            // A null result from the user service becomes an empty list so callers can iterate
            // without a check.
            IList<UserDTO> ret = (ServiceFactory.getService() as IUserService).FindList(whereSql);
            if (ret == null)
            {
                return new List<UserDTO>();
            }
            return ret;
        }

        private IList<UserDTO> GetUserDTOList(IList<string> userIDList)
        {
            // An empty or null ID list returns an empty list without querying the service.
            if (userIDList == null || userIDList.Count == 0)
            {
                return new List<UserDTO>();
            }
            // Builds an IN filter with each ID quoted, single quotes doubled and null IDs turned
            // into ''. For example, IDs a and o'b give " ID in ('a','o''b')" once the trailing
            // comma is trimmed.
            string whereSql = " ID in (";
            foreach (var item in userIDList)
            {
                whereSql += "'" + (item ?? string.Empty).Replace("'", "''") + "',";
            }
            whereSql = whereSql.TrimEnd(','); ;
            whereSql += ")";
            return GetUserDTOList(whereSql);
        }

        private Dictionary<string, UserDTO> GetUserID_NameDic(IList<string> userIDList)
        {
            IList<UserDTO> userList = GetUserDTOList(userIDList);
            Dictionary<string, UserDTO> result = new Dictionary<string, UserDTO>();
            foreach (var item in userList)
            {
                // Keys are lower-cased IDs so lookups are case-insensitive. Two users with the
                // same ID would make Add throw.
                result.Add(item.ID.ToString().ToLower(), item);
            }
            return result;
        }
        /// <summary>
        /// Returns the user's name, or the mobile if there is no name, then the email, and
        /// otherwise an empty string. The special simulated-user name is shown as 系统用户. The key
        /// must exist in dict, so callers check ContainsKey first.
        /// </summary>
        private string GetUserName(Dictionary<string, UserDTO> dict, string userId)
        {
            string result = string.Empty;

            if (!string.IsNullOrWhiteSpace(dict[userId.ToString().ToLower()].Name))
            {
                if (dict[userId].Name.ToString().ToLower() == "lanmeriasimulateuser")
                {
                    result = "系统用户";
                }
                else
                {
                    result = dict[userId].Name.ToString();
                }
            }
            else if (!string.IsNullOrWhiteSpace(dict[userId].Mobile))
            {
                result = dict[userId].Mobile.ToString();
            }
            else if (!string.IsNullOrWhiteSpace(dict[userId].Email))
            {
                result = dict[userId].Email.ToString();
            }
            return result;
        }

        /// <summary>
        /// A DataRow belongs to one table and cannot be added to another, so the nine InitDataTable
        /// columns are copied value by value into a row of the new table.
        /// </summary>
        private void CopyRow(DataRow newRow, DataRow dr)
        {
            newRow["Time"] = dr["Time"];
            newRow["Status"] = dr["Status"];
            newRow["Action"] = dr["Action"];
            newRow["Opinion"] = dr["Opinion"];
            newRow["AuditAction"] = dr["AuditAction"];
            newRow["AuditorID"] = dr["AuditorID"];
            newRow["AuditorType"] = dr["AuditorType"];
            newRow["DepartmentId"] = dr["DepartmentId"];
            newRow["User"] = dr["User"];
        }

        /// <summary>
        /// The first pass collects user IDs and distinct position and department pairs, and the
        /// second builds the result table. A user row whose ID the service did not return is left
        /// out, as is a row of any other auditor type.
        /// </summary>
        private DataTable SetUserName(DataTable dt)
        {
            DataTable newDT = this.InitDataTable();
            List<string> UserIdList = new List<string>();
            List<WFAuditor> AuditorList = new List<WFAuditor>();
            foreach (DataRow dr in dt.Rows)
            {
                if (dr["AuditorType"].ToString() == ((int)AuditorType.User).ToString())
                {
                    if (!UserIdList.Contains(dr["AuditorID"].ToString().ToLower()))
                    {
                        UserIdList.Add(dr["AuditorID"].ToString());
                    }
                }
                else if (dr["AuditorType"].ToString() == ((int)AuditorType.Positon).ToString())
                {
                    // A DBNull department becomes null. Any other value must parse as an integer
                    // or int.Parse throws.
                    int? departmentId = dr["DepartmentId"] != System.DBNull.Value ? int.Parse((dr["DepartmentId"].ToString())) : (int?)null;
                    string position = dr["AuditorID"].ToString();
                    // Each position and department pair is queried only once, however many rows
                    // share it.
                    if (!AuditorList.Any(m => m.PositionId == position && m.DepartmentId == departmentId))
                    {
                        AuditorList.Add(new WFAuditor(departmentId, position));
                    }
                }
            }
            // One service call resolves the users of every collected position. Their IDs join the
            // user list so one user query covers both kinds of row.
            IList<DepPositionUsers> depPositionUsers = ServiceFactory.getService<IWFAuditService>().GetDepPositionUsers(AuditorList);
            foreach (var depPosition in depPositionUsers)
            {
                UserIdList.AddRange(depPosition.UserIds);
            }
            //去重
            UserIdList = UserIdList.Distinct().ToList();
            Dictionary<string, UserDTO> dic = this.GetUserID_NameDic(UserIdList);
            // A missing "auditorMark" option shows the account mark. A value of "0" shows it, and
            // any other value hides it.
            var accInformationDTO = ServiceFactory.getService<IAccountOptionService>().GetAccountInfo("auditorMark");
            var showAuditorMarkValue = true; //默认显示账号标识
            if (accInformationDTO != null)
            {
                showAuditorMarkValue = accInformationDTO.Value == "0";
            }
            foreach (DataRow item in dt.Rows)
            {
                var key = item["AuditorID"].ToString().ToLower();
                if (dic.ContainsKey(key) && item["AuditorType"].ToString() == ((int)AuditorType.User).ToString())
                {
                    string name = GetUserName(dic, key);
                    // The account name is appended in full-width parentheses. For example, "X"
                    // with account x01 becomes "X （x01）".
                    item["User"] = item["User"].ToString() + (showAuditorMarkValue ? (" （" + name + "）") : "");
                    DataRow newDR = newDT.NewRow();
                    CopyRow(newDR, item);
                    newDT.Rows.Add(newDR);
                }
                else if (item["AuditorType"].ToString() == ((int)AuditorType.Positon).ToString())
                {
                    int? departmentId = item["DepartmentId"] != System.DBNull.Value ? int.Parse((item["DepartmentId"].ToString())) : (int?)null;
                    string position = item["AuditorID"].ToString();
                    // Without a department, users of this position in any returned department are
                    // included. With one, only that department's users are included.
                    var positionDepDic = depPositionUsers.Where(m => m.PositionId == position);
                    if (departmentId != null)
                    {
                        positionDepDic = positionDepDic.Where(m => m.DepartmentId == departmentId);
                    }
                    List<string> positionUserList = new List<string>();
                    foreach (var userItem in positionDepDic)
                    {
                        positionUserList.AddRange(userItem.UserIds);
                    }
                    // Lower-casing and de-duplicating gives each user one row under this position
                    // row.
                    positionUserList = positionUserList.Select(m => m.ToLower()).Distinct().ToList();
                    foreach (var userId in positionUserList)
                    {
                        // IDs were lower-cased above to match the dictionary keys; an ID the
                        // service did not return is omitted.
                        if (dic.ContainsKey(userId))
                        {
                            // Expanded rows show the user's PersonName, plus the account mark when
                            // enabled, in place of the task's user text.
                            string userName = dic[userId].PersonName + (showAuditorMarkValue ? (" （" + GetUserName(dic, userId) + "）") : "");
                            DataRow newDR = newDT.NewRow();
                            CopyRow(newDR, item);
                            newDR["User"] = userName;
                            newDT.Rows.Add(newDR);
                        }
                    }

                }
            }
            return newDT;
        }

        /// <summary>
        /// Every column is typed as string, including the numeric auditor type and department,
        /// which is why comparisons elsewhere use ToString.
        /// </summary>
        private DataTable InitDataTable()
        {
            DataTable dt = new DataTable();
            DataColumn dtColumnTime = new DataColumn("Time", typeof(string));
            dt.Columns.Add(dtColumnTime);
            DataColumn dtColumnUser = new DataColumn("User", typeof(string));
            dt.Columns.Add(dtColumnUser);
            DataColumn dtColumnStatus = new DataColumn("Status", typeof(string));
            dt.Columns.Add(dtColumnStatus);
            DataColumn dtColumnAction = new DataColumn("Action", typeof(string));
            dt.Columns.Add(dtColumnAction);
            DataColumn dtColumnOption = new DataColumn("Opinion", typeof(string));
            dt.Columns.Add(dtColumnOption);

            DataColumn dtColumnAuditAction = new DataColumn("AuditAction", typeof(string));
            dt.Columns.Add(dtColumnAuditAction);
            DataColumn dtColumnAuditorID = new DataColumn("AuditorID", typeof(string));
            dt.Columns.Add(dtColumnAuditorID);
            DataColumn dtColumnAuditorType = new DataColumn("AuditorType", typeof(string));
            dt.Columns.Add(dtColumnAuditorType);

            DataColumn dtColumnDepartmentId = new DataColumn("DepartmentId", typeof(string));
            dt.Columns.Add(dtColumnDepartmentId);

            return dt;
        }

        private IList<WFAuditLog> GetAuditHistory(string bizCode, string entityID)
        {
            // Returns every audit log of the document from IWFAuditService. Their order decides
            // the row order and the "last log" check in GetDataSource.
            return (ServiceFactory.getService() as IWFAuditService).GetWFAuditLogs_All(bizCode, entityID);
        }

        private IList<WFTask> GetUnHandledTask(string bizCode, string entityID)
        {
            // Returns the document's tasks still waiting for a decision. An empty list allows the
            // final-approval relabel in GetDataSource.
            return (ServiceFactory.getService() as IWFAuditService).GetUnHandledWFTasks(bizCode, entityID);
        }

        public override IEntityService<WFAuditLog> EntityService
        {
            get { return null; }
        }

        protected override void SetState()
        {
            //审批流程子表单无其他操作，故此方法为空
        }
    }
}
