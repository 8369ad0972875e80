/*
 * Manages the CloudUserAppDTO rows that link T users or persons in a data source to cloud users,
 * and keeps their cloud access tokens current. Reads go through CloudUserAppBE; most getters then
 * refresh the token of each Bind-state row whose token is empty or expired by asking CSP, and
 * write the row back only when the token changed. GetDTOByTUserId runs a one-time FirstLoadToken
 * for rows not yet synced, which marks them synced. Joining an app goes through a stored
 * procedure. Overloads that omit the data source use AppUtility.Current.DataSource, and several
 * lookups wrap failures as BizException code 9702.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanmeria.TP.EAP.Cloud.DTO;
using Lanmeria.TP.EAP.Cloud.BE;
using Lanmeria.TP.EAP.Cloud.Common;
using Ufida.T.DB.Military;
using System.Data;
using Lanmeria.TP.EAP.Cloud.Common.Util;
using System.Transactions;
using Ufida.T.SM.Login.DTO;
using Ufida.T.EAP.Logging;
using Lanmeria.TP.EAP.Cloud.LOG;
using Newtonsoft.Json;
using Ufida.T.EAP.AopBase.Inf;

namespace Lanmeria.TP.EAP.Cloud.BP
{
    //
    // CloudUserAppDTO 如果以TUserId为索引，必须保证是使用中用户
    // 否则以CloudUserId为索引
    //
    public class CollaborationAppBP
    {
        ILog CollaborationAppBPLog = AppUtility.GetLog(typeof(CollaborationAppBP));
        private void AddLog(string logstr)
        {
            // Prefixes each line with the T user id from BoxInfo, or "unknown" when there is no UI
            // app info, and writes it to both the class log and CloudYYLog.
            var TUserId = "unknown";
            var BoxInfoCurrentUIAppInfo = BoxInfo.Current.UIAppInfo;
            if (BoxInfoCurrentUIAppInfo != null)
                TUserId = BoxInfoCurrentUIAppInfo.TUserId;

            CollaborationAppBPLog.Info("[TUserId=" + TUserId + "] " + logstr);
            CloudYYLog.add(YYLog.cTpFlagInfo, "[TUserId=" + TUserId + "] " + logstr);
        }
        #region DB Operation
        //
        // 增加账号
        //
        private void AddDTO(CloudUserAppDTO dto, bool useCtrlTran = false)
        {
            // Inserts into the current data source.
            AddDTO(AppUtility.Current.DataSource, dto, useCtrlTran);
        }
        //
        // 增加账号
        //
        private void AddDTO(string dataSource, CloudUserAppDTO dto, bool useCtrlTran = false)
        {
            LogHelper.Info("AddDTO:" + JsonConvert.SerializeObject(dto));
            CloudUserAppBE be = new CloudUserAppBE();
            // dto.DataSource is stamped with the target before insert, so the stored row matches
            // the data source argument.
            dto.DataSource = dataSource;
            be.AddDTO(dataSource, dto);
        }


        //
        // 修改账号
        //
        private void UpdateDTO(CloudUserAppDTO dto, bool useCtrlTran = false)
        {
            UpdateDTO(AppUtility.Current.DataSource, dto, useCtrlTran);
        }

        //
        // 修改账号
        //
        private void UpdateDTO(string dataSource, CloudUserAppDTO dto, bool useCtrlTran = false)
        {
            LogHelper.Info("UpdateDTO with dataSource:" + dataSource + "with CloudUserAppDTO TUserId:" + dto.TUserId + " CloudUserId:" + dto.CloudUserId);
            CloudUserAppBE be = new CloudUserAppBE();
            // dto.DataSource is overwritten with the target before the update.
            dto.DataSource = dataSource;

            be.UpdateDTO(dataSource, dto);
        }
        //
        //  绑定
        //
        public void AddDTO(string tUserId, string cloudUserId, string cloudUserName, bool useCtrlTran = false)
        {
            AddDTO(AppUtility.Current.DataSource, tUserId, cloudUserId, cloudUserName, useCtrlTran);
        }
        public void AddDTO(string dataSource, string tUserId, string cloudUserId, string cloudUserName, bool useCtrlTran = false)
        {

            LogHelper.Info("AddDTO with dataSource:" + dataSource + "tUserId:" + tUserId + "cloudUserId:" + cloudUserId + "cloudUserName:" + cloudUserName);
            // Creates a Bind-state row flagged as synced and non-admin, tagged with the current
            // user host id.
            CloudUserAppDTO dto = new CloudUserAppDTO();
            dto.TUserId = tUserId;
            dto.CloudUserId = cloudUserId;
            dto.CloudUserName = cloudUserName;
            dto.BindState = CloudBindStateEnum.Bind;
            dto.HostId = CloudCommon.UserHostId;
            dto.Synced = true;
            dto.IsAdministrator = false;//这里不以数据库为主了
            AddDTO(dataSource, dto, useCtrlTran);
        }
        //
        // 为系统管理员增加的账号
        //
        public void AddDTOToPerson(string personId, string cloudUserId, string cloudUserName)
        {

            CloudUserAppDTO dto = new CloudUserAppDTO();
            dto.PersonId = personId;
            dto.CloudUserId = cloudUserId;
            dto.CloudUserName = cloudUserName;
            // Person-keyed rows start in Joined state rather than Bind and have no T user id, so
            // the token refresh, which handles only Bind rows, leaves them alone.
            dto.BindState = CloudBindStateEnum.Joined;//用户管理 增加账号 状态默认为 已加入
            dto.HostId = CloudCommon.UserHostId;
            dto.Synced = true;
            dto.IsAdministrator = false;
            AddDTO(AppUtility.Current.DataSource, dto);
        }

        //
        // 绑定用户与人员
        //
        public void AddDTOAndToUserDTO(string tUserId, string cloudUserId, string cloudUserName, bool useCtrlTran = false)
        {
            LogHelper.Info("AddDTOAndToUserDTO with tUserId:" + tUserId + "cloudUserId" + cloudUserId + "cloudUserName" + cloudUserName);
            AddDTO(tUserId, cloudUserId, cloudUserName, useCtrlTran);
            // After the binding is inserted, this second DTO exists only to feed UpdateToUserDTO,
            // which reads its TUserId and CloudUserName.
            CloudUserAppDTO dto = new CloudUserAppDTO();
            dto.TUserId = tUserId;
            dto.CloudUserId = cloudUserId;
            dto.CloudUserName = cloudUserName;
            dto.BindState = CloudBindStateEnum.Bind;

            dto.PersonId = CloudCommon.GetPersonCodeByTUserId(tUserId);
            dto.IsAdministrator = true;
            UpdateToUserDTO(dto);
        }
        private void UpdateToUserDTO(CloudUserAppDTO dto)
        {
            LogHelper.Info("UpdateToUserDTO with dto:" + AppUtility.JsonToString(dto));
            // Registers the cloud user as a logged-in user through OEMFacade.
            CloudUserDTO userDto = new CloudUserDTO();
            userDto.UserId = dto.TUserId;
            userDto.UserName = dto.CloudUserName;
            userDto.UserState = LoginStateEnum.Login;

            OEMFacade.AddCloudNewUserRelated(userDto);
        }
        //
        // 删除
        //
        public void DeleteDTO(int id)
        {
            CloudUserAppBE be = new CloudUserAppBE();
            // Deletes by row id.
            be.DeleteDTO(id);
        }

        public void ClearToken(string dataSource)
        {
            CloudUserAppBE be = new CloudUserAppBE();
            // Clears stored tokens for the whole data source through the BE.
            be.ClearToken(dataSource);
        }
        #endregion

        #region DTO Operation

        private void LoadEncryToken(CloudUserAppDTO dto)
        {
            LogHelper.Info("LoadEncryToken with TUserId:" + dto?.TUserId + " CloudUserId:" + dto?.CloudUserId);
            // 如果token过期，调用UpdateCloudUserAppDTO
            if (dto != null && dto.BindState == CloudBindStateEnum.Bind)
            {
                String dataSource = dto.DataSource == null ? AppUtility.Current.DataSource : dto.DataSource;
                LoadAccessToken(dataSource, dto);
                dto.EncryptedEAPAccessToken = CollaborationAppUtility.GetEAPToken(dto.CloudUserId, dto.CloudAccessToken);
            }
        }
        private void LoadAccessToken(string dataSource, CloudUserAppDTO dto, bool useCtrlTran = false)
        {
            // Wrapper that refreshes without forcing.
            LoadAccessToken(dataSource, dto, useCtrlTran, false);
        }
        private void LoadAccessToken(String dataSource, CloudUserAppDTO dto, bool useCtrlTran, bool reforce)
        {
            LogHelper.Info("LoadAccessToken with dataSource:" + dataSource + "dto TUserId:" + dto?.TUserId + " CloudUserId:" + dto?.CloudUserId + "reforce:" + reforce);
            // 如果绑定且token过期，调用UpdateCloudUserAppDTO
            if (dto != null && dto.BindState == CloudBindStateEnum.Bind && (reforce || ((dto.CloudAccessToken == null || dto.CloudAccessToken.Length == 0) || CheckTokenExpired(dto))))
            {
                CSPInteractBP cspBP = new CSPInteractBP();
                String cloudAccessToken = cspBP.GetCloudUserAccessToken(dataSource, dto.CloudUserId);
                if (dto.CloudAccessToken != cloudAccessToken)
                {
                    dto.CloudAccessToken = cloudAccessToken;
                    UpdateDTO(dataSource, dto);
                }
            }
        }
        private bool CheckTokenExpired(CloudUserAppDTO dto)
        {
            ILicenseBP LicenseBp = new LicenseBP();
            Int64 expireDate = dto.TokenExpiredTime;
            var dateNow = LicenseBp.GetNowDate();
            // TokenExpiredTime is read as a Unix time through TimeHelper.FromUnixTime and compared
            // with the license server's current date. A negative remainder means expired, and
            // exactly zero still counts as valid.
            TimeSpan delta = TimeHelper.FromUnixTime(expireDate) - dateNow;
            if (delta.TotalSeconds < 0)
            {
                CloudYYLog.add(YYLog.cTpFlagInfo, "CheckTokenExpired Expired TimeHelper.FromUnixTime=" + TimeHelper.FromUnixTime(expireDate).ToString("yyyy-MM-dd HH:mm:ss") + "  expireDate:" + expireDate + " dateNow=" + dateNow.ToString("yyyy-MM-dd HH:mm:ss"));
                return true;
            }
            return false;
        }
        private void LoadAccessToken(String dataSource, List<CloudUserAppDTO> dtoList, bool useCtrlTran = false)
        {
            LogHelper.Info("LoadAccessToken with dataSource:" + dataSource + "dtoList count:" + (dtoList == null ? 0 : dtoList.Count));
            // List version of the refresh rule, without forcing, reusing one CSP client for all
            // rows.
            CSPInteractBP cspBP = new CSPInteractBP();
            foreach (CloudUserAppDTO dto in dtoList)
            {
                if (dto.BindState == CloudBindStateEnum.Bind && (dto.CloudAccessToken == null || dto.CloudAccessToken.Length == 0 || CheckTokenExpired(dto)))
                {
                    String cloudAccessToken = cspBP.GetCloudUserAccessToken(dataSource, dto.CloudUserId);
                    if (dto.CloudAccessToken != cloudAccessToken)
                    {
                        dto.CloudAccessToken = cloudAccessToken;
                        UpdateDTO(dataSource, dto);
                    }
                }
            }
        }

        #endregion

        #region Interface
        //
        // 得到Id,DataSourceName,orgId
        // ret : List { "aaa", "T+ Online (BOS)","12345278" }
        //
        public List<Tuple<string, string, string>> GetAccId_DsName_OrgIdByVersionNo(string versionNo, int idWebInstance)
        {
            // Returns (account id, description, org id) for each enabled account on the web
            // instance with the given version, in idres order. Rows whose data source has no CSP
            // access info or no org id are dropped.
            LogHelper.Info("GetAccId_DsName_OrgIdByVersionNo with versionNo:" + versionNo + "idWebInstance:" + idWebInstance);
            var retList = new List<Tuple<string, string, string>>();
            // 1、 得到数据源列表
            var pl = new SortedDictionary<string, object>();
            pl.Add("IdWebInstance", idWebInstance);
            pl.Add("IdSrcWebApp", AppUtility.WEBAPPSERVERTYPE_T);
            pl.Add("IdSrcDatabase", AppUtility.DATABASE_TYPE_OLTP);
            pl.Add("IdSrcVersionNo", versionNo);
            // The plain path passes pl with "?" placeholders to Access.GetDataTable, while the
            // analyze path runs the full select with named @ parameters.
            var sql = "b.IdWebInstance = ? "
                     + " and a.IdSrcWebApp= ? "
                     + " and [Enable] = 1 and c.IdSrcVersionNo = ? and c.IdSrcDatabase = ? "
                     + " and a.AccountCd <> 'AccDefault' and isnull(HostId,0) = 0 "//取消U8供应商展示
                     + " order by idres "
                     ;
            string selString = "select d.idres as idres,a.* from dbo.dt_dc_idx a,dbo.rt_ds_idx_tenant b, dbo.dt_dc_idx_appinfo c, dbo.t_resgroup d where a.IdSrcWebApp = b.IdSrcWebApp " +
                    "and a.IdSrcDatabase = b.IdSrcDatabase and a.IdSrcDatabase = c.IdSrcDatabase and a.IdSrcWebApp = c.IdSrcWebApp  and d.refid = a.AccountId  and d.[type]='account' "
                    + " and b.IdWebInstance = @IdWebInstance"
                    + " and a.IdSrcWebApp= @IdSrcWebApp"
                    + " and [Enable] = 1 and c.IdSrcVersionNo = @IdSrcVersionNo and c.IdSrcDatabase = @IdSrcDatabase"
                    + " and a.AccountCd <> 'AccDefault' and isnull(HostId,0) = 0"
                    + " order by idres";
            DataTable dt = null;
            // When AipHelper.IsAnalyze is true, the full query runs through CloudExcuteDataSet,
            // its first table is used, and the execution plan is printed.
            if (AipHelper.IsAnalyze())
            {
                IDictionary<string, object> parameterList = new Dictionary<string, object>();
                parameterList.Add("IdWebInstance", idWebInstance);
                parameterList.Add("IdSrcWebApp", AppUtility.WEBAPPSERVERTYPE_T);
                parameterList.Add("IdSrcVersionNo", versionNo);
                parameterList.Add("IdSrcDatabase", AppUtility.DATABASE_TYPE_OLTP);
                var ds = AipHelper.CloudExcuteDataSet(selString, parameterList, null);
                dt = ds.Tables[0];

                //打印sql执行计划,需要联合SQL启用此flag
                var logStr = $"CollaborationAppBP:GetAccId_DsName_OrgIdByVersionNo(),parameterList:{JsonConvert.SerializeObject(parameterList)}";
                AipHelper.PrintSqlExecutionPlan(selString, logStr);
            }
            else
            {
                dt = Access.GetDataTable(pl, sql);
            }

            foreach (DataRow dr in dt.Rows)
            {
                String commonDS = Convert.ToString(dr["DataSource"]);
                String dataSourceName = Convert.ToString(dr["Description"]);
                String accId = Convert.ToString(dr["AccountId"]);
                // CSP access info per data source comes from the cache.
                CSPAccessInfo csp = CSPCloudCommon.GetCSPAccessInfoWithCache(commonDS);
                if (csp == null || csp.orgId == null)
                    continue;
                retList.Add(new Tuple<string, string, string>(accId, dataSourceName, csp.orgId));
            }
            CloudYYLog.add(YYLog.cTpFlagInfo, "GetAccId_DsName_OrgIdByVersionNo .");
            // Produces log text such as "(acc1, Name1, org1), (acc2, Name2, org2)".
            var resStr = string.Join(", ", retList.Select(item => "(" + item.Item1 + ", " + item.Item2 + ", " + item.Item3 + ")").ToArray());
            CloudYYLog.add(YYLog.cTpFlagInfo, "resStr:" + resStr);
            LogHelper.Info("resStr:" + resStr);
            return retList;
        }
        //
        // 协作应用中用户
        //
        public List<CloudUserAppDTO> GetDTOsByAllTUserId(bool loadToken = true)
        {
            LogHelper.Info("GetDTOsByAllTUserId with ***loadToken*** " + loadToken);
            CloudUserAppBE be = new CloudUserAppBE();
            // Returns the BE rows as read, with no token refresh.
            return be.GetDTOsByAllTUserId();
        }
        public Dictionary<string, CloudUserAppDTO> GetDTOsDicByAllTUserId(bool loadToken = true)
        {
            LogHelper.Info("GetDTOsDicByAllTUserId with ***loadToken*** " + loadToken);
            CloudUserAppBE be = new CloudUserAppBE();
            List<CloudUserAppDTO> dtoList = be.GetDTOsByAllTUserId();
            Dictionary<string, CloudUserAppDTO> dtoDic = new Dictionary<string, CloudUserAppDTO>();
            // Keyed by TUserId, so a later row overwrites an earlier one with the same key, and a
            // null TUserId throws ArgumentNullException.
            dtoList.ForEach(item => dtoDic[item.TUserId] = item);
            return dtoDic;
        }

        public List<CloudUserAppDTO> GetDTOsByAllPersonId()
        {
            CloudUserAppBE be = new CloudUserAppBE();
            return be.GetDTOsByAllPersonId();
        }
        public Dictionary<string, CloudUserAppDTO> GetDTOsDicByAllPersonId()
        {
            CloudUserAppBE be = new CloudUserAppBE();
            List<CloudUserAppDTO> dtoList = be.GetDTOsByAllPersonId();
            Dictionary<string, CloudUserAppDTO> dtoDic = new Dictionary<string, CloudUserAppDTO>();
            // Keyed by PersonId, with the same overwrite and null-key behaviour as the TUserId
            // map.
            dtoList.ForEach(item => dtoDic[item.PersonId] = item);
            return dtoDic;
        }

        public CloudUserAppDTO GetDTOByPersonId(string personId, bool useCtrlTran = false)
        {
            CloudUserAppDTO dto = null;
            try
            {
                CloudUserAppBE be = new CloudUserAppBE();
                dto = be.GetDTOByPersonId(personId);
                // The token work runs inside ExecuteWithCtrlTran, and any failure from the read or
                // the refresh is logged and rethrown as BizException 9702 wrapping the original.
                ObjectHelper.ExecuteWithCtrlTran(useCtrlTran, () => { LoadEncryToken(dto); });
            }
            catch (Exception ex)
            {
                CollaborationAppBPLog.Error("Error GetDtoByPersonId:"+ex.Message + "*** StackTrace:"+ex.StackTrace);
                throw BizException.NewInstance(ex, CloudCommon.confPFID, CloudCommon.Module_CollaborationApp_Pre, "9702", "组织管理调用人已变更");
            }
            return dto;
        }


        public CloudUserAppDTO GetDTOByTUserId(string tUserId, bool useCtrlTran = false)
        {
            return GetDTOByTUserId(AppUtility.Current.DataSource, tUserId, useCtrlTran);
        }

        public CloudUserAppDTO GetDTOByTUserId2(string dataSource, string tUserId, bool useCtrlTran = false, bool reforce = false)
        {
            // Unlike GetDTOByTUserId, this never runs FirstLoadToken and lets exceptions propagate
            // unwrapped.
            CloudUserAppBE be = new CloudUserAppBE();
            CloudUserAppDTO dto = be.GetDTOByTUserId(dataSource, tUserId);
            ObjectHelper.ExecuteWithCtrlTran(useCtrlTran, () => { LoadAccessToken(dataSource, dto, useCtrlTran, reforce); });
            return dto;
        }

        public CloudUserAppDTO GetDTOByTUserId(String dataSource, string tUserId, bool useCtrlTran = false, bool reforce = false)
        {
            CloudUserAppDTO dto = null;
            try
            {
                CloudUserAppBE be = new CloudUserAppBE();
                dto = be.GetDTOByTUserId(dataSource, tUserId);
                if (dto == null)
                {
                    return null;
                }
                else
                {
                    //
                    // 第一次载入初始化
                    //
                    if (dto.TUserId != null && (!dto.Synced))
                    {
                        FirstLoadToken(dataSource, dto, useCtrlTran);
                    }
                    else
                    {
                        ObjectHelper.ExecuteWithCtrlTran(useCtrlTran, () => { LoadAccessToken(dataSource, dto, useCtrlTran, reforce); });

                    }

                }

            }
            catch (Exception ex)
            {
                LogHelper.Error("ex:" + ex.StackTrace);
                // Any failure, including from the token calls, becomes BizException 9702 wrapping
                // the original.
                throw BizException.NewInstance(ex, CloudCommon.confPFID, CloudCommon.Module_CollaborationApp_Pre, "9702", "组织管理调用人已变更");
            }

            return dto;
        }


        public List<CloudUserAppDTO> GetDTOsByTUserIds(List<string> tUserIds)
        {
            return GetDTOsByTUserIds(AppUtility.Current.DataSource, tUserIds);
        }
        public List<CloudUserAppDTO> GetDTOsByTUserIds(string dataSource, List<string> tUserIds)
        {
            LogHelper.Info("GetDTOsByTUserIds with dataSource:" + dataSource + "tUserIds:" + AppUtility.JSLikeArrayUtility.toString(tUserIds));
            // Tokens are refreshed by default.
            return GetDTOsByTUserIds(dataSource, tUserIds, true);
        }
        public List<CloudUserAppDTO> GetDTOsByTUserIds(string dataSource, List<string> tUserIds, bool refreshToken)
        {
            CloudUserAppBE be = new CloudUserAppBE();
            List<CloudUserAppDTO> dtoList = be.GetDTOsByTUserIds(dataSource, tUserIds);
            // With refreshToken false, the rows come back exactly as read.
            if (refreshToken)
                LoadAccessToken(dataSource, dtoList);
            return dtoList;
        }
        public Dictionary<string, CloudUserAppDTO> GetDTOsDicByTUserIds(string dataSource, List<string> tUserIds)
        {
            LogHelper.Info("GetDTOsDicByTUserIds with dataSource:" + dataSource + "tUserIds:" + AppUtility.JSLikeArrayUtility.toString(tUserIds));
            List<CloudUserAppDTO> dtoList = GetDTOsByTUserIds(dataSource, tUserIds, true);
            Dictionary<string, CloudUserAppDTO> dtoDic = new Dictionary<string, CloudUserAppDTO>();
            // Tokens are refreshed before the map is built, and a duplicate TUserId keeps the last
            // row.
            dtoList.ForEach(item => dtoDic[item.TUserId] = item);
            return dtoDic;
        }

        //
        // 已加入的用户
        //
        public List<CloudUserAppDTO> GetDTOsByCloudUserId(string dataSource, string cloudUserId)
        {
            CloudUserAppBE be = new CloudUserAppBE();
            // Plain BE lookup with no token refresh.
            return be.GetDTOsByCloudUserId(dataSource, cloudUserId);
        }

        //
        // 已加入的用户
        //
        public List<CloudUserAppDTO> GetDTOsByJoinedState(string dataSource, bool useCtrlTran = false)
        {
            CloudUserAppBE be = new CloudUserAppBE();
            List<CloudUserAppDTO> dtoList = be.GetDTOsByJoinedState(dataSource);
            // Only Bind rows are refreshed; rows in other states come back as read.
            ObjectHelper.ExecuteWithCtrlTran(useCtrlTran, () => { LoadAccessToken(dataSource, dtoList); });
            return dtoList;
        }

        //
        // 最新加入的用户
        //
        public CloudUserAppDTO GetFirstJoinedDTO(string dataSource, bool useCtrlTran = false)
        {
            CloudUserAppBE be = new CloudUserAppBE();
            CloudUserAppDTO dto = be.GetFirstJoinedDTO(dataSource);
            // A null result passes through, because the refresh ignores a null dto.
            ObjectHelper.ExecuteWithCtrlTran(useCtrlTran, () => { LoadAccessToken(dataSource, dto); });
            return dto;
        }


        //
        // 管理员
        //
        public CloudUserAppDTO GetJoinedAdminUserDTO(string dataSource, string userName, bool useCtrlTran = false)
        {
            CloudUserAppBE be = new CloudUserAppBE();
            CloudUserAppDTO dto = be.GetJoinedAdminUserDTO(dataSource, userName);
            // A null result passes through unchanged.
            ObjectHelper.ExecuteWithCtrlTran(useCtrlTran, () => { LoadAccessToken(dataSource, dto); });
            return dto;
        }

        public List<String> GetJoinedCloudUserIds(string dataSource)
        {
            CloudUserAppBE be = new CloudUserAppBE();
            return be.GetJoinedCloudUserIds(dataSource);
        }

        public List<String> GetJoinedTUserIds(string dataSource)
        {
            CloudUserAppBE be = new CloudUserAppBE();
            return be.GetJoinedTUserIds(dataSource);
        }
        #endregion

        #region Status Operation


        public List<CloudUserAppDTO> GetDTOsByCloudUserNames(List<string> cloudUserNames)
        {
            return GetDTOsByCloudUserNames(AppUtility.Current.DataSource, cloudUserNames);

        }
        public List<CloudUserAppDTO> GetDTOsByCloudUserNames(string dataSource, List<string> cloudUserNames)
        {
            CloudUserAppBE be = new CloudUserAppBE();
            // Plain BE lookup with no token refresh.
            return be.GetDTOsByCloudUserNames(dataSource, cloudUserNames);
        }
        private string ListToString(List<string> list)
        {
            if (list == null || list.Count == 0) return null;
            // For example, ["a","b"] gives "'a','b'"; null or an empty list gives null.
            return "'" + string.Join("','", list.ToArray())
                + "'";
        }
        public void SyncBindStateAndToken(string dataSource, CloudUserAppDTO dto)
        {
            // A null data source falls back to the current one. dto must not be null. The refresh
            // rule is the same as LoadAccessToken without forcing.
            if (dataSource == null) dataSource = AppUtility.Current.DataSource;
            LogHelper.Info("SyncBindStateAndToken with dataSource:" + dataSource + "dto:" + AppUtility.JsonToString(dto));
            // 如果绑定且token过期，调用UpdateCloudUserAppDTO
            if (dto.BindState == CloudBindStateEnum.Bind && (dto.CloudAccessToken == null || dto.CloudAccessToken.Length == 0 || CheckTokenExpired(dto)))
            {
                CSPInteractBP cspBP = new CSPInteractBP();
                String cloudAccessToken = cspBP.GetCloudUserAccessToken(dataSource, dto.CloudUserId);
                if (dto.CloudAccessToken != cloudAccessToken)
                {
                    dto.CloudAccessToken = cloudAccessToken;
                    UpdateDTO(dataSource, dto);
                }
            }
        }
        public void SyncBindState(string dataSource, List<CloudUserAppDTO> dtoList)
        {
            LogHelper.Info("SyncBindState with dataSource:" + dataSource + "dtoList:" + AppUtility.JsonToString(dtoList));
            // 如果绑定且token过期，调用UpdateCloudUserAppDTO
            foreach (CloudUserAppDTO dto in dtoList)
            {
                if (dto.BindState == CloudBindStateEnum.Bind && (dto.CloudAccessToken == null || dto.CloudAccessToken.Length == 0 || CheckTokenExpired(dto)))
                {
                    // A new CSP client is created for each row that needs a refresh.
                    CSPInteractBP cspBP = new CSPInteractBP();
                    var cloudAccessToken = cspBP.GetCloudUserAccessToken(dataSource, dto.CloudUserId);
                    if (dto.CloudAccessToken != cloudAccessToken)
                    {
                        dto.CloudAccessToken = cloudAccessToken;
                        UpdateDTO(dataSource, dto);
                    }
                }
            }
        }
        public void SyncIdentifys(string dataSource, List<CloudUserAppDTO> dtoList)
        {
            LogHelper.Info("SyncIdentifys with dataSource:" + dataSource + "dtoList:" + AppUtility.JsonToString(dtoList));
            // 如果绑定且token过期，调用UpdateCloudUserAppDTO
            foreach (CloudUserAppDTO dto in dtoList)
            {
                // Uses a different trigger: refresh when the token is empty, or when a token
                // exists but Identify is empty; expiry is not checked. Only the token is written
                // back.
                if (dto.BindState == CloudBindStateEnum.Bind && (String.IsNullOrEmpty(dto.CloudAccessToken) || (!String.IsNullOrEmpty(dto.CloudAccessToken) && String.IsNullOrEmpty(dto.Identify))))
                {
                    CSPInteractBP cspBP = new CSPInteractBP();
                    String cloudAccessToken = cspBP.GetCloudUserAccessToken(dataSource, dto.CloudUserId);
                    if (dto.CloudAccessToken != cloudAccessToken)
                    {
                        dto.CloudAccessToken = cloudAccessToken;
                        UpdateDTO(dataSource, dto);
                    }
                }
            }
        }

        private void FirstLoadToken(string dataSource, CloudUserAppDTO dto, bool useCtrlTran = false)
        {
            LogHelper.Info("FirstLoadToken with dataSource:" + dataSource + "dto" + AppUtility.JsonToString(dto));
            if (dataSource == null) dataSource = AppUtility.Current.DataSource;
            CSPInteractBP cspBP = new CSPInteractBP();
            // 如果token不存在、已过期或未同步，重新获取token
            if (dto.BindState == CloudBindStateEnum.Bind && (dto.CloudAccessToken == null || dto.CloudAccessToken.Length == 0 || CheckTokenExpired(dto) || dto.DeskSyncedFlag!="true"))
            {
                // 注意：同步时 获取token后保存
                String cloudAccessToken = cspBP.GetCloudUserAccessToken(dataSource, dto.CloudUserId);
                if (dto.CloudAccessToken != cloudAccessToken)
                {
                    dto.CloudAccessToken = cloudAccessToken;
                }
            }
            // Synced and DeskSyncedFlag are set and the row is written every time, even when the
            // token is unchanged or the row is not Bind. That write keeps GetDTOByTUserId from
            // taking this path again.
            dto.Synced = true;
            dto.DeskSyncedFlag = "true";
            UpdateDTO(dataSource, dto, useCtrlTran);
        }

        #endregion

        #region 加入应用
        public void JoinCloudApp(CloudUserTokenDTO tokenDto, string tUserId, string identify)
        {
            DateTime nUpdateTime;
            DateTime nCreatedTime;
            try
            {
                LogHelper.Info("JoinCloudApp with cloudUserId:" + tokenDto.cloudUserId + "tUserId:" + tUserId);
                nUpdateTime = DateTime.Now;
                nCreatedTime = DateTime.Now;
                // Upserts through bd_createUpdateCloudUserApp for the current data source.
                // BindState is always 1, a null token is stored as "", CSPState is Joined when the
                // token's state is Using and Join otherwise, and the update and creation times are
                // the same moment.
                BEUtil.Access.ExecStoreProcedure("bd_createUpdateCloudUserApp", new PropertyList(new object[]{
                    "TUserId", tUserId,
                     "CloudUserId", tokenDto.cloudUserId,  
                     "CloudUserName",tokenDto.cloudUserName,  
                     "DataSource" , AppUtility.Current.DataSource,
                    "CloudAccessToken", tokenDto.cloudAccessToken == null?"":tokenDto.cloudAccessToken ,
                    "TokenExpiredTime" , tokenDto.expiredTime,
                    "Identify" , identify,               
                    "BindState" , 1,
                    "HostId" , CloudCommon.UserHostId,
                    "CSPState" , (tokenDto.state == CloudAppStateEnum.Using ? CloudBindStateEnum.Joined: CloudBindStateEnum.Join),
                    "Synced" , 1,
                    "AdminFlag" , tokenDto.isAdministrator ? 1 : 0 ,
                    "TagName" , CloudCommon.UserTagName,
                    "UpdateTime" , nUpdateTime  ,
                    "CreatedTime" , nCreatedTime,
                    "RegistUser" , AppUtility.Current.UserID,
                    "EntryCodes" , ""
                }));
            }
            catch (Exception ex)
            {
                // The failure is logged to CloudYYLog and rethrown as BizException 9702 wrapping
                // the original.
                CloudYYLog.add(YYLog.cTpFlagError, "JoinCloudApp");
                throw BizException.NewInstance(ex, CloudCommon.confPFID, CloudCommon.Module_CollaborationApp_Pre, "9702", "组织管理调用人已变更");
            }


        }
        #endregion
    }
}
