/*
 * Runs the member type list page over the generic base-info list controller for IMemberType and
 * MemberTypeDTO. FindPage rewrites the query before the base paging runs. It hides system types,
 * adds a default order by code and swaps the week-day description column for the seven day flags,
 * then rebuilds that description row by row. Two Ajax methods work with the mutex service. One
 * clears a task's mutex and reports success as a bool, and the other derives a task ID from the
 * request URL and page title and returns the message of any MutexException.
 */
using Ufida.T.AA.DR.DTO;
using Ufida.T.AA.DR.Interface;
using Ufida.T.BAP.Web.Base.Attribute;
using Ufida.T.BAP.Web.BaseInfo.List;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.EAP.Mutex.Interface;
using Ufida.T.EAP.SearchControl;
using Ufida.T.EAP.SystemObject;
using Ufida.T.SM.VoucherSetting.DTO;
using Ufida.T.SM.VoucherSetting.Interface;
using System;
using System.Linq;
using System.Web;
using AjaxPro;


namespace Ufida.T.AA.DR.UIP
{
    /// <summary>
    /// MemberTypeList 的摘要说明
    /// </summary>
    [ClientObject("Ufida.T.AA.DR.Client.MemberTypeList")]
    public class MemberTypeList : BaseInfoListController<IMemberType, MemberTypeDTO>
    {
        /// <summary>
        /// 导入文件
        /// </summary>
        protected override void ImportJsFile()
        {
            base.ImportJsFile();
            AddJsFile("BaseInfo/DR/MemberType/Js/MemberTypeList.js");
        }

        /// <summary>
        /// 查找分页实现
        /// </summary>
        /// <param name="selectedFields">字段名</param>
        /// <param name="whereOql">条件</param>
        /// <returns>表格实现</returns>
        public override UFTable FindPage(string selectedFields, string whereOql)
        {
            #region 构造OQL语句
            // The description is not a stored column. When it is requested it becomes an empty
            // placeholder, and the seven day flags are selected instead so it can be filled after
            // the query.
            string temp = ",MemberTypeDTO.WeekDayDesc AS WeekDayDesc";
            if (selectedFields.Contains(temp))
            {
                selectedFields = selectedFields.Replace(temp, " ,'' AS WeekDayDesc ");
                selectedFields += " ,MemberTypeDTO.IsMonday as IsMonday,MemberTypeDTO.IsTuesday as IsTuesday,MemberTypeDTO.IsWednesday as IsWednesday,MemberTypeDTO.IsThursday as IsThursday,MemberTypeDTO.IsFriday as IsFriday,MemberTypeDTO.IsSaturday as IsSaturday,MemberTypeDTO.IsSunday as IsSunday";
            }
            // System member types are excluded by prefixing this condition to whatever the caller
            // passed.
            whereOql = " IsSystem = 0 and " + whereOql;
            // The check is case-sensitive, and ordering by Code ascending is added only when the
            // caller supplied no ordering of its own.
            if (!whereOql.Contains("order by"))
            {
                whereOql += " order by MemberTypeDTO.Code asc";
            }
            #endregion

            UFTable ufTable = base.FindPage(selectedFields, whereOql);
            // The rebuild runs only when the description was requested and rows came back.
            if (selectedFields.Contains("WeekDayDesc") && ufTable.Count > 0 && ufTable.DataTable != null && ufTable.DataTable.Rows.Count > 0)
            {
                for (int i = 0; i < ufTable.DataTable.Rows.Count; i++)
                {
                    // Each set flag adds its day number and a semicolon, in Monday-to-Sunday
                    // order, and the last semicolon is then cut. For example, Monday, Wednesday
                    // and Sunday give "1;3;7;" and then "1;3;7", while no flags leave an empty
                    // string.
                    string weekDay = string.Empty;
                    if (ufTable.DataTable.Rows[i]["IsMonday"].ToString() == "1")
                    {
                        weekDay += "1;";
                    }
                    if (ufTable.DataTable.Rows[i]["IsTuesday"].ToString() == "1")
                    {
                        weekDay += "2;";
                    }
                    if (ufTable.DataTable.Rows[i]["IsWednesday"].ToString() == "1")
                    {
                        weekDay += "3;";
                    }
                    if (ufTable.DataTable.Rows[i]["IsThursday"].ToString() == "1")
                    {
                        weekDay += "4;";
                    }
                    if (ufTable.DataTable.Rows[i]["IsFriday"].ToString() == "1")
                    {
                        weekDay += "5;";
                    }
                    if (ufTable.DataTable.Rows[i]["IsSaturday"].ToString() == "1")
                    {
                        weekDay += "6;";
                    }
                    if (ufTable.DataTable.Rows[i]["IsSunday"].ToString() == "1")
                    {
                        weekDay += "7;";
                    }
                    if (weekDay != string.Empty)
                    {
                        weekDay = weekDay.Substring(0, weekDay.LastIndexOf(";"));
                    }
                    ufTable.DataTable.Rows[i]["WeekDayDesc"] = weekDay;
                }
            }
            return ufTable;
        }

        /// <summary>
        /// 初始化方法
        /// </summary>
        /// <param name="context">Controller上下文</param>
        protected override void Init(Ufida.T.BAP.Web.Base.ControllerContext context)
        {
            base.Init(context);
        }

        /// <summary>
        /// 注册控件上面的事件
        /// </summary>
        protected override void RegisterClientEvent()
        {
            base.RegisterClientEvent();
        }

        /// <summary>
        /// 清除所有互斥
        /// </summary>
        /// <param name="taskID">任务ID</param>
        /// <param name="functionCode">功能编码</param>
        /// <returns>成功失败</returns>
        [AjaxMethod]
        public bool ClearMutex(string taskID, string functionCode)
        {
            // Any exception from the service is caught and reported only as false, so the client
            // gets no detail.
            bool bSucceed = true;
            try
            {
                mutexService.ClearMutex(taskID, functionCode);
            }
            catch
            {
                bSucceed = false;
            }
            return bSucceed;
        }

        /// <summary>
        /// 获取互斥当前状态
        /// </summary>
        /// <returns>互斥状态</returns>
        [AjaxMethod]
        public string GetMutexInfo()
        {
            string strMutexMsg = string.Empty;
            try
            {
                // The task is keyed by the request path and query, together with the page title
                // and a fixed function code.
                string strTaskObject = this.Request.Url.PathAndQuery;
                string strFunctionCode = "AA1070" + "06";

                string strTaskID = mutexService.GetTaskID(strTaskObject, this.PageTitle, strFunctionCode);

                bool bIsMutex = false;
                // When the service raises a MutexException, its message is returned; otherwise the
                // method returns an empty string.
                mutexService.IsMutex(strTaskID, strFunctionCode, out bIsMutex);
                return strMutexMsg;
            }
            catch (Ufida.T.EAP.ErrorInfo.MutexException e)
            {
                return e.MutexMsg.MutexMessage();
            }
        }

        /// <summary>
        /// Resolved once for each controller instance and shared by both mutex methods.
        /// </summary>
        private IMutex mutexService = ServiceFactory.getService() as IMutex;
    }
}
