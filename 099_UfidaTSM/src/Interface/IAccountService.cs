/*
 * Declares the account-set service: creating and deleting account sets, creating cloud
 * organisations and users, activating accounts, sending and checking verification codes, and
 * querying account and company details. Account creation has two overloads that differ only in
 * their last argument, an optional BusinessInfo or a base database path. The cloud-organisation
 * calls return a tuple of two strings and a CloudUserTokenDTO. Many members identify the target
 * account by a data-source name or an account ID string rather than by AccountStruct. Results come
 * back in mixed forms: lists of BusinessException, booleans, strings, string dictionaries or
 * untyped objects, depending on the member.
 */
using System.Collections.Generic;
using Ufida.T.EAP.Data;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.EAP.Privilege;
using Ufida.T.SM.AccountInfo.DTO;
using Ufida.T.SM.DTO;
using Ufida.T.SM.DTO.AccountInfo;
using Ufida.T.SM.PeriodSetting.DTO;
using PeriodDTO = Ufida.T.SM.PeriodSetting.DTO.PeriodDTO;
using Lanmeria.TP.EAP.Cloud.DTO;
using Ufida.T.SM.MessageTransfer.Interface;
using System;
using System.Collections.Concurrent;

namespace Ufida.T.SM.Interface
{
    /// <summary>
    ///账套管理知识类类
    /// </summary>
    public interface IAccountService
    {
        //create new account
        IList<BusinessException> CreateAccount(AccountStruct accountBase, Dictionary<string, string> functionEnableSub, IList<AccInformationDTO> accInfoList, CurrencyStruct cs, UserDTO admin, VersionTypeEnum version, IList<PeriodDTO> periodList, BusinessInfo busiInfo = null);

        /// <summary>
        /// Overload that takes a base database path string in place of the optional BusinessInfo;
        /// problems come back as a list of BusinessException, as in the overload above.
        /// </summary>
        IList<BusinessException> CreateAccount(AccountStruct accountBase, Dictionary<string, string> functionEnableSub, IList<AccInformationDTO> accInfoList, CurrencyStruct cs, UserDTO admin, VersionTypeEnum version, IList<PeriodDTO> periodList, string basedbpath);

        /// <summary>
        /// 创建账套时建立基础库、更新基础信息，时业务账套初始化
        /// </summary>
        /// <param name="accountBase">账套信息结构</param>
        /// <param name="busiInfo">账套对应的业务信息</param>
        /// <returns></returns>
        Tuple<string, string, CloudUserTokenDTO> CreateCloudOrg(AccountStruct accountBase, UserDTO admin, BusinessInfo busiInfo = null, bool initAccWhenAccount = true, bool isCloudRestore = false);

        /// <summary>
        /// Counterpart of CreateCloudOrg with the same tuple result, but it has no
        /// initAccWhenAccount flag, only the optional BusinessInfo and isCloudRestore.
        /// </summary>
        Tuple<string, string, CloudUserTokenDTO> CreateDecCloudOrg(AccountStruct accountBase, UserDTO admin, BusinessInfo busiInfo = null, bool isCloudRestore = false);

        /// <summary>
        /// Takes the same account, admin and business inputs as the cloud-organisation calls, but
        /// BusinessInfo is required here and the result is a VersionTypeEnum rather than a tuple.
        /// </summary>
        VersionTypeEnum CreateCloudAuthInfo(AccountStruct accountBase, UserDTO admin, BusinessInfo busiInfo);

        /// <summary>
        /// 删除账套
        /// </summary>
        /// <param name="AccID">账套ID</param>
        bool DeleteAccount(string AccID);

        /// <summary>
        /// isDeleteDBFile and initAccWhenAccount both default to true, so a caller that wants to
        /// keep the database file must pass false explicitly.
        /// </summary>
        void DeleteAccountInfo(AccountStruct accountBase, BusinessInfo busiInfo, bool isDeleteDBFile = true, bool initAccWhenAccount = true);

        /// <summary>
        /// Unlike DeleteAccountInfo it exposes no isDeleteDBFile or initAccWhenAccount flags, only
        /// the account and business info.
        /// </summary>
        void DeleteRestoreErrorAccount(AccountStruct accountBase, BusinessInfo busiInfo);

        /// <summary>
        /// Keyed by BusinessInfo plus an account ID string, not by AccountStruct like the other
        /// delete calls.
        /// </summary>
        void DeletePurchaseInfo(BusinessInfo busiInfo, String accountId);

        /// <summary>
        /// Takes only the AccountStruct, without the admin, currency, version or period inputs that
        /// CreateAccount requires.
        /// </summary>
        void CreateReserveAccount(AccountStruct accountBase);

        /// <summary>
        /// Takes the account plus separate function and option lists and returns the
        /// BusinessException items collected.
        /// </summary>
        IList<BusinessException> ExecuteOptionOperation(AccountStruct accountBase, IList<AccInformationDTO> functionList, IList<AccInformationDTO> optionList);

        /// <summary>
        /// Same parameters and return type as ExecuteOptionOperation, so the signature alone does
        /// not tell the two apart.
        /// </summary>
        IList<BusinessException> ExecuteOptionOperations(AccountStruct accountBase, IList<AccInformationDTO> functionList, IList<AccInformationDTO> optionList);

        /// <summary>
        /// 用于保存模块功能的修改
        /// </summary>
        /// <param name="functionEnable">模块功能对象的数组</param>
        /// <param name="accountBase">账套的基本数据</param>
        IList<BusinessException> SaveFunctionEnable(IList<AccInformationDTO> functionEnable, AccountStruct accountBase);

        /// <summary>
        /// 获得一个账套管理员的所有账套账套信息
        /// </summary>
        /// <param name="adminName">账套管理员帐户</param>
        /// <param name="adminPassword">密码</param>
        /// <returns>账套的信息</returns>
        IList<SYSAccountDTO> GetAccountInfo(string adminName, string adminPassword);

		/// <summary>
		/// Returns the accounts as a UFTable without needing the admin name and password that
		/// GetAccountInfo requires.
		/// </summary>
		Ufida.T.EAP.Data.UFTable GetAccounts();

        /// <summary>
        /// Takes a data-source name and returns nothing, so callers learn of a problem only through
        /// an exception or a side effect.
        /// </summary>
        void CheckAccountPackage(string dataSource);

        /// <summary>
        /// 手机号或者邮箱账套个数
        /// </summary>
        /// <param name="source">需要判断的字符串</param>
        /// <returns>手机号或者邮箱账套个数</returns>
		int IsMailOrPhoneNum(string source);

        /// <summary>
        /// 判断是否超过最大账套数
        /// </summary>
        bool IsAccountExcessive(bool isLogin = false);

        /// <summary>
        /// Builds a CreateAccountModel from one string identifier, idDBInstance.
        /// </summary>
        CreateAccountModel GetCreateAccountModel(string idDBInstance);

        /// <summary>
        /// Takes a card number and key pair and returns object, so callers must cast the result to
        /// whatever the implementation produces.
        /// </summary>
        object CheckCardUsed(string cardNo, string cardKey);
        /// <summary>
        /// Same card number and key inputs as CheckCardUsed; its object result needs the same
        /// casting.
        /// </summary>
        object GetAccountHasData(string cardNo, string cardKey);

        /// <summary>
        /// Takes a userToken string along with the account and business info, unlike
        /// ActivateAccount, which is driven by an ActivateContext.
        /// </summary>
        void ActivateCloudAuthentication(AccountStruct accountBase, BusinessInfo busiInfo, string userToken);

        /// <summary>
        /// 自动创建备份计划 
        /// </summary>
        /// <param name="accountNum">账套ID</param> 
        bool AutoCreateBackupPlan(int accountNum, string accountName);


        /// <summary>
        /// 判断是否高级版
        /// </summary>
        /// <param name="functionCode">功能编码</param>
        /// <returns></returns>
        bool HasModelPrem(string functionCode);

        /// <summary>
        /// 数据ASP发送手机验证码
        /// </summary>
        /// <param name="mobile"></param>
        /// <param name="bus"></param>
        /// <returns></returns>
        object SendCustomMobileVerifyCode(string mobile, string bus);
        /// <summary>
        /// 发送邮箱验证码
        /// </summary>
        /// <param name="email"></param>
        /// <param name="bus"></param>
        /// <returns></returns>
        object SendCustomEmailVerifyCode(string email, string bus);
        /// <summary>
        /// 数据API验证短信验证码
        /// </summary>
        /// <param name="mobile"></param>
        /// <param name="code"></param>
        /// <param name="bus"></param>
        /// <returns></returns>
        object ValidVerifyCode(string mobile, string code, string bus = "");

        /// <summary>
        /// 删除云帐套企业
        /// </summary>
        /// <param name="AccID"></param>
        /// <returns></returns>
        string DeleteCloudAccount(string AccID);

        /// <summary>
        /// Takes a message and an email address; unlike the verify-code senders it returns nothing.
        /// </summary>
        void SendMailForFail(string msg, string email);
        /// <summary>
        /// Checks an authCode against an account number and mobile, all as strings, returning true
        /// or false.
        /// </summary>
        bool VerifyAuthCode(string accountNum, string mobile, string authCode);


        /// <summary>
        /// ActivateAccount and CreateCloudUser both take a single ActivateContext, so all their
        /// inputs travel in that object.
        /// </summary>
        void ActivateAccount(ActivateContext actiContext);
        /// <summary>
        /// Shares its ActivateContext input with ActivateAccount and likewise returns nothing.
        /// </summary>
        void CreateCloudUser(ActivateContext actiContext);
        /// <summary>
        /// Looks up a cloud user by one identify string and returns string key/value results.
        /// </summary>
        Dictionary<string, string> CheckCloudUser(string identify);
        /// <summary>
        /// Checks a user name and password pair, returning results as a string dictionary.
        /// </summary>
        Dictionary<string, string> CheckCloudUserPassword(string userName, string passWord);
        /// <summary>
        /// Same inputs as CheckCloudUserPassword, but the result is a ConcurrentDictionary, which
        /// allows access from several threads at once.
        /// </summary>
        ConcurrentDictionary<string, string> CheckCurrentCloudUserPassword(string userName, string passWord);
        /// <summary>
        /// Takes no arguments, so the answer depends only on state or configuration the
        /// implementation reads itself.
        /// </summary>
        bool IsDechRds();

        /// <summary>
        /// Server name, login, password and system database name arrive as four separate strings;
        /// nothing is returned.
        /// </summary>
        void RegistDechRds(string databaseServer, string Data_User, string data_Pwd, string systemDb);

        /// <summary>
        /// Takes the same four connection strings as RegistDechRds, here to create the system
        /// database.
        /// </summary>
        void DechRdsCreateSystemDB(string databaseServer, string userName, string passWord, string systemDb);
        /// <summary>
        /// Takes one apiName string and returns an untyped object.
        /// </summary>
        object DechVerifyCode(string apiName);
        /// <summary>
        /// Takes one token2 string and returns string key/value results.
        /// </summary>
        Dictionary<string, string> VerifyToken2(string token2);

        /// <summary>
        /// 数据取消激活
        /// </summary>
        /// <param name="dsName"></param>
        /// <param name="operation"></param>
        /// <param name="processorType">inner:内部调用，弹框; outer:外部调用，提示错误</param>
        /// <returns></returns>
        string AccountProcessor(string dsName,string operation, string processorType);

        /// <summary>
        /// Takes two data-source names, dataSource and tdataSource, and returns nothing.
        /// </summary>
        void CreateCloudAuthInfoByDsName(string dataSource, string tdataSource);

        /// <summary>
        /// 重建系统表
        /// </summary>
        void DechRdsCreateBaseDB(string dsName);

        /// <summary>
        /// 数据激活
        /// 更新账套库唯一id
        /// </summary>
        string UpdateEnterpriseDbUniqId(string dsName);
        #region  t+v19
        /// <summary>
        /// 激活账套时，判断是否美团类型
        /// </summary>
        bool IsMeituanType(string cardNo = "");
        /// <summary>
        /// 激活账套时，更新美团账套是否已设置开启零售状态
        /// </summary>
        bool UpdateUnOpenBCRetail(string dsName);
        #endregion

        /// <summary>
        /// 数据激活，调用云端会同步APP企业
        /// </summary>

        string CheckAndSyncCloudEnterprise(string dsName, BusinessInfo busiInfo, string operation);


        /// <summary>
        /// 数据升级，调用云端会同步APP企业
        /// </summary>
        string CheckAndSyncCloudEnterprise(string dsName, BusinessInfo busiInfo, string operation, string oldOrgId);

        /// <summary>
        /// 数据停用，调用云端会同步APP企业
        /// </summary>
        bool RemoveCloudEnterprise(string dsName);
        /// <summary>
        /// Looks up by a cloud organisation id and returns an untyped object.
        /// </summary>
        Object GetCompanyNameAndCompanyTax(string cloudorganizationid);
        /// <summary>
        /// Writes a company name and tax value for one cloud organisation id and returns an untyped
        /// object.
        /// </summary>
        Object UpdateCompanyNameAndCompanyTax(string companyname, string companytax, string cloudorganizationid);

        /// <summary>
        /// 数据激活，需要UniqId申请证书
        /// </summary>
        void UpdateEnterpriseUniqId(string DsName, string cardNo);

        #region 活动中心闭环 闭环临时方案
        /// <summary>
        /// 激活时写入日志，获取日志id
        /// </summary>
        /// <param name="CardNo"></param>
        /// <param name="OrgId"></param>
        /// <param name="version"></param>
        /// <param name="versionNo"></param>
        /// <returns></returns>
        string RegisterMSPLog(string CardNo,string OrgId, string version, string versionNo);
        /// <summary>
        ///  修机器吗，path,状态
        /// </summary>
        /// <param name="CardNo"></param>
        /// <param name="OrgId"></param>
        /// <param name="version"></param>
        /// <param name="versionNo"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        bool UpdateMSPLog(string CardNo, string OrgId, string version, string versionNo, string status="running");
        /// <summary>
        ///  修改path
        /// </summary>
        /// <returns></returns>
        bool UpdatePathMSPLog();
        /// <summary>
        /// 修改状态
        /// </summary>
        /// <returns></returns>
        bool ChangeStatusMSPLog(string status);


        /// <summary>
        /// 获取cardno
        /// </summary>
        /// <returns></returns>
        string GetCardNo();
        #endregion

        /// <summary>
        /// 集团账套或拆分账套
        /// </summary>
        /// <returns></returns>
        bool IsMultiOrgan();

        /// <summary>
        /// 集团账套或拆分账套 ByDsName
        /// </summary>
        /// <returns></returns>
        bool IsMultiOrganByDsName(string dsName);
    }
}
