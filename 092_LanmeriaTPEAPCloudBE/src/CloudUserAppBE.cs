/*
 * Stores the links between local users and cloud-app users in Eap_CloudUserApp. Enum values are
 * written as eap_EnumItem IDs looked up through IEnumService. They are read back by joining
 * eap_EnumItem and taking its Code, which ConvertToDTO parses into the enum. Updates are partial:
 * GetUpdateSql writes only the properties named in the DTO's ChangedPropertys, and ConvertToDTO
 * clears that list so loaded DTOs start with nothing to write. The useCtrlTran flag picks the
 * ByUserCtrl variants of DBOperateUtility over the plain ones.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Lanmeria.TP.EAP.Cloud.DTO;
using Ufida.T.EAP.MID.DBOperate;
using System.Data;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.Interface;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.DataStruct;
using System.Data.SqlClient;
using Ufida.T.EAP.Logging;
using System.Diagnostics;

namespace Lanmeria.TP.EAP.Cloud.BE
{
    public partial class CloudUserAppBE
    {

        private ILog logSvc = LogManager.GetLogger("CloudAppLog.log", "CloudService");

        private string dataSource = string.Empty;

        public CloudUserAppBE(string dsName)
        {
            this.dataSource = dsName;
        }

        /// <summary>
        /// Resolves the app enum to its eap_EnumItem entry; with no data source the lookup uses the
        /// overload that takes none. The Id of the returned item is what gets stored in AppID.
        /// </summary>
        private EnumItem GetAppEnumItem(CloudAppEnum appEnum)
        {
            IEnumService iservice = ServiceFactory.getService() as IEnumService;
            if (string.IsNullOrEmpty(this.dataSource))
            {
                return iservice.getEnumValue("CloudAppEnum", appEnum.ToString());
            }

            return iservice.getEnumValue(this.dataSource, "CloudAppEnum", appEnum.ToString());
        }

        /// <summary>
        /// Same lookup for the bind state; the returned Id is stored in BindState and mapped back
        /// through eap_EnumItem.Code when reading.
        /// </summary>
        private EnumItem GetAuthStateEnumItem(CloudAppAuthStateEnum authState)
        {
            IEnumService iservice = ServiceFactory.getService() as IEnumService;
            if (string.IsNullOrEmpty(this.dataSource))
            {
                return iservice.getEnumValue("CloudAppAuthStateEnum", authState.ToString());
            }

            return iservice.getEnumValue(this.dataSource, "CloudAppAuthStateEnum", authState.ToString());
        }

        public void AddDTO(CloudUserAppDTO dto,bool useCtrlTran=false)
        {
            string sql = @"INSERT INTO Eap_CloudUserApp (UserID, EncryToken, BindState, AppID,Updated,AppUserID,UserType,AppUserName) Values ('{0}','{1}','{2}','{3}',{4},'{5}','{6}','{7}')";
            // Text values go inside quotes through EscapeSql; the two enum IDs and Updated are
            // placed without quotes, Updated as whatever TPDateTime.ToSQL returns, while UserType
            // is written as its number inside quotes.
            sql = string.Format(sql, EscapeSql(dto.TUserId), EscapeSql(dto.EncryToken), this.GetAuthStateEnumItem(dto.AuthStateEnum).Id, this.GetAppEnumItem(dto.CloudAppEnum).Id, TPDateTime.ToSQL(DateTime.Now),EscapeSql(dto.CloudUserId),dto.UserType,EscapeSql(dto.CloudUserName));     
            DBOperateUtility.ExecuteNoQueryByUserCtrl(this.dataSource, sql);
        }

        public void ClearAllToken()
        {
            // No WHERE clause: every row loses its token.
            string sql = "UPDATE Eap_CloudUserApp SET EncryToken=NULL";
            DBOperateUtility.ExecuteNoQueryByUserCtrl(this.dataSource, sql);
        }
        public void UpdateDTO(CloudUserAppDTO dto, bool useCtrlTran=false)
        {
            // Wraps the single DTO in a list so one path builds and runs the SQL.
            List<CloudUserAppDTO> dtoList = new List<CloudUserAppDTO>();
            dtoList.Add(dto);
            this.UpdateDTOs(dtoList,useCtrlTran);
        }

        public void UpdateDTOs(List<CloudUserAppDTO> dtoList, bool useCtrlTran=false)
        { 
            // Logs the full call stack at warning level on every call, even when nothing ends up
            // being written.
            var trace = new StackTrace(true).ToString();
            logSvc.Warn(trace);
            var sql = string.Empty;
            foreach (CloudUserAppDTO dto in dtoList)
            {
                // An empty token is only logged; the DTO is still updated.
                if (string.IsNullOrEmpty(dto.EncryToken))
                { 
                    logSvc.Error(string.Format("UpdateDTOs  EncryToken is null cloudUserId:{0},CloudUserName:{1}", dto.CloudUserId,dto.CloudUserName)); 
                }
                // Each DTO adds at most one UPDATE and all of them run as a single batch; an empty
                // list, or one where no DTO has changes, runs no statement.
                if (!string.IsNullOrEmpty(this.GetUpdateSql(dto)))
                {
                    sql += this.GetUpdateSql(dto);
                }
            }
            if (!string.IsNullOrEmpty(sql))
            {
                if (useCtrlTran)
                {
                    DBOperateUtility.ExecuteNoQueryByUserCtrl(this.dataSource, sql);
                }
                else
                {
                    DBOperateUtility.ExecuteNoQuery(this.dataSource, sql);
                }
            }
        }

        private string GetUpdateSql(CloudUserAppDTO dto)
        {
            // No recorded changes means no statement, and UpdateDTOs skips the empty string.
            if (dto.ChangedPropertys.Count == 0)
            {
                return string.Empty;
            }
            StringBuilder sb = new StringBuilder(128);
            sb.Append("Update [Eap_CloudUserApp] Set ");
            // Each SET part ends in a comma; the Updated part appended last has none, so the list
            // stays valid whichever parts are present.
            if (dto.ChangedPropertys.Contains("TUserId"))
            {
                sb.AppendFormat(" UserID='{0}',", EscapeSql(dto.TUserId));
            }
            if (dto.ChangedPropertys.Contains("AuthStateEnum"))
            {
                EnumItem item = GetAuthStateEnumItem(dto.AuthStateEnum);
                sb.AppendFormat(" BindState={0},", item.Id);
            }
            if (dto.ChangedPropertys.Contains("EncryToken"))
            {
                sb.AppendFormat(" EncryToken='{0}',", EscapeSql(dto.EncryToken));
            }
            if(dto.ChangedPropertys.Contains("CloudUserName"))
            {
                sb.AppendFormat(" AppUserName='{0}',", EscapeSql(dto.CloudUserName));
            }
            if (dto.ChangedPropertys.Contains("CloudUserId"))
            {
                sb.AppendFormat(" AppUserId='{0}',", EscapeSql(dto.CloudUserId));
            }
            // Example: with only EncryToken changed on row 7 the result is Update
            // [Eap_CloudUserApp] Set  EncryToken='...', Updated=... Where Id=7 ;. Only the five
            // names checked above are written; a DTO whose changes are all other names still gets
            // a statement that only refreshes Updated.
            sb.AppendFormat(" Updated={0} Where Id={1} ;", TPDateTime.ToSQL(DateTime.Now), dto.Id);

            return sb.ToString();
        }

        public void UpdateAppUserName(string clouduserId, string appUserName)
        {
            // Matches on AppUserId, so every row linked to that cloud user is renamed.
            string sql = @"UPDATE Eap_CloudUserApp Set AppUserName='{0}',Updated={1} Where AppUserId='{2}'";
            sql = string.Format(sql, EscapeSql(appUserName), TPDateTime.ToSQL(DateTime.Now),EscapeSql(clouduserId));
            DBOperateUtility.ExecuteNoQuery(this.dataSource, sql);
        }

        public void DeleteDTO(int id)
        {
            string sql = @"Delete From Eap_CloudUserApp  Where id={0}";
            sql = string.Format(sql, id);

            DBOperateUtility.ExecuteNoQuery(this.dataSource, sql);
        }

        public List<CloudUserAppDTO> GetDTOs(string whereSql,bool useCtrlTran=false)
        {
            // The caller's condition is raw SQL joined with And; empty means no extra filter. It
            // is placed in both halves of the union, so it may only use columns that are valid in
            // each.
            if (!string.IsNullOrEmpty(whereSql))
            {
                whereSql = " And " + whereSql;
            }
            // UserType 0 rows are joined to Eap_User and UserType 1 rows to AA_Person; rows with
            // another type or without a matching user are left out. The left joins keep rows whose
            // enum IDs have no eap_EnumItem, and those rows give null codes.
            string sql = @"Select [Eap_CloudUserApp].Id,
                                        [Eap_CloudUserApp].UserID AS TUserId,
                                        [Eap_CloudUserApp].AppUserId, 
                                        [Eap_CloudUserApp].AppUserName,
                                        [Eap_CloudUserApp].EncryToken,
                                        AuthStateItemTb.Code AS AuthStateEnumCode,
                                        CloudAppEnumTb.Code As AppEnumCode,
                                        Eap_CloudUserApp.UserType,
                                        [Eap_CloudUserApp].Updated
                                        From [Eap_User] AS UserTb INNER JOIN [Eap_CloudUserApp]
                                        ON UserTb.ID=[Eap_CloudUserApp].UserID
                                        LEFT OUTER JOIN eap_EnumItem AuthStateItemTb
                                        ON Eap_CloudUserApp.BindState=AuthStateItemTb.ID
                                        LEFT OUTER JOIN eap_EnumItem CloudAppEnumTb
                                        ON Eap_CloudUserApp.AppID=CloudAppEnumTb.ID where UserType=0 {0} 
                            UNION ALL
                            Select [Eap_CloudUserApp].Id,
                                        [Eap_CloudUserApp].UserID AS TUserId,
                                        [Eap_CloudUserApp].AppUserId, 
                                        [Eap_CloudUserApp].AppUserName,
                                        [Eap_CloudUserApp].EncryToken,
                                        AuthStateItemTb.Code AS AuthStateEnumCode,
                                        CloudAppEnumTb.Code As AppEnumCode,
                                        Eap_CloudUserApp.UserType,
                                        [Eap_CloudUserApp].Updated
                                        From [AA_Person] AS UserTb INNER JOIN [Eap_CloudUserApp]
                                        ON UserTb.ID=[Eap_CloudUserApp].UserID
                                        LEFT OUTER JOIN eap_EnumItem AuthStateItemTb
                                        ON Eap_CloudUserApp.BindState=AuthStateItemTb.ID
                                        LEFT OUTER JOIN eap_EnumItem CloudAppEnumTb
                                        ON Eap_CloudUserApp.AppID=CloudAppEnumTb.ID where UserType=1 {0} Order By Eap_CloudUserApp.Updated Desc";
            sql = string.Format(sql, whereSql);

            DataTable dt = null;
            if (useCtrlTran)
            {
                dt = DBOperateUtility.FindDataTableByUserCtrl(this.dataSource, sql);
            }
            else
            {
                dt = DBOperateUtility.FindDataTable(this.dataSource, sql);
            }
            List<CloudUserAppDTO> dtoList = new List<CloudUserAppDTO>();

            // An empty result gives an empty list, not null.
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    CloudUserAppDTO dto = ConvertToDTO(dr);
                    dtoList.Add(dto);
                }
            }
            return dtoList;
        }

        //获取管理员的用户映射信息，只返回正常的（未停用、person有效、token有效）
        public List<CloudUserAppDTO> GetAdminDTOs(string whereSql, bool useCtrlTran = false)
        {
            if (!string.IsNullOrEmpty(whereSql))
            {
                whereSql = " And " + whereSql;
            }
            // Returns only UserType 0 rows whose Eap_User is an admin, not stopped and has a set
            // IdPerson, and whose token is neither null nor empty; the caller's condition goes
            // before the token test.
            string sql = @"Select [Eap_CloudUserApp].Id,
                                        [Eap_CloudUserApp].UserID AS TUserId,
                                        [Eap_CloudUserApp].AppUserId, 
                                        [Eap_CloudUserApp].AppUserName,
                                        [Eap_CloudUserApp].EncryToken,
                                        AuthStateItemTb.Code AS AuthStateEnumCode,
                                        CloudAppEnumTb.Code As AppEnumCode,
                                        Eap_CloudUserApp.UserType,
                                        [Eap_CloudUserApp].Updated
                                        From [Eap_User] AS UserTb INNER JOIN [Eap_CloudUserApp]
                                        ON UserTb.ID=[Eap_CloudUserApp].UserID and UserTb.isAdmin =1 and UserTb.isStoped = 0 and (IdPerson is not null and IdPerson<>'' and IdPerson<>0)
                                        LEFT OUTER JOIN eap_EnumItem AuthStateItemTb
                                        ON Eap_CloudUserApp.BindState=AuthStateItemTb.ID
                                        LEFT OUTER JOIN eap_EnumItem CloudAppEnumTb
                                        ON Eap_CloudUserApp.AppID=CloudAppEnumTb.ID where UserType=0 {0} and (EncryToken is not null and EncryToken!='') Order By Eap_CloudUserApp.Updated Desc";
            sql = string.Format(sql, whereSql);

            DataTable dt = null;
            if (useCtrlTran)
            {
                dt = DBOperateUtility.FindDataTableByUserCtrl(this.dataSource, sql);
            }
            else
            {
                dt = DBOperateUtility.FindDataTable(this.dataSource, sql);
            }
            List<CloudUserAppDTO> dtoList = new List<CloudUserAppDTO>();

            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    CloudUserAppDTO dto = ConvertToDTO(dr);
                    dtoList.Add(dto);
                }
            }
            return dtoList;
        }

        private CloudUserAppDTO GetDTOById(int id, bool useCtrlTran=false)
        {
            // Selects by row Id without joining any user table, so the link is found even when its
            // user row is gone.
            string sql = @"Select [Eap_CloudUserApp].Id,
                                        [Eap_CloudUserApp].UserID AS TUserId,
                                        [Eap_CloudUserApp].AppUserId, 
                                        [Eap_CloudUserApp].AppUserName,
                                        [Eap_CloudUserApp].EncryToken,
                                        AuthStateItemTb.Code AS AuthStateEnumCode,
                                        CloudAppEnumTb.Code As AppEnumCode,
                                        Eap_CloudUserApp.UserType,
                                        [Eap_CloudUserApp].Updated
                                        From [Eap_CloudUserApp]
                                        LEFT OUTER JOIN eap_EnumItem AuthStateItemTb
                                        ON Eap_CloudUserApp.BindState=AuthStateItemTb.ID
                                        LEFT OUTER JOIN eap_EnumItem CloudAppEnumTb
                                        ON Eap_CloudUserApp.AppID=CloudAppEnumTb.ID where Eap_CloudUserApp.Id=" + id.ToString();

            DataTable dt = null;
            if (useCtrlTran)
            {
                dt = DBOperateUtility.FindDataTableByUserCtrl(this.dataSource, sql);
            }
            else
            {
                dt = DBOperateUtility.FindDataTable(this.dataSource, sql);
            }
            // No matching row gives null.
            if (dt == null || dt.Rows.Count == 0)
            {
                return null;
            }
            else
            {
                return this.ConvertToDTO(dt.Rows[0]);
            }
        }

        private CloudUserAppDTO ConvertToDTO(DataRow dr)
        {
            CloudUserAppDTO dto = new CloudUserAppDTO();
            // Id must be present and numeric, or int.Parse throws.
            dto.Id = int.Parse(dr["Id"].ToString());
            dto.EncryToken = dr["EncryToken"] == DBNull.Value ? string.Empty : dr["EncryToken"].ToString();
            dto.TUserId = dr["TUserId"] == DBNull.Value ? string.Empty : dr["TUserId"].ToString();
            dto.CloudUserId = dr["AppUserId"] == DBNull.Value ? string.Empty : dr["AppUserId"].ToString();
            dto.CloudUserName = dr["AppUserName"] == DBNull.Value ? string.Empty : dr["AppUserName"].ToString();
            // Defaults for when the joined codes or the time are missing: Obsoleted, iuapApp and
            // now minus one day.
            dto.AuthStateEnum = CloudAppAuthStateEnum.Obsoleted;
            dto.CloudAppEnum = CloudAppEnum.iuapApp;
            dto.Updated = DateTime.Now.AddDays(-1);
            if (dr["AuthStateEnumCode"] != DBNull.Value && !string.IsNullOrEmpty(dr["AuthStateEnumCode"].ToString()))
            {
                // Parsed with case sensitivity, unlike the state in CloudAppBE; a code that names
                // no member makes Enum.Parse throw and stops the whole list.
                dto.AuthStateEnum = (CloudAppAuthStateEnum)Enum.Parse(typeof(CloudAppAuthStateEnum), dr["AuthStateEnumCode"].ToString());
            }
            int userType = 0;
            if (dr["UserType"] != DBNull.Value)
            {
                // A non-numeric type leaves userType at 0, since TryParse sets it to 0 on failure.
                int.TryParse(dr["UserType"].ToString(), out userType);
            }
            dto.UserType = userType;
            if (dr["AppEnumCode"] != DBNull.Value && !string.IsNullOrEmpty(dr["AppEnumCode"].ToString()))
            {
                dto.CloudAppEnum = (CloudAppEnum)Enum.Parse(typeof(CloudAppEnum), dr["AppEnumCode"].ToString());
            }
            DateTime date;
            // An unparseable Updated keeps the default set above.
            if (dr["Updated"] != DBNull.Value && !string.IsNullOrEmpty(dr["Updated"].ToString()) && DateTime.TryParse(dr["Updated"].ToString(), out date))
            {
                dto.Updated = date;
            }
            // Clearing the list gives a freshly loaded DTO nothing to write, so UpdateDTOs writes
            // only properties changed after loading.
            dto.ChangedPropertys.Clear();
            return dto;
        }

        /// <summary>
        /// Doubles single quotes for use inside a quoted literal: a'b becomes a''b; null stays
        /// null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
