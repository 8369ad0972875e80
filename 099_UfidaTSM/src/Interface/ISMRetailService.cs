using Lanmeria.TP.EAP.Cloud.DTO;
using Ufida.T.EAP.Privilege.DTO;
using Ufida.T.SM.DTO;
using Ufida.T.SM.DTO.SecCheck;
using Ufida.T.SM.DTO.SMRetail;
using System.Collections.Generic;

namespace Ufida.T.SM.Interface
{
    /// <summary>
    /// Cloud retail service contract. Most members are scoped either by the dsName passed in or by
    /// the current account, so an overload without dsName reads from whichever account is current.
    /// </summary>
    public interface ISMRetailService
    {
        /// <summary>
        /// Sends a named request with its parameter dictionary against the data source dsName and
        /// returns the reply as a raw string; callers parse it themselves.
        /// </summary>
        string CCRequest(string interfaceName, Dictionary<string, object> parameters, string dsName);
        /// <summary>
        /// Returns the base node address as a plain string; no URI validation is implied by the
        /// signature.
        /// </summary>
        string GetBaseNodeUri();
        /// <summary>
        /// Returns the addresses as a name-to-address dictionary, so callers look entries up by key
        /// rather than by position.
        /// </summary>
        Dictionary<string, string> GetCCUri();

        /// <summary>
        /// 是否启用小店自定义核算项
        /// </summary>
        /// <returns></returns>
        bool FreeItemSetUsed();
        /// <summary>
        /// 是否开启了云零售
        /// </summary>
        /// <returns></returns>
        bool IsOpenBCRetail();

        /// <summary>
        /// 查询账套是否开启|启用了云零售
        /// </summary>
        /// <param name="dsName"></param>
        /// <returns></returns>
        bool IsOpenBCRetailByDsName(string dsName);

        /// <summary>
        /// 是否开启了智慧商城
        /// </summary>
        /// <returns></returns>
        bool IsOpenSmartMall();

        /// <summary>
        /// 是否初始化了云零售
        /// </summary>
        /// <param name="dsName"></param>
        /// <returns></returns>
        bool IsInitBCRetail(string dsName);

        /// <summary>
        /// 获取小店菜单
        /// </summary>
        /// <returns></returns>
        IList<CCMenu> GetRetailMenu();

        /// <summary>
        /// The domain name is resolved per data source; ClearDomainNameCache exists, so results may
        /// be cached between calls.
        /// </summary>
        string GetBuyDomainName(string dsName);

        /// <summary>
        /// The organisation id is returned as a string per data source, matching the string org ids
        /// used elsewhere in this contract.
        /// </summary>
        string GetBuyOrgId(string dsName);

        /// <summary>
        /// Takes no account argument, so the app code does not vary with the dsName used by other
        /// members.
        /// </summary>
        string GetAppCode();

        /// <summary>
        /// 检查全应用分支的系统初始用户是否有足够权限去做总分店的连接和测试
        /// </summary>
        /// <returns></returns>
        bool CheckInitUser();

        /// <summary>
        /// 获取扩展功能权限功能分组编码
        /// </summary>
        /// <returns></returns>
        List<string> GetExFunctionAuthCode();

        /// <summary>
        /// 云零售菜单和H5菜单关系
        /// </summary>
        /// <returns></returns>
        Dictionary<string, string> CCMenuRelation(string type);

        /// <summary>
        /// 同步所有云零售员工的授权数据
        /// </summary>
        /// <returns></returns>
        IList<CCUserAuthInfo> GetRetailUserAuthInfo();

        /// <summary>
        /// 把云零售数据同步到WebApp
        /// </summary>
        /// <param name="dsName"></param>
        /// <returns></returns>
        bool SyncCCDataToWebapp(string dsName);

        /// <summary>
        /// The list is passed by ref, so the implementation may replace the caller's list, not just
        /// fill it. Read the user types only after the call returns.
        /// </summary>
        bool IsSuperManager(ref List<string> userType);

        /// <summary>
        /// Call this after anything that changes the domain mapping, so the next GetBuyDomainName
        /// does not return a stale value.
        /// </summary>
        void ClearDomainNameCache();

        /// <summary>
        /// 多分店营销类型为【独立营销】
        /// </summary>
        /// <returns>true:独立营销 false:统一营销</returns>
        /// T+17.0.0.0新增功能  ZOMDEV-1399 【零售H5】多分店独立营销
        bool IsMultiMarketing(string dsName);

        /// <summary>
        /// 是否开启服务平台提供的云零售T+
        /// </summary>
        /// <param name="dsName"></param>
        /// <returns></returns>
        bool IsOpenCCApp(string dsName);
        /// <summary>
        /// 是否开启且已经启用服务平台提供的云零售T+
        /// </summary>
        /// <param name="dsName"></param>
        /// <returns></returns>
        bool IsStartCCApp(string dsName);


        /// <summary>
        /// 同步基础--功能授权和字段授权项初始化
        /// </summary>
        void SyncFuncAndFieldAuthDataInit();

        /// <summary>
        /// 用户如果已经账套配置关联后需要向云pos的基础数据推送中添加或者修改【功能授权项】
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="menuCodes"></param>
        /// <param name="type"></param>
        void AddOrUpdateSyncUserFuncAuthData(int userId, List<string> menuCodes, int type);
   
        /// <summary>
        ///查询功能授权和字段授权项
        /// </summary>
        /// <param name="authIds">ciitcode和archiveid组合的授权项</param>
        /// <returns></returns>
        List<FuncAndFieldAuthDTO> GetFuncAndFieldAuthDatas(List<string> authIds);

        /// <summary>
        ///查询功能授权项
        /// </summary>
        /// <param name="authIds">功能授权项ciitcode</param>
        /// <returns></returns>
        List<SyncFunctionAuthDTO> GetFunctionAuthDatas(List<string> authIds);

        /// <summary>
        ///查询字段授权项
        /// </summary>
        /// <param name="authIds">字段授权项archiveid</param>
        /// <returns></returns>
        List<SyncFieldAuthDTO> GetFieldAuthDatas(List<string> authIds);




        /// <summary>
        /// 同步基础--员工初始化
        /// </summary>
        void SyncUserAuthDataInit();
    
        /// <summary>
        /// 用户如果已经账套配置关联后需要向云pos的基础数据推送中添加或者修改【数据授权】
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="archiveIds"></param>
        void AddOrUpdateSyncUserAuthData(int userId, List<int> archiveIds);

        /// <summary>
        /// 用户如果已经账套配置关联后需要向云pos的基础数据推送中添加或者修改【数据授权】
        /// </summary>
        /// <param name="userId"></param>
        void AddOrUpdateSyncUserAuthDataByUserId(int userId);

        /// <summary>
        ///查询数据授权
        /// </summary>
        /// <param name="userAuthIds">userId和archiveid组合的授权项</param>
        /// <returns></returns>
        List<UserAuthDTO> GetUserAuthDatas(List<string> userAuthIds);


        /// <summary>
        /// 把和云零售关联的当前账套的本组织的员工全部启用不管是否开启云POS
        /// </summary>
        /// <param name="groupId"></param>
        void UpdateGroupRetail(string groupId);

        /// <summary>
        /// 删除基础数据中的数据授权
        /// </summary>
        /// <param name="userIds"></param>
        void DeleteSyncUserAuthDataByUserIds(List<string> userIds);


        /// <summary>
        /// 同客道合一
        /// </summary>
        /// <param name="dsName"></param>
        /// <returns></returns>
        bool IsOpenXCBX(string dsName);

        /// <summary>
        /// Returns the base address that menu links are built on, as a string.
        /// </summary>
        string GetCCMenuBaseUrl();

        /// <summary>
        /// Takes no arguments and returns nothing, so it works on the current account and reports
        /// failure only by exception.
        /// </summary>
        void UpdateTaxNo();

        /// <summary>
        /// 是否能解除租户管理员绑定
        /// </summary>
        /// <param name="cloudUserId"></param>
        /// <returns></returns>
        bool IsCanCancelWeb(string cloudUserId);

        /// <summary>
        /// 获取当前用户
        /// </summary>
        OpenAppUser GetOpenUser();

        /// <summary>
        /// 获取当前租户账户下的无发票代开发交费租户里的账号
        /// </summary>
        List<OpenAppUser> GetChangeUsers();

        /// <summary>
        /// 根据指定具体的租户下的账号切换
        /// </summary>
        bool ChangeOpenUser(string userName);

        /// <summary>
        /// 查询账套是否开启了进销分离
        /// </summary>
        /// <param name="dsName"></param>
        /// <returns></returns>
        bool IsOpenTransportDistribution(string dsName);
        /// <summary>
        /// 查询账套是否开启且已经启用了进销分离
        /// </summary>
        /// <param name="dsName"></param>
        /// <returns></returns>
        bool IsStartTransportDistribution(string dsName);

        /// <summary>
        /// Returns whole UserDTO objects, not bare ids, despite the member name.
        /// </summary>
        List<UserDTO> GetTransportSyncDataUserIds();

        /// <summary>
        /// 查询账套是否开启了发票代开
        /// </summary>
        /// <param name="dsName"></param>
        /// <returns></returns>
        bool IsOpenPublicInvoice(string dsName);
        /// <summary>
        /// Returns the opened apps for one data source as a single string, not a parsed list.
        /// </summary>
        string GetOpenApps(string dsName);
        /// <summary>
        /// 获取全应用分支多经营营销组织的云pos账号和财务组织id关系
        /// key为云pos账号，value为财务组织id
        /// </summary>
        /// <returns></returns>
        Dictionary<string, string> GetUserMarketingOrgans();

        /// <summary>
        /// 修改打印机所属组织
        /// </summary>
        /// <param name="srcOrgId">原组织id</param>
        /// <param name="newOrgId">修改后组织id</param>
        /// <param name="dsName">账套名称</param>
        void ChangePrinterOrgid(string srcOrgId, string newOrgId, string dsName);
        /// <summary>
        /// 打印机信息同步
        /// </summary>
        void SyncPrinter();

        /// <summary>
        /// 按账套批量推送打印机信息
        /// </summary>
        /// <param name="accountIds">选中云账套id</param>
        /// <param name="orgId">财务组织id</param>
        void BatchSyncPrinterById(List<string> accountIds, string orgId);
        /// <summary>
        /// 按组织批量推送打印机信息
        /// </summary>
        /// <param name="orgId">财务组织id</param>
        void BatchSyncPrinter(string orgId);
    }
}
