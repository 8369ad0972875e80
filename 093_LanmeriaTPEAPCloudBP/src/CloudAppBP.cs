/*
 * Keeps each data source's cloud app record (org id, org name, state, last sync time) in the
 * AccountInfo table and mirrors it into a shared data cache as a CloudAppDTO. Reads try the cache
 * first, then the database, and a database hit is written back to the cache. Write paths clear
 * that cache entry, so the next GetCloudAppDTO reloads from the database. State changes go through
 * UpdateCloudAppState or UpdateCloudAppStateAndUniqueCode, which both call
 * AfterChangeCloudAppState; for the Using state that step registers the data source address with
 * the CSP gateway. The sync methods pull state and org name from CSP, store them, and publish
 * messages for other processes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Lanmeria.TP.EAP.Cloud.DTO;
using Lanmeria.TP.EAP.Cloud.BE;
using Ufida.T.SM.Interface;
using Lanmeria.TP.EAP.Cloud.Common;
using Ufida.T.EAP.NetJoin.Utility;
using Ufida.T.EAP.Logging;
using Ufida.T.SM.Login.DTO;
using Ufida.T.SM.PublishService.Interface;
using Lanmeria.TP.EAP.Cloud.Common.Util;
using Ufida.T.Kernel;
using Ufida.T.EAP.Cache.CacheIntf;
using Ufida.T.EAP.Cache.Client;
using Lanmeria.TP.EAP.Cloud.LOG;
using AccountStruct = Ufida.T.EAP.DataStruct.Context.AccountStruct; // the account CloudAppUtility.GetAccountStruct gives

namespace Lanmeria.TP.EAP.Cloud.BP
{
    public partial class CloudAppBP
    {
        ILog log = AppUtility.GetLog(typeof(CloudAppBP));
        private static object lockObject = new object();
        
        #region DB Operation
        /// <summary>
        /// Returns the OrgId column as stored, so an empty column comes back as "" rather than
        /// null. It returns null only when the data source has no AccountInfo row.
        /// </summary>
        private string GetCloudOrgIdFromAccount(string dataSource)
        {
            AccountInfoBE be = new AccountInfoBE();
            AccountInfoDTO dto = be.GetAccountInfoDTOByDataSource(dataSource);
            if (dto == null)
                return null;
            return dto.OrgId;
        }
       
        /// <summary>
        /// Writes account identity onto the AccountInfo row and inserts the row if it is missing.
        /// Referee is built as {'Id':'&lt;SubscriberID&gt;'} with single quotes. A new row always
        /// gets State "2" and OrgName equal to the data source, whatever state is passed. On an
        /// existing row, a null orgId or a state of 0 leaves the stored value alone, which lets
        /// GetCloudAppDTO resync only the org id.
        /// </summary>
        private void UpdateCloudOrgId(string dataSource, string orgId, CloudAppStateEnum state)
        {
            AccountStruct account = CloudAppUtility.GetAccountStruct(dataSource);
            String Referee = "{'Id':'" + account.SubscriberID + "'}";
            AccountInfoBE be = new AccountInfoBE();
            AccountInfoDTO dto = be.GetAccountInfoDTOByDataSource(dataSource);
            if (dto == null)
            {
                AccountInfoDTO dtoNew = new AccountInfoDTO()
                {
                    AccountId = account.AccountID,
                    SubscriberId = account.SubscriberID,
                    Referee = Referee,
                    OrgName = dataSource,
                    OrgId = orgId,
                    State="2"
                };
                be.AddDTO(dataSource,dtoNew);
            }
            else
            {
                dto.AccountId = account.AccountID;
                dto.SubscriberId = account.SubscriberID;
                dto.Referee = Referee;
                if (orgId != null)
                    dto.OrgId = orgId;
                if (state != 0)
                    dto.State = ((int)state).ToString();

                be.UpdateDTO(dataSource, dto);
            }
        }
        #endregion
        /// <summary>
        /// Maps the row to a CloudAppDTO, turning an empty OrgId or OrgName into null and an empty
        /// State into "0". Returns null when no row exists and never touches the cache.
        /// </summary>
        public CloudAppDTO GetCloudAppDTOFromDB(string dataSource)
        {
            log.Debug("GetCloudAppDTOFromDB:" + dataSource);
            AccountInfoBE be = new AccountInfoBE();
            AccountInfoDTO dbDto = be.GetAccountInfoDTOByDataSource(dataSource);
            if (dbDto == null)
                return null;
            CloudAppDTO dto = new CloudAppDTO()
            {
                OrgId = dbDto.OrgId == "" ? null : dbDto.OrgId,
                OrgName = dbDto.OrgName == "" ? null : dbDto.OrgName,
                State = dbDto.State == "" ? "0" : dbDto.State,
                LastSyncTime = dbDto.LastSyncTime.ToString()
            };
            return dto;
        }
        #region Cache operation
        /// <summary>
        /// The region and key constants are the same ones AddCloudAppDTOToCache and
        /// ClearCloudAppDTOCache use, so one clear drops what one add stored. A hit is cloned, so
        /// callers can change the returned DTO without touching the cached object.
        /// </summary>
        private CloudAppDTO GetCloudAppDTOFromCache(string dataSource)
        {
            IDataCache cache = CacheAccess.GetDataCache();
            const string cacheKey = CloudCacheRegion.cloudAppDto_prefix;//cacheKey 不一致会导致 某些方法缓存不了
            log.Debug("GetCloudAppDTOFromCache:" + dataSource);
            CloudAppDTO cacheDto = (CloudAppDTO)cache.GetFromCache(CloudCacheRegion.CloudApp_RegionName, cacheKey);
            CloudAppDTO dto = null;
            if (cacheDto != null)
                dto = CloudAppDTO.Clone(cacheDto);
            return dto;

        }
        private void AddCloudAppDTOToCache( string dataSource,  CloudAppDTO dto)
        {
            IDataCache cache = CacheAccess.GetDataCache();
            // The cache entry expires after one day.
            cache.AddToCache(CloudCacheRegion.CloudApp_RegionName, CloudCacheRegion.cloudAppDto_prefix, dto,false,true, new TimeSpan(1, 0, 0, 0, 0));
        }
        public void ClearCloudAppDTOCache(String dataSource)
        {
            IDataCache cache = CacheAccess.GetDataCache();
            const string cacheKey = CloudCacheRegion.cloudAppDto_prefix;
            cache.RemoveFromCache(CloudCacheRegion.CloudApp_RegionName, cacheKey);
        }
        #endregion

        /// <summary>
        /// Does nothing when the data source has no row.
        /// </summary>
        public void UpdateLastUpdateTime(string dataSource, DateTime time)
        {
            log.Debug("UpdateLastUpdateTime:" + dataSource);
            AccountInfoBE be = new AccountInfoBE();
            AccountInfoDTO dbDto = be.GetAccountInfoDTOByDataSource(dataSource);
            if (dbDto == null)
                return;
            dbDto.LastSyncTime = time;
            be.UpdateDTO(dataSource, dbDto);
        }

        public CloudAppDTO GetCloudAppDTO(string dataSource)
        {
            return GetCloudAppDTO(dataSource, false);
        }
        /// <summary>
        /// With noCache true, both the cache read and the cache write are skipped and the result
        /// comes straight from the database.
        /// </summary>
        public CloudAppDTO GetCloudAppDTO( string dataSource, bool noCache)
        {
            log.Debug("GetCloudAppDTO:" + dataSource);
            CloudAppDTO dto = null;
            // 先从缓存得到
            if (!noCache)
            {
                dto = GetCloudAppDTOFromCache(dataSource);
            }
            // 如果得到为null，则从数据库中，并缓存
            if (dto == null)
            {
                dto = GetCloudAppDTOFromDB(dataSource);
                if (dto != null)
                {
                    // Compares against the raw column. For example, a stored OrgId of "" gives
                    // dto.OrgId null from GetCloudAppDTOFromDB but "" here. The values differ, so
                    // the mismatch is logged, dto.OrgId becomes "", and UpdateCloudOrgId writes it
                    // back with state 0, which leaves the stored state unchanged.
                    string orgId = GetCloudOrgIdFromAccount(dataSource);
                    if (dto.OrgId != orgId)
                    {
                        dto.OrgId = orgId;
                        log.Error("GetCloudAppDTO error dbDto.OrgId != orgId  dto" + dto.State);
                        UpdateCloudOrgId(dataSource, orgId, 0);
                    }
                }
                if (!noCache)
                {
                    if (dto != null)
                        AddCloudAppDTOToCache( dataSource, dto);
                }
            }

            // A state of "1" is promoted to Using when IsCloudUsing reports true.
            // UpdateCloudAppState clears the cache and, through AfterChangeCloudAppState, calls
            // GetCloudAppDTO again. That inner call reads state "2" from the database, so it does
            // not recurse further. The local copy is then set to "2" to match what was stored.
            if (dto != null && dto.State == "1" && IsCloudUsing(dataSource))
            {
                UpdateCloudAppState(dataSource, CloudAppStateEnum.Using);
                dto.State = "2";
            }
            // 如果应用状态为使用中是不查询信息的，主要为了客户端展示方便
            return dto;
        }
        /// <summary>
        /// Rejects State "0". Only the state from dto is written, parsed with Int32.Parse, so a
        /// non-numeric State throws a FormatException that is logged and rethrown. The org id
        /// passed on is the one already stored, read after the cache clear so it comes from the
        /// database.
        /// </summary>
        public void SaveCloudAppDTO(string dataSource, CloudAppDTO dto)
        {
            log.Debug("SaveCloudAppDTO:" + dataSource);
            if(dto.State=="0") 
                throw new Exception("SaveCloudAppDTO error: State=0" );
            try
            {
                ClearCloudAppDTOCache(dataSource);        // 更新缓存
                CloudAppDTO oldDto = GetCloudAppDTO(dataSource);
                UpdateCloudOrgId(dataSource, oldDto == null ? null : oldDto.OrgId, (CloudAppStateEnum)Int32.Parse(dto.State));
            }
            catch (Exception ex)
            {
                log.Error("SaveCloudAppDTO error:" + dto.ToString() + " *** " + ex.Message + " *** " + ex.StackTrace);
                throw ex;
            }
        }

        // BI04将直连应用修改为"切换中"状态
        public void UpdateCloudAppState(string dataSource, CloudAppStateEnum state)
        {
            // Throws BizException code 100 when no row exists. Stores the state as its integer
            // string, then runs the after-change step, which can throw after the new state is
            // already saved.
            AccountInfoBE be = new AccountInfoBE();
            AccountInfoDTO dbDto = be.GetAccountInfoDTOByDataSource(dataSource);
            if (dbDto == null)
            {
                throw BizException.NewInstance("Cloud", "100", "更新云应用状态失败");
            }
            dbDto.State = ((int)state).ToString();
            be.UpdateDTO(dataSource, dbDto);
            AfterChangeCloudAppState(dataSource, state);
        }
        public void UpdateCloudAppStateAndUniqueCode(string dataSource, string orgName, CloudAppStateEnum state, String orgUniqueCode)
        {
            // Same flow as UpdateCloudAppState, but it also stores the org unique code before
            // saving.
            AccountInfoBE be = new AccountInfoBE();
            AccountInfoDTO dbDto = be.GetAccountInfoDTOByDataSource(dataSource);
            if (dbDto == null)
            {
                throw BizException.NewInstance("Cloud", "100", "更新云应用状态失败");
            }
            dbDto.State = ((int)state).ToString();
            dbDto.OrgUniqueCode = orgUniqueCode;
            dbDto.LastSyncTime = dbDto.LastSyncTime == null ? DateTime.Now : dbDto.LastSyncTime;
            be.UpdateDTO(dataSource, dbDto);
            AfterChangeCloudAppState(dataSource, state);
        }

        // 应用状态变更为使用中后，立刻向CSP服务器申请perProductCode
        private void AfterChangeCloudAppState(string dataSource, CloudAppStateEnum state)
        {
            // The cache is cleared for every state, so the next read sees the new one; the CSP
            // registration below runs only for Using.
            ClearCloudAppDTOCache(dataSource); 
            if (state == CloudAppStateEnum.Using)
            {
                try
                {
                    CSPInteractBP cspBP = new CSPInteractBP();
                    CloudAppDTO appDto = GetCloudAppDTO(dataSource);
                    // This throw is caught by the catch block below and replaced with the same
                    // code 100 BizException.
                    if (appDto == null || appDto.OrgId == null)
                    {
                        log.Error("appDto == null || appDto.OrgId == null dataSource:" + dataSource);
                        throw BizException.NewInstance("Cloud", "100", "使用dataSource和更新云应用状态失败");
                    }
                    String orgId = appDto.OrgId;
                    // Only the first admin returned by CSP is used. With no admins, the method
                    // returns without registering anything.
                    CSPResponseContent res = cspBP.GetAdminUserList(1, dataSource);
                    List<CloudUserAppDTO> dtoList = res.GetObject<List<CloudUserAppDTO>>();
                    if (dtoList == null || dtoList.Count == 0)
                    {
                        log.Error("dtoList == null || dtoList.Count == 0 ");
                        return;
                    }
                    CSPAppVerification cspapp = CSPCloudCommon.GetCSPVerificationInfoByDataSource(dataSource);
                    var responInfo = cspBP.GetPreProductCode(dataSource, cspapp.appKey, cspapp.appSecret, dtoList[0].CloudUserId);
                    String preProductCode = responInfo.GetStringValue("preProductCode");
                    if (String.IsNullOrEmpty(preProductCode))
                    {
                        log.Error("preProductCode is empty" + " **** orgId=" + orgId);
                        // 不能直接更新数据库状态为使用中，客户端会根据此参数是否存在展示"启用"按键
                    }

                    // The access token from the cached CSP access info goes both into the URL
                    // query and into SVRContent.
                    CSPAccessInfo cspAccessInfo = CSPCloudCommon.GetCSPAccessInfoWithCache(dataSource, cspapp, orgId);
                    string token = cspAccessInfo.accessToken;
                    string bindUrl = CSPCloudCommon.SetDataSourceUrl + "?accessToken=" + token;
                    SVRContent svrContent = new SVRContent("Gateway", dataSource, token);
                    PostContent postContent = new PostContent(bindUrl, svrContent);
                    postContent.requestContent = new
                    {
                        bizSetting = new
                        {
                            preProductCode = preProductCode,
                            dataSourceAddress = dataSource
                        }
                    };
                    var postRes = HttpPost.PostToCSP(postContent);
                    // A non-zero code is only logged, never thrown. requestContent is an anonymous
                    // object, so its ToString prints its property names and values.
                    if (postRes.GetIntValue("code") == 0)
                        log.Info("SetDataSourceUrl Success,参数bizSetting:" + postContent.requestContent);
                    else
                        log.Error("SetDataSourceUrl Error,参数bizSetting:" + postContent.requestContent + "错误原因：" + postRes.ToJsonString());
                }
                catch (Exception ex)
                {
                    // Any failure in the Using branch, including CSP and HTTP errors, is logged
                    // with its stack trace and surfaced as BizException code 100. The saved state
                    // is not rolled back.
                    log.Error("Error AfterChangeCloudAppState dataSource : " + dataSource + " ***Message:" + ex.Message + "***StackTrace:" + ex.StackTrace);
                    throw BizException.NewInstance("Cloud", "100", "使用dataSource和更新云应用状态失败");
                }
            }
        }
       /// <summary>
       /// Throws code 100 when no row exists. The name is converted before storing only for the OEM
       /// data source, and only when a dog number token is present for the current account.
       /// </summary>
       public void UpdateCloudOrgName(string dataSource,string orgName)
        {
            AccountInfoBE be = new AccountInfoBE();
            AccountInfoDTO dbDto =be.GetAccountInfoDTOByDataSource(dataSource);
            if (dbDto == null)
            {
                throw BizException.NewInstance("Cloud", "100", "更新云应用名称失败");
            }
            string dogNum = OEMFacade.GetToken(EapContext.CurrentAccountID, DuckConst.DogNum);
            if (!String.IsNullOrEmpty(dogNum) && dataSource == CloudCommon.OemDataSourceCode)
                orgName = ConverToPersistOrgName(orgName);//因hostID已用来承载dogNum来实现。orgName只在非dogNum环境采取持久化
            dbDto.OrgName = orgName;
            be.UpdateDTO(dataSource,dbDto);
        }
        /// <summary>
        /// Swaps a fixed demo-account marker substring for a label chosen by the UI language. Text
        /// without the marker is returned unchanged.
        /// </summary>
        private string ConverToPersistOrgName(string orgName)
        {
            if (Language.IsEnglish())
                orgName = orgName.Replace("OIDDemoAccount21239570761117168", "OID & Dog客户");
            else
                orgName = orgName.Replace("OIDDemoAccount21239570761117168", "OID&加密狗客户");
            return orgName;
        }

       public void SyncCloudAppState(string dataSource)
       {
            // Does nothing in NJ mode. Otherwise it reads the app state and token from CSP and
            // stores the state.
            if (CloudCommon.IsCurrentNJMode)
                return;
           CSPInteractBP cspBP = new CSPInteractBP();
           var responseInfo = cspBP.GetCloudAppState(dataSource);
           string token = responseInfo.GetStringValue("accessToken");
           string expiredTime = responseInfo.GetStringValue("expiredTime");
           // Enum.Parse accepts a name or a numeric string. A missing or unknown value throws
           // before anything is written.
           CloudAppStateEnum state = (CloudAppStateEnum)Enum.Parse(typeof(CloudAppStateEnum), responseInfo.GetStringValue("state"));
           // Exported and Invalid are stored as Change, and UserDisable as Stop; any other state
           // is stored as received.
           switch (state)
           {
               case  CloudAppStateEnum.Exported:
               case  CloudAppStateEnum.Invalid:
                   state =  CloudAppStateEnum.Change;
                   break;
               case  CloudAppStateEnum.UserDisable:
                   state =  CloudAppStateEnum.Stop;
                   break;
               default:
                   break;
           }
           AccountInfoBE be = new AccountInfoBE();
           AccountInfoDTO dbDto = be.GetAccountInfoDTOByDataSource(dataSource);
            if (dbDto == null)
            {
                throw BizException.NewInstance("Cloud", "100", "更新云应用状态失败");
            }
           dbDto.State = ((int)state).ToString();
           be.UpdateDTO(dataSource,dbDto);
           // The message is published only when CSP returned an access token, and it carries the
           // mapped state name.
           if (!string.IsNullOrEmpty(token))
           {
               CloudAppStateMessage app = new CloudAppStateMessage(dataSource, token, expiredTime, state.ToString(), null);
               CloudVendorMsgPublish.PublishMessage(app);
           }
       }
       //更新客户端账套名称
       public void SyncCloudOrgName(string dataSource)
       {
           // Does nothing in NJ mode. Names that are empty or contain "OIDDemoAccount" take the
           // first branch; any other name is stored through UpdateCloudOrgName with LastSyncTime
           // set to now.
           if (CloudCommon.IsCurrentNJMode)
               return;
           CSPInteractBP cspBP = new CSPInteractBP();
           var responseInfo = cspBP.GetCloudAppName(dataSource);
           var orgName = responseInfo.GetStringValue("orgName");
           if (String.IsNullOrEmpty(orgName) || (!String.IsNullOrEmpty(orgName) && orgName.IndexOf("OIDDemoAccount") >= 0))
           {
               AccountInfoBE be = new AccountInfoBE();
               AccountInfoDTO dbDto = be.GetAccountInfoDTOByDataSource(dataSource);
               if (dbDto == null)
               {
                   throw BizException.NewInstance("Cloud", "100", "更新云应用名称失败");
               }
               // For a marker name, LastSyncTime is reset to DateTime.MinValue and the name is
               // converted for the outgoing message. The row is then saved without changing
               // OrgName.
               if(!String.IsNullOrEmpty(orgName)){
                   dbDto.LastSyncTime = DateTime.MinValue;
                   orgName = ConverToPersistOrgName(orgName);
               }

               be.UpdateDTO(dataSource, dbDto);
               // An empty CSP name falls back to the account's own name for the message.
               if (String.IsNullOrEmpty(orgName))
                   orgName = CloudCommon.GetOrgNameFromAccount(dataSource);
           }
           else{
                UpdateCloudOrgName(dataSource, orgName);
                UpdateLastUpdateTime(dataSource, DateTime.Now);
           }
           // The cache is cleared on both branches before the name message goes out.
           ClearCloudAppDTOCache(dataSource);
           // 通知其他账套取消缓存
           CloudAppNameMessage app = new CloudAppNameMessage(dataSource, orgName);
           CloudVendorMsgPublish.PublishMessage(app);
       }
       /// <summary>
       /// Removes the same region and key as ClearCloudAppDTOCache, without taking a data source.
       /// </summary>
       public void ClearCloudAppDTO()
       {
           IDataCache cache = CacheAccess.GetDataCache();
           const string cacheKey = CloudCacheRegion.cloudAppDto_prefix;//cacheKey 不一致会导致 某些方法缓存不了
           log.Error("ClearCloudAppDTO:" );
           cache.RemoveFromCache(CloudCacheRegion.CloudApp_RegionName, cacheKey);
       }
       public string GenerateCloudOrgUniqueCodeByAccountId(String accountId)
       {
           // Resolves the account's main data source and uses its DataCenterID as the data source
           // code.
           DataSourceDTO dto = CacheHelper.AccountService.FindMainDataSourceDTOByAccountId(accountId);
           String dataSource = dto.DataCenterID;
           return GenerateCloudOrgUniqeCodeByDataSource(dataSource);
       }


       /// <summary>
       /// Deterministic: the same data source always gives the same code. For example, "AB" becomes
       /// bytes 41 42, Base64 "QUI=", and the result "InQUI=_01". CloudBP appends a random suffix
       /// to this value.
       /// </summary>
       public string GenerateCloudOrgUniqeCodeByDataSource(string dataSource)//生成唯一in200码
       {
           byte[] bString = System.Text.Encoding.Default.GetBytes(dataSource);
           string b64String = Convert.ToBase64String(bString);
           string orgUniqeCode = String.Format("In{0}_01", b64String);
           return orgUniqeCode;
       }
       /// <summary>
       /// Looks up a partner by serial. Only when the response code is 0 does it take the first row
       /// and bind the org to it. A null response or a non-zero code does nothing.
       /// </summary>
       public void UpLoadPartnerInfo(String orgId, String accessToken, String dogNum){
           BizSvcInteractBP bizInteractBP = new BizSvcInteractBP();
           var content = bizInteractBP.GetPartnerBySn(accessToken, dogNum);
           String appKey = null;
           String appSecret = null;
           if (content != null)
           {
               string receivedContent = content.ReceivedContent;
               var o = CommonUtility.ConvertStringToJObject(receivedContent);
               int code = o.Value<int>("code");
               if (code == 0)
               {
                   var partner = o["rowSet"]["rows"][0];
                   String partnerCode = partner.Value<String>("code");
                   appKey = partner.Value<String>("appKey");
                   appSecret = partner.Value<String>("appSecret");
                   // The token is the DES output of appSecret, keyed by appKey, followed by the
                   // lowercase MD5 hex of appSecret + appKey.
                   String strToken = CloudAppUtility.Encrypt(appSecret, appKey) + CloudAppUtility.GettMD5(appSecret + appKey);
                   bizInteractBP.BindOrganizationPartnerAppRelation(strToken, orgId, partnerCode); 
               }
               
           }
       }
    }
}
