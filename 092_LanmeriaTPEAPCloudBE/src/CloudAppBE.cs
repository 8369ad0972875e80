/*
 * Reads and writes the cloud organization settings of one data source. They are stored as
 * name/value rows in eap_accinformation under the six names held in CSPOrg. FindCloudAppDTO maps
 * those rows onto a CloudAppDTO. Each update method builds UPDATE statements, appends a refresh of
 * CSPLastUpdateTime, and sends them all as one batch through DBOperateUtility. State is written as
 * the enum member name and the time as yyyy-MM-dd HH:mm:ss, which are the forms FindCloudAppDTO
 * parses back. Writing the Obsoleted or NoAuth state also logs a warning with the current call
 * stack.
 */
using System;
using Lanmeria.TP.EAP.Cloud.DTO;
using Ufida.T.EAP.MID.DBOperate;
using System.Data;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.DataStruct;
using System.Data.SqlClient;
using Ufida.T.EAP.Logging;
using System.Diagnostics;
using System.Text;

namespace Lanmeria.TP.EAP.Cloud.BE
{
    public class CloudAppBE
    {
        /// <summary>
        /// Row names in eap_accinformation; every query here and the literal 'CSPOrgState' in the
        /// update methods must match these values.
        /// </summary>
        private struct CSPOrg
        {
            public const string AccountId = "CSPAccountId";
            public const string LastUpdateTime = "CSPLastUpdateTime";
            public const string OrgId = "CSPOrgId";
            public const string OrgKey = "CSPOrgKey";
            public const string OrgName = "CSPOrgName";
            public const string OrgState = "CSPOrgState";
        }

        private ILog log = LogManager.GetLogger("CloudAppLog.log", "CloudAppBE");
        private string dataSource = string.Empty;

        /// <summary>
        /// The data source name is passed to every DBOperateUtility call, so one instance works on
        /// one account database.
        /// </summary>
        public CloudAppBE(string dsName)
        {
            this.dataSource = dsName;
        }

        public CloudAppDTO FindCloudAppDTO()
        {
            // Only rows with these six names are read; a name with no row leaves the matching DTO
            // property at its default.
            string sql = string.Format("select InfoId, name, value from eap_accinformation where  name in ('{0}','{1}','{2}','{3}','{4}','{5}')",
                    CSPOrg.OrgId, CSPOrg.AccountId, CSPOrg.LastUpdateTime,
                    CSPOrg.OrgState, CSPOrg.OrgKey, CSPOrg.OrgName);
            DataTable dt = DBOperateUtility.FindDataTableByUserCtrl(dataSource, sql);

            CloudAppDTO dto = new CloudAppDTO();
            foreach (DataRow dr in dt.Rows)
            {
                string name = dr["name"].ToString();
                // A database NULL becomes an empty string, so the checks below treat NULL and
                // empty alike.
                string value = dr["value"] == DBNull.Value ? string.Empty : dr["value"].ToString();

                // Names compare without regard to case, so a row stored as cspOrgId still matches.
                if (name.Equals(CSPOrg.OrgId, StringComparison.CurrentCultureIgnoreCase))
                {
                    dto.OrgId = value;
                }
                if (name.Equals(CSPOrg.OrgKey, StringComparison.CurrentCultureIgnoreCase))
                {
                    dto.OrgKey = value;
                }
                else if (name.Equals(CSPOrg.AccountId, StringComparison.CurrentCultureIgnoreCase))
                {
                    dto.OrgUniqueCode = value;
                }
                else if (name.Equals(CSPOrg.OrgState, StringComparison.CurrentCultureIgnoreCase))
                {
                    // An empty state means NoAuth; otherwise the text is parsed, ignoring case, as
                    // a CloudAppStateEnum member name, and Enum.Parse throws on a name that is not
                    // a member, which ends the whole read.
                    dto.StateEnum = string.IsNullOrEmpty(value) ? CloudAppStateEnum.NoAuth : (CloudAppStateEnum)Enum.Parse(typeof(CloudAppStateEnum), value, true);

                }
                else if (name.Equals(CSPOrg.LastUpdateTime, StringComparison.CurrentCultureIgnoreCase))
                {
                    // A missing or unparseable time is replaced by now minus one day and written
                    // back at once, so the next read finds a valid value; that write runs as its
                    // own statement in the middle of this loop.
                    if (string.IsNullOrEmpty(value))
                    {
                        dto.LastUpdateTime = DateTime.Now.AddDays(-1);
                        this.UpdateLastUpdateTime(dto.LastUpdateTime);
                    }
                    else
                    {
                        // The format must match GenerateUpdateLastTimeSql exactly; other text,
                        // such as a value with a T between date and time, falls into the catch.
                        try { dto.LastUpdateTime = DateTime.ParseExact(value, "yyyy-MM-dd HH:mm:ss", null); }
                        catch { dto.LastUpdateTime = DateTime.Now.AddDays(-1); this.UpdateLastUpdateTime(dto.LastUpdateTime); }
                    }
                }
                else if(name.Equals(CSPOrg.OrgName, StringComparison.CurrentCultureIgnoreCase))
                {
                    dto.OrgName = value;
                }
            }
            return dto;
        }

        public void UpdateCloudAppState(CloudAppStateEnum state)
        {
            // The enum is formatted as its member name, which FindCloudAppDTO parses back.
            string updateAccInfoSql = string.Format(@"Update eap_accinformation set value='{0}' where  Name='CSPOrgState'; ", state);

            string updateTimeSql = this.GenerateUpdateLastTimeSql(DateTime.Now);
            string updateSql = updateAccInfoSql + updateTimeSql;

            // Both statements go in one batch, so the state and the refreshed time are sent
            // together.
            DBOperateUtility.ExecuteNoQueryByUserCtrl(this.dataSource, updateSql);
            // The stop log is written only after the update call returns, so an update that throws
            // logs nothing.
            if (state == CloudAppStateEnum.Obsoleted || state == CloudAppStateEnum.NoAuth)
            {
                WriteStopLog(state);
	        }
        }

        public void UpdateLastUpdateTime(DateTime dTime)
        {

            string updateTimeSql = this.GenerateUpdateLastTimeSql(dTime);

            DBOperateUtility.ExecuteNoQueryByUserCtrl(this.dataSource, updateTimeSql);
        }

        //更新部分状态重新授权时候更新云应用信息
        public void UpdateCloudAppDTO(string orgName, CloudAppStateEnum state, string orgUniqueCode)
        {
            // Template for plain values placed inside single quotes, which is why each value is
            // passed through EscapeSql first.
            string updateSql = @"Update eap_accinformation set value='{0}' where name='{1}';";
            string updateStateSql = string.Format(@"Update eap_accinformation set value='{0}' where  Name='CSPOrgState'; ", state);
            // The org name is bound as the @orgName parameter instead of being placed in the text;
            // the parameter array below must supply it.
            string updateOrgNameSql = string.Format("Update eap_accinformation set value=@orgName where name='{0}';", CSPOrg.OrgName);

            string updateUniqueOrgCodeSql = string.Format(updateSql, EscapeSql(orgUniqueCode), CSPOrg.AccountId);
            string updateTimeSql = this.GenerateUpdateLastTimeSql(DateTime.Now);
            // This overload leaves CSPOrgId and CSPOrgKey unchanged; only state, name, account id
            // and time are written.
            string sql = string.Format("{0} {1} {2} {3}", updateStateSql, updateOrgNameSql, updateUniqueOrgCodeSql, updateTimeSql);

            SqlParameter[] parameters = new SqlParameter[1]{
                new SqlParameter
                {
                    ParameterName = "@orgName",
                    IsNullable = false,
                    DbType = DbType.String,
                    Direction = ParameterDirection.Input,
                    Value = orgName
                }
            };

            DBOperateUtility.ExecuteNoQueryByUserCtrl(this.dataSource, sql, parameters);
            if (state == CloudAppStateEnum.Obsoleted || state == CloudAppStateEnum.NoAuth)
            {
                WriteStopLog(state);
	        }
        }
        //更新企业名称
        public void UpdateCloudOrgName(string orgName)
        {
            // Only the name and the time are written; the state is left as it is, so no stop log
            // applies here.
            string updateOrgNameSql = string.Format("Update eap_accinformation set value=@orgName where name='{0}';", CSPOrg.OrgName);
            string updateTimeSql = this.GenerateUpdateLastTimeSql(DateTime.Now);
            string sql = updateOrgNameSql + updateTimeSql;
            SqlParameter[] parameters = new SqlParameter[1]{
                new SqlParameter
                {
                    ParameterName = "@orgName",
                    IsNullable = false,
                    DbType = DbType.String,
                    Direction = ParameterDirection.Input,
                    Value = orgName
                }
            };

            DBOperateUtility.ExecuteNoQueryByUserCtrl(this.dataSource, sql, parameters);
        }

        public void UpdateCloudAppDTO(CloudAppDTO dto)
        {
            string updateSql = @"Update eap_accinformation set value='{0}' where name='{1}';";
            string updateOrgIdSql = string.Format(updateSql, EscapeSql(dto.OrgId), CSPOrg.OrgId);
            string updateStateSql = string.Format(@"Update eap_accinformation set value='{0}' where  Name='CSPOrgState'; ", dto.StateEnum);
            string updateOrgKeySql = string.Format(updateSql, EscapeSql(dto.OrgKey), CSPOrg.OrgKey);
            string updateUniqueOrgCodeSql = string.Format(updateSql, EscapeSql(dto.OrgUniqueCode), CSPOrg.AccountId);
            string updateOrgNameSql = string.Format("Update eap_accinformation set value=@orgName where name='{0}';", CSPOrg.OrgName);
            string updateTimeSql = this.GenerateUpdateLastTimeSql(DateTime.Now);
            // All six settings go in one batch; a null OrgId, OrgKey or OrgUniqueCode stays null
            // after EscapeSql, and string.Format turns null into an empty string between the
            // quotes.
            string updateSql2 = string.Format("{0} {1} {2} {3} {4} {5}", updateStateSql, updateOrgNameSql, updateOrgKeySql, updateUniqueOrgCodeSql, updateTimeSql, updateOrgIdSql);
            SqlParameter[] parameters = new SqlParameter[1]{
                new SqlParameter
                {
                    ParameterName = "@orgName",
                    IsNullable = false,
                    DbType = DbType.String,
                    Direction = ParameterDirection.Input,
                    Value = dto.OrgName
                }   
            };

            DBOperateUtility.ExecuteNoQueryByUserCtrl(this.dataSource, updateSql2, parameters);

            if (dto.StateEnum == CloudAppStateEnum.Obsoleted || dto.StateEnum == CloudAppStateEnum.NoAuth)
            {
                WriteStopLog(dto.StateEnum);
	        }
        }

        public void ClearCloudAppDTO()
        {
            // Sets all six values to an empty string rather than deleting the rows, so
            // FindCloudAppDTO afterwards reports NoAuth and rewrites the time.
            string updateSql = string.Format(@"Update eap_accinformation set value='' where name in ('{0}','{1}','{2}','{3}','{4}','{5}')",
            CSPOrg.AccountId, CSPOrg.LastUpdateTime, CSPOrg.OrgId, CSPOrg.OrgKey, CSPOrg.OrgName, CSPOrg.OrgState);

            DBOperateUtility.ExecuteNoQuery(this.dataSource, updateSql);
        }

        private string GenerateUpdateLastTimeSql(DateTime time)
        {
            // HH is the 24-hour clock, so five in the afternoon is written as 17; the statement
            // targets only the CSPLastUpdateTime row.
            return string.Format("Update eap_accinformation set value='{0}' where name='{1}';", time.ToString("yyyy-MM-dd HH:mm:ss"), CSPOrg.LastUpdateTime);
        }

        private static string EscapeSql(string value)
        {
            // Doubles each single quote so the text fits inside a quoted SQL literal: a'b becomes
            // a''b; null stays null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds one line per stack frame with the declaring type and method name, then logs it
        /// together with the state and the data source and org of the current user.
        /// </summary>
        private void WriteStopLog(CloudAppStateEnum stateEnum)
        {
            // Any failure, such as a current user that is not a UserInfo or a frame without a
            // declaring type, is swallowed here, so it cannot break the update that called this
            // method.
            try
            {
                var userInfo = TPContext.Current.User as UserInfo;
                var dsName = userInfo.DataSource;
                var orgId = userInfo.OrgId;
                StackTrace st = new StackTrace();
                StackFrame[] sf = st.GetFrames();
                StringBuilder st2 = new StringBuilder();
                foreach (var item in sf)
                {
                    st2.Append("\tCALL STACK").Append(":").Append(item.GetMethod().DeclaringType.FullName).Append(".").AppendLine(item.GetMethod().Name);
                }
                log.Warn(string.Format("云企业停用(状态：{0}, dsName:{1}, orgId:{2}),调用逻辑：", stateEnum, dsName, orgId) + st2.ToString());
            }
            catch { 
            }
           
        }
    }
}
