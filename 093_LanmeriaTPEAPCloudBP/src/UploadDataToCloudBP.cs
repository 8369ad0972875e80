/*
 * Sends the local dog number to the cloud core service for each organization listed in
 * _orgId_DsNameDic, on a background thread. Each organization first needs an admin token, taken
 * from CspConfigHelper's memory store or fetched by a GET request and then stored there. The dog
 * number is uploaded with a PUT once both the token and the dog number are present. Every cloud
 * call goes through CSPRequest and is decoded by Utility.GetResponseContent into a
 * CSPResponseContent. The class also holds helpers for partner codes, for upload records kept by
 * CloudUploadRecordBP, and for a once-a-day marker kept in the global settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Lanmeria.TP.EAP.Cloud.DTO;
using Lanmeria.TP.EAP.Cloud.BE;
using Ufida.T.EAP.Logging;
using Ufida.T.Framework.Crypt;
using Ufida.T.SM.Login.DTO;    //DogInfoDTO，取自SM2018 Framework

namespace Lanmeria.TP.EAP.Cloud.BP {
    public class UploadDataToCloudBP {
        /// <summary>
        /// Used by UploadData and GetAdminToken; the Core methods declare a local log of their own
        /// that hides this field.
        /// </summary>
        private ILog log = LogFactory.GetLogger("RD.UploadDataToCloudBP");
        /// <summary>
        /// Set once by the constructor; IsNeedUploadDogNum returns false while it is null or empty.
        /// </summary>
        private string _dogNum;
        /// <summary>
        /// Its keys are the organizations UploadData walks and GetNotMatchRecordOrgId_TPDic logs;
        /// the values are not read in this class.
        /// </summary>
        private Dictionary<string, string> _orgId_DsNameDic = new Dictionary<string, string>();             //<组织ID，数据源名称>
        private Dictionary<string, Tuple<string, string>> _orgId_uploadRecordDic;                           //<组织ID，(锁ID，ParentPartnerCode)>
        /// <summary>
        /// Milliseconds used by the Core requests and the CheckDogNumIsExist request; GetAdminToken
        /// uses CSPRequest's default of 20000 instead.
        /// </summary>
        private int _requestTimeOut = 5000;
        /// <summary>
        /// Filled by LoadPartnerCodeAndToken from the global settings; IsNeedUploadPartnerCode
        /// compares against it and UploadPartnerCode sends it.
        /// </summary>
        private string _partnerCode;
        private string _token;
        /// <summary>
        /// Must be assigned before AddUploadRecords or UpdateUploadRecords, which size their arrays
        /// from its key count.
        /// </summary>
        private Dictionary<string, string[]> _needSavedOrgId_RecordsDic;                        //<_partnerCode, orgID数组集合>

        public UploadDataToCloudBP(string dogNum) {
            this._dogNum = dogNum;
        }

        /// <summary>
        /// 每次启动时，对三方合作伙伴码绑定锁ID做高效政策性处理，发生网络异常、业务异常等情况导致无法请求云，都不影响其他的服务的正常启动。
        /// </summary>
        public void UploadData() {
            // With no organizations there is nothing to do, and no thread is started.
            if (ReferenceEquals(_orgId_DsNameDic, null) || _orgId_DsNameDic.Count < 1) {
                return;
            }
            Thread thread = new Thread((ThreadStart)delegate {
                // The try covers the whole loop, so the first exception, such as a WebException
                // from a request, ends processing of the remaining organizations and is only
                // logged.
                try {
                    foreach (string orgId in _orgId_DsNameDic.Keys) {
                        if (IsNeedUploadDogNum(orgId)) {              // 暂只处理EA上传锁ID，若后续涉及其他产品上送锁ID，后面会根据具体情况扩展
                            UploadDogNum(orgId);
                        }
                    }
                }
                catch (Exception ee) {
                    log.Error("上送锁ID发生异常", ee);
                }
            });
            // A background thread does not keep the process alive, so an upload still running at
            // shutdown is abandoned; UploadData itself returns at once.
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// 是否需要往产品中心或R9S云上送锁ID，即以组织为单位，判定该组织应用是否需要上送锁ID
        /// </summary>
        private bool IsNeedUploadDogNum(string orgId) {
            // (1)从org-cloudapp-cof.xml获取（adminToken内存管理）
            string tempAdminToken = CspConfigHelper.GetAdminToken(orgId);
            // (2)由组织ID获取管理员Token看下管理员权限
            tempAdminToken = string.IsNullOrEmpty(tempAdminToken) ? GetAdminToken(orgId) : tempAdminToken;
            // On a memory miss GetAdminToken looks in the store again and then requests the token,
            // storing it on success so UploadDogNum finds it without a second request. Without a
            // token the organization is skipped, and the token is sought even when _dogNum is
            // empty.
            if (string.IsNullOrEmpty(tempAdminToken)) {
                return false;
            }
            // (3)本地锁ID不为空时需要上送
            return !string.IsNullOrEmpty(this._dogNum);
        }

        /// <summary>
        /// 具体实现上送指定组织应用的锁ID到产品中心或R9S云
        /// </summary>
        private void UploadDogNum(string orgId) {
            // (1)获取管理员Token，先从服务端获取
            string tempAdminToken = GetAdminToken(orgId);
            // The token cached during IsNeedUploadDogNum is reused; the boolean from
            // CoreUploadDogNum is discarded, and that method logs its own failures.
            if (string.IsNullOrEmpty(tempAdminToken)) {
                return;
            }
            // (2)核心上云，只需上送委托方锁ID
            CoreUploadDogNum(tempAdminToken, this._dogNum);
        }

        /// <summary>
        /// 由组织ID获取管理员Token，可能先从内存获取，内存没有再向服务端接口获取
        /// </summary>
        private string GetAdminToken(string orgId) {
            // (1)从内存获取adminToken
            string tempAdminToken = CspConfigHelper.GetAdminToken(orgId);
            // (2)根据接入地址和orgId获取adminToken
            if (string.IsNullOrEmpty(tempAdminToken)) {
                // GET with orgId as the only query pair; CSPRequest appends reqtime to the URL.
                string uri = PublicConst.GetServerUri().UriPortal + "/Rest/Service/v1/Privilege/GetAdminToken";
                CSPRequestContent requestContent = new CSPRequestContent("从产品中心获取管理员Token");
                requestContent.UrlDataDic.Add("orgId", orgId);
                requestContent.RelativeUrl = uri;
                requestContent.RequestType = HttpRequestTypeEnum.Get;
                CSPRequest request = new CSPRequest(requestContent);
                CSPResponseContent response = Utility.GetResponseContent(request.Execute());
                // A successful reply must carry a Token field: a missing one gives null, ToString
                // throws, and with no try here the exception propagates to the caller. The stored
                // token lets later calls for the same orgId skip the request.
                if (response.IsSuccess) {
                    tempAdminToken = response.HbResult["Token"].ToString();
                    CspConfigHelper.SetAdminToken(orgId, tempAdminToken);
                }
                else {
                    // On failure the result stays null or empty, which every caller treats as
                    // having no token.
                    log.Warn("获取管理员Token出错，错误描述：" + response.StrResult);
                }
            }
            return tempAdminToken;
        }

        /// <summary>
        /// 判断是否需要传送合作伙伴码。逻辑规则：<参数为用户的实际org-cloudapp-cof.xml配置组织记录>
        /// （1）必须先获取主记录，没有主记录时，直接返回false。有多个主记录时，优先取EA主记录
        /// （2）伙伴码为空时，直接返回false。不为空时，看伙伴码是否为EAPACK标识(若是则返回false)
        /// （3）判定本地伙伴码和产品中心伙伴码是否一致(不一致则返回true)
        /// </summary>
        private bool IsNeedUploadPartnerCode(string orgId) {
          
            // (1)获取管理员Token，先获取
            string tempAdminToken = GetAdminToken(orgId);
            if (string.IsNullOrEmpty(tempAdminToken)) {
                log.Warn("获取组织ID、__acccode：" + orgId + " 的管理员Token为空");
                return false;
            }
            // (2)根据接入地址和orgId和username(EA系统账套登录的用户)登录请求云
            string tempPartnerCode = CSPHelper.GetParentPartnerCode(tempAdminToken);
            // (3)逻辑处理和判定
            if (string.IsNullOrEmpty(tempPartnerCode) || tempPartnerCode.StartsWith(PublicConst.PartnerCodePrefix, StringComparison.OrdinalIgnoreCase)) {
                return false;            //未实名时，合作伙伴码可能为空，若为EAPACK，以上两种情况直接返回不做处理
            }
            // Example: with _partnerCode 'abc', a cloud code 'ABC' gives false and 'XYZ' gives
            // true; an empty code, or one starting with PublicConst.PartnerCodePrefix, has already
            // returned false.
            return !tempPartnerCode.Equals(this._partnerCode, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 具体实现上送指定组织应用的合作伙伴码，每次实时最新保证唯一，不能用到过时的合作伙伴码处理规则。处理流程为：<参数为用户的实际org-cloudapp-cof.xml配置纪录>
        /// （1）转换替换成DC配置信息以后，获取该组织的orgId
        /// （2）根据相关参数，调用核心接口，传送委托方的合作伙伴码  给 中心R9S试用 ps：从DC获取最新合作伙伴码由于缓存更新同步问题会有延时，目前已改变方案
        /// </summary>
        private void UploadPartnerCode(string orgId) {
            // (1)获取管理员Token，先从服务端获取
            string tempAdminToken = GetAdminToken(orgId);
            // Same token path as UploadDogNum; _partnerCode should be loaded by
            // LoadPartnerCodeAndToken first, otherwise an empty partnerCode is sent, and the
            // result of CoreUploadPartnerCode is discarded.
            if (string.IsNullOrEmpty(tempAdminToken)) {
                return;
            }
            // (2)核心上云，只需上送委托方合作伙伴码
            CoreUploadPartnerCode(tempAdminToken, orgId, this._partnerCode);
        }

        /// <summary>
        /// 请求核心服务，获取父合作伙伴码
        /// </summary>
        private string CoreGetPartnerCode(string accessToken, string dogNum) {
            ILog log = LogFactory.GetLogger("RD.UploadDataToCloudBP.CoreGetPartnerCode");
            string tempPartnerCode = string.Empty;
            // Every failure, including network errors and a reply without PartnerCode, is logged
            // and yields an empty string instead of an exception.
            try {
                string uri = PublicConst.GetServerUri().UriPortal + "/Rest/Service/v1/Privilege/GetPartnerCode";
                CSPRequestContent requestContent = new CSPRequestContent("请求核心服务，获取父合作伙伴码");
                // Values go into the query string as given, without URL encoding.
                requestContent.UrlDataDic.Add("accessToken", accessToken);
                requestContent.UrlDataDic.Add("dogNum", dogNum);
                requestContent.RelativeUrl = uri;
                requestContent.RequestType = HttpRequestTypeEnum.Get;
                CSPRequest request = new CSPRequest(requestContent, this._requestTimeOut);
                CSPResponseContent response = Utility.GetResponseContent(request.Execute());
                if (response.IsSuccess) {
                    tempPartnerCode = response.HbResult["PartnerCode"].ToString();
                }
                else {
                    log.Warn("获取管理员用户合作伙伴码出错，错误描述：" + response.StrResult);
                }
            }
            catch (Exception ee) {
                log.Error("请求核心服务，获取父合作伙伴码异常", ee);
            }
            return tempPartnerCode;
        }

        /// <summary>
        /// 核心上云，委托方ID为当前组织Id，满足当前onlineAppid和手机号条件的，更新成同一个合作伙伴码
        /// 注意：<一旦核心和合作伙伴业务规则发生修改或增加时，以下参数列表必须随之调整>
        /// </summary>
        private bool CoreUploadPartnerCode(string accessToken, string orgId, string partnerCode) {
            ILog log = LogFactory.GetLogger("RD.UploadDataToCloudSP.CoreUploadPartnerCode");
            bool isSuccess = false;
            try {
                string uri = PublicConst.GetServerUri().UriPortal + "/Rest/Service/v1/Privilege/PutPatnerUpperDownLower";
                CSPRequestContent requestContent = new CSPRequestContent("核心服务是否可以写入合作伙伴码");
                // The body is JSON built by concatenation without escaping, and orgId goes in
                // unquoted, so it must be numeric text: token 't', orgId '42' and code 'P' give
                // {"accessToken":"t","orgId":42,"partnerCode":"P"}.
                requestContent.PostDataPre = "{\"accessToken\":\"" + accessToken + "\",";
                requestContent.PostDataPre += "\"orgId\":" + orgId + ",";
                requestContent.PostDataPre += "\"partnerCode\":\"" + partnerCode + "\"}";     //核心DTO类型定义为String类型
                requestContent.RelativeUrl = uri;
                requestContent.RequestType = HttpRequestTypeEnum.Put;
                CSPRequest request = new CSPRequest(requestContent, this._requestTimeOut);
                CSPResponseContent response = Utility.GetResponseContent(request.Execute());
                if (response.IsSuccess) {
                    // StrResult must be text Convert.ToBoolean accepts, 'True' or 'False' in any
                    // case; anything else throws FormatException, which is caught below, and the
                    // method returns false.
                    isSuccess = Convert.ToBoolean(response.StrResult);
                }
                else {
                    log.Warn("核心服务得到的执行结果出错,错误描述：" + response.StrResult);
                }
            }
            catch (Exception ee) {
                log.Warn("核心服务，写入合作伙伴码发生异常", ee);
            }
            return isSuccess;
        }

        /// <summary>
        /// 对于新产品需要锁ID时，通过核心服务上云。委托方为三方应用接入上架市场,可能通过我们引导接入上架或自行上架上云
        /// 注意：<一旦核心和合作伙伴业务规则发生修改或增加时，以下参数列表必须随之调整>
        /// </summary>
        private bool CoreUploadDogNum(string adminAccessToken, string dogNum) {
            ILog log = LogFactory.GetLogger("RD.UploadDataToCloudBP.CoreUploadDogNum");
            bool isSuccess = false;
            try {
                string uri = PublicConst.GetServerUri().UriPortal + "/Rest/Service/v1/Privilege/PutEnterpriseAccount";
                CSPRequestContent requestContent = new CSPRequestContent("核心服务是否可以写入锁ID");
                // Built the same way without escaping: token 't' and dog number 'D' give
                // {"accessToken":"t","dogNum":"D"}.
                requestContent.PostDataPre = "{\"accessToken\":\"" + adminAccessToken + "\",";
                requestContent.PostDataPre += "\"dogNum\":\"" + dogNum + "\"}";     //核心DTO类型定义为String类型
                requestContent.RelativeUrl = uri;
                requestContent.RequestType = HttpRequestTypeEnum.Put;
                CSPRequest request = new CSPRequest(requestContent, this._requestTimeOut);
                CSPResponseContent response = Utility.GetResponseContent(request.Execute());
                if (response.IsSuccess) {
                    // As in CoreUploadPartnerCode, only a reply parsed as true makes the call
                    // count as successful.
                    isSuccess = Convert.ToBoolean(response.StrResult);
                }
                else {
                    log.Warn("核心服务得到的执行结果出错,错误描述：" + response.StrResult);
                }
            }
            catch (Exception ee) {
                log.Warn("核心服务，写入锁ID发生异常", ee);
            }
            return isSuccess;
        }

        /// <summary>
        /// 获取三方父合作伙伴码和管理员权限登录用户Token(由于后续规则变更，三方父Token不管是访问核心还是调用R9S都可以了。)，若为空时，不执行后续登录过程
        /// </summary>
        private bool LoadPartnerCodeAndToken() {
            CloudGlobalSettingBP globalSettingBp = new CloudGlobalSettingBP();
            CloudGlobalSettingDTO partnerCodeDto = globalSettingBp.GetDTOByName(PublicConst.CloudPartnerCode);
            CloudGlobalSettingDTO tokenDto = globalSettingBp.GetDTOByName(PublicConst.CloudToken);
            // Success depends only on the partner code; the token is copied when present, but its
            // absence still returns true and leaves _token unchanged.
            if (!ReferenceEquals(partnerCodeDto, null) && !string.IsNullOrEmpty(partnerCodeDto.Value)) {
                _partnerCode = partnerCodeDto.Value;
                if (!ReferenceEquals(tokenDto, null) && !string.IsNullOrEmpty(tokenDto.Value)) {
                    _token = tokenDto.Value;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 批量上传_orgId_DsNameDic成功的组织ID到后台数据库
        /// </summary>
        private void AddUploadRecords() {
            CloudUploadRecordBP cloudUploadRecordBp = new CloudUploadRecordBP();
            // One record per partner code: {P1: [1, 2]} yields a record with PartnerCode P1,
            // OrgIDs '1,2', a fresh GUID ID and the current time, and all records are inserted
            // together through AddRecordsWithNewTran.
            CloudUploadRecordDTO[] arrCloudUploadRecordDto = new CloudUploadRecordDTO[this._needSavedOrgId_RecordsDic.Keys.Count];
            int index = 0;
            foreach (string partnerCode in this._needSavedOrgId_RecordsDic.Keys) {
                CloudUploadRecordDTO dto = new CloudUploadRecordDTO();
                dto.CreateDate = DateTime.Now;
                dto.ID = Guid.NewGuid().ToString();
                dto.OrgIDs = String.Join(",", this._needSavedOrgId_RecordsDic[partnerCode]);
                dto.PartnerCode = partnerCode;
                arrCloudUploadRecordDto[index] = dto;
                index++;
            }
            cloudUploadRecordBp.AddRecordsWithNewTran(arrCloudUploadRecordDto);
        }

        /// <summary>
        /// 修改或编辑记录时，记录的不止一个，不使用缓存，直接刷新装载CLOUDUPLOADRECORD缓存
        /// </summary>
        private void UpdateUploadRecords() {
            CloudUploadRecordBP cloudUploadRecordBp = new CloudUploadRecordBP();
            // Records are built exactly as in AddUploadRecords, fresh GUIDs included, and passed
            // to UpdateRecords with true.
            CloudUploadRecordDTO[] arrCloudUploadRecordDto = new CloudUploadRecordDTO[this._needSavedOrgId_RecordsDic.Keys.Count];
            int index = 0;
            foreach (string partnerCode in this._needSavedOrgId_RecordsDic.Keys) {
                CloudUploadRecordDTO dto = new CloudUploadRecordDTO();
                dto.CreateDate = DateTime.Now;
                dto.ID = Guid.NewGuid().ToString();
                dto.OrgIDs = String.Join(",", this._needSavedOrgId_RecordsDic[partnerCode]);
                dto.PartnerCode = partnerCode;
                arrCloudUploadRecordDto[index] = dto;
                index++;
            }
            cloudUploadRecordBp.UpdateRecords(true, arrCloudUploadRecordDto);
        }

        /// <summary>
        /// 上送成功并且未上送过合作伙伴码的情况下,生成会写入数据库的DTO对象数组，若没有任何匹配的记录，返回null
        /// </summary>
        private Dictionary<string, string> GetNeedSavedOrgId_RecordDic(Dictionary<string, string[]> needSavedOrgId_RecordsDic) {
            // Inverts partner code to org IDs into org ID to partner code; an org ID listed under
            // two partner codes makes Add throw ArgumentException, and empty input returns an
            // empty dictionary.
            Dictionary<string, string> orgId_PartnerCodeDic = new Dictionary<string, string>();
            foreach (string partnerCode in needSavedOrgId_RecordsDic.Keys) {
                string[] arrOrgIds = needSavedOrgId_RecordsDic[partnerCode];
                foreach (string orgId in arrOrgIds) {
                    orgId_PartnerCodeDic.Add(orgId, partnerCode);
                }
            }
            return orgId_PartnerCodeDic;
        }

        /// <summary>
        /// 获取未往云端上过合作伙伴码的所有需上送锁Id的组织ID,每次只能处理topRecord范围的，若小于或等于0则返回所有
        /// </summary>
        private Dictionary<string, string> GetHasNoUploadRecordOrgIdAndDsNameDic(int topRecord = 0) {
            Dictionary<string, string> orgId_DsNameDic = new Dictionary<string, string>();
            CloudUploadRecordBP bp = new CloudUploadRecordBP();
            CloudUploadRecordDTO[] arrCloudUploadRecordDto = null;
            // A topRecord of zero or less reads every record, otherwise only
            // GetTopRecords(topRecord).
            if (topRecord <= 0) {
                arrCloudUploadRecordDto = bp.GetAll();
            }
            else {
                arrCloudUploadRecordDto = bp.GetTopRecords(topRecord);
            }
            // (2)记录OrgId+DataSourceName的字典集合 <orgId,ds_name>
            if (ReferenceEquals(arrCloudUploadRecordDto, null) || arrCloudUploadRecordDto.Length < 1) {
                // No records yields an empty dictionary, not null.
                return orgId_DsNameDic;
            }
            foreach (CloudUploadRecordDTO recordDto in arrCloudUploadRecordDto) {
                // Each record's OrgIDs is split on commas and every ID is added with an empty
                // value; an ID appearing in two records makes Add throw ArgumentException.
                string[] arrOrgIds = recordDto.OrgIDs.Split(',');
                int arrLen = arrOrgIds.Length;
                for (int zz = 0; zz < arrLen; zz++) {
                    orgId_DsNameDic.Add(arrOrgIds[zz], string.Empty);    // _orgId_DsNameDic此属性在该类里边没有使用过，为了保持通用性本局部暂不作修改
                }
            }
            return orgId_DsNameDic;
        }

        /// <summary>
        /// 获取当前组织记录与核心本地记录不一致的组织ID和导入合作伙伴数据库中的DataSourceName映射字典集合，该字典集合中的<键值对>用于刷新全局缓存
        /// </summary>
        private Dictionary<string, string> GetNotMatchRecordOrgId_TPDic(string dogNum, string partnerCode, out Dictionary<string, Tuple<string, string>> orgId_uploadRecordDic, int topRecord = 0) {
            // The out dictionary is created first, so callers receive an empty one even on the
            // early returns.
            orgId_uploadRecordDic = new Dictionary<string, Tuple<string, string>>();
            Dictionary<string, string> orgId_TPDic = new Dictionary<string, string>();
            // (1)调用核心接口校验该锁ID是否已经绑定某个合作伙伴码
            // 0:未绑定(继续按原来流程处理)，1：已绑定且和本次传过来的合作伙伴码相同(停止往下处理)，
            // 2：已绑定且和本次传过来的合作伙伴码不相同(停止往下处理)，3：其他情况(停止往下处理)，四种情况供以后云与本地数据一致校验使用
            string uri = PublicConst.GetServerUri().UriPortal + "/Rest/Service/v1/Privilege/CheckDogNumIsExist";
            CSPRequestContent requestContent = new CSPRequestContent("核心接口校验该锁ID是否已经绑定合作伙伴码");
            requestContent.UrlDataDic.Add("dogNum", dogNum);
            requestContent.UrlDataDic.Add("partnerCode", partnerCode);
            requestContent.RelativeUrl = uri;
            requestContent.RequestType = HttpRequestTypeEnum.Get;
            CSPRequest request = new CSPRequest(requestContent, this._requestTimeOut);
            CSPResponseContent response = Utility.GetResponseContent(request.Execute());
            // Only a successful reply with ErrorCode '0' goes on; exceptions from Execute are not
            // caught in this method.
            if (!response.IsSuccess || response.ErrorCode != "0") {
                return orgId_TPDic;  //错误直接返回
            }
            // (2)要和当前核心本地的合作伙伴记录比较
            bool needUpdateLocalRecordOrgId = false;
            CloudGlobalSettingBP bp = new CloudGlobalSettingBP();
            CloudGlobalSettingDTO dto = bp.GetDTOByName(PublicConst.CloudPartnerCode);
            int recordCount = response.HbResult.Count;
            // Four conditions must all hold: a non-empty local partner code setting, LookCount
            // equal to 1, a non-empty reply table, and a reply PartnerCode equal to the setting
            // ignoring case. A missing LookCount key gives null, which Convert.ToInt32 turns into
            // 0, so the check fails rather than throws.
            if (!ReferenceEquals(dto, null) && !string.IsNullOrEmpty(dto.Value) && Convert.ToInt32(response.HbResult["LookCount"]) == 1 && recordCount > 0 && response.HbResult["PartnerCode"].ToString().Equals(dto.Value, StringComparison.OrdinalIgnoreCase)) {
                needUpdateLocalRecordOrgId = true;
            }
            if (needUpdateLocalRecordOrgId) {
                CloudUploadRecordBP cloudUploadRecordBp = new CloudUploadRecordBP();
                CloudUploadRecordDTO[] arrCloudUploadRecordDto;
                if (topRecord <= 0) {
                    arrCloudUploadRecordDto = cloudUploadRecordBp.GetAll();
                }
                else {
                    arrCloudUploadRecordDto = cloudUploadRecordBp.GetTopRecords(topRecord);
                }
                if (ReferenceEquals(arrCloudUploadRecordDto, null) || arrCloudUploadRecordDto.Length < 1) {
                    return orgId_TPDic;
                }
                foreach (CloudUploadRecordDTO recordDto in arrCloudUploadRecordDto) {
                    string[] arrOrgIds = recordDto.OrgIDs.Split(',');
                    int arrLen = arrOrgIds.Length;
                    for (int zz = 0; zz < arrLen; zz++) {
                        // Each org ID maps to the dog number paired with its record's partner
                        // code; a duplicate ID across records makes Add throw.
                        orgId_uploadRecordDic.Add(arrOrgIds[zz], new Tuple<string, string>(dogNum, recordDto.PartnerCode));
                        orgId_TPDic.Add(arrOrgIds[zz], string.Empty);    // _orgId_TPDic此属性在该类里边没有使用过，为了保持通用性本局部暂不作修改
                    }
                }
            }
            else {
                //若和本次传过来的合作伙伴码不相同，则记录与该组织及合作伙伴码对应的一条客户信息到本地日志(为以后手工核对修改提供参考)
                string[] arrOrgStrs = this._orgId_DsNameDic.Keys.ToArray();
                string joinOrgIds = string.Join(",", arrOrgStrs);
                LogRecordBP lrBp = new LogRecordBP();
                lrBp.AddLogRecord("组织：" + joinOrgIds + ",合作伙伴码：" + partnerCode + " 从客户端传递到联网管理器后，没有绑定核心本地合作伙伴(每次当EA请求完整性服务导致动态链接库CSPHelper变化时记录一次)");
            }
            return orgId_TPDic;
        }

        /// <summary>
        /// 是否超过每天立即执行的时间，是返回true，不是返回false
        /// </summary>
        private bool IsBeyondInterval() {
            bool isBeyond = false;
            CloudGlobalSettingBP globalSettingBp = new CloudGlobalSettingBP();
            CloudGlobalSettingDTO dto = globalSettingBp.GetDTOByName(PublicConst.ST_LAST_UPLOAD_DATETIME);
            // With no stored date the run counts as due, and today's date is saved at once.
            if (ReferenceEquals(dto, null)) {
                isBeyond = true;
                SaveLastUploadDateTime();
                return isBeyond;
            }
            // Both the stored short-date text and today's short date are parsed with the current
            // culture, so the comparison is by day: a stored yesterday gives true and is
            // overwritten with today, and a second call the same day gives false.
            DateTime lastTime = Convert.ToDateTime(dto.Value);
            DateTime todayTime = Convert.ToDateTime(DateTime.Now.ToShortDateString());
            if (lastTime < todayTime) {
                isBeyond = true;
                SaveLastUploadDateTime();
                return isBeyond;
            }
            return isBeyond;
        }

        /// <summary>
        /// 当前是否在一天中执行过，但是前提条件是：在调用IsBeyondInterval方法进行替换和刷新最近执行时间的基础上 <若一天中没有执行过，当前也标记为执行过，设计原则上还是可以优化，如对闰秒忽略>
        /// </summary>
        private bool IsExecuteInDay() {
            bool isExecute = true;
            CloudGlobalSettingBP globalSettingBp = new CloudGlobalSettingBP();
            CloudGlobalSettingDTO dto = globalSettingBp.GetDTOByName(PublicConst.ST_LAST_UPLOAD_DATETIME);
            // Reads the setting without a null check, so it must already exist, as
            // IsBeyondInterval or SaveLastUploadDateTime ensures; after IsBeyondInterval has
            // stamped today, this returns false.
            DateTime lastTime = Convert.ToDateTime(dto.Value);
            DateTime todayTime = Convert.ToDateTime(DateTime.Now.ToShortDateString());
            if (lastTime >= todayTime) {
                isExecute = false;
                return isExecute;
            }
            return isExecute;
        }

        /// <summary>
        /// 从配置中心获取最近一次执行的上送锁ID服务的时间，没有记录时至少新增一条记录
        /// </summary>
        private void SaveLastUploadDateTime() {
            CloudGlobalSettingBP globalSettingBp = new CloudGlobalSettingBP();
            CloudGlobalSettingDTO dto = globalSettingBp.GetDTOByName(PublicConst.ST_LAST_UPLOAD_DATETIME);
            // The first save creates the setting under ST_LAST_UPLOAD_DATETIME; later saves
            // overwrite its value with today's date only, without the time.
            if (ReferenceEquals(dto, null)) {
                CloudGlobalSettingDTO addDto = new CloudGlobalSettingDTO();
                addDto.ClassName = "上送锁ID";
                addDto.Name = PublicConst.ST_LAST_UPLOAD_DATETIME;
                addDto.Description = "最近一次上送锁ID的时间";
                addDto.Value = DateTime.Now.ToShortDateString();
                globalSettingBp.Add(addDto);
                return;
            }
            dto.Value = DateTime.Now.ToShortDateString();
            globalSettingBp.Update(dto);
        }
    }
}
