using Ufida.T.EAP.Domains;
using Ufida.T.SM.DTO;
using System.Collections.Generic;
using System.Collections.Concurrent;
using Ufida.T.SM.MessageTransfer.Interface;
using Ufida.T.AA.DTO;

namespace Ufida.T.SM.Interface
{
    public interface ISMRetailAccountService
    {
        /// <summary>
        /// 调用零售开户的接口
        /// </summary>
        /// <param name="paras">账套信息</param>
        CCRequestResult CreateCCAccountPost(Dictionary<string, string> paras);

        /// <summary>
        /// 开启零售功能模块时，建立零售基本数据
        /// </summary>
        bool CreateCCAccount();

        /// <summary>
        /// 创建分期分销账套
        /// 新增总部账套需要单独创建自身的，主帐套可能会切换
        /// </summary>
        void CreateCCMarketingAccount(Dictionary<string, string> organInfo);

        /// <summary>
        /// 管理员新增零售用户，请求User系统创建用户
        /// </summary>
        /// <param name="userName">人员编码</param>
        /// <param name="password">密码 合伙人不需要，直接传123</param>
        /// <returns> 成功 或者 失败 </returns>
        bool CreateCCAccountForUser(string userName, string password);

        /// <summary>
        /// 开启零售功能模块时，建立零售基本数据
        /// </summary>
        string CCRequestByAdmin(string interfaceName, string parameters);

        /// <summary>
        /// 零售功能请求，只有开启了零售才可以使用
        /// </summary>
        string CCRequest(string interfaceName, string parameters);

        /// <summary>
        /// Same as CCRequest, but uses the given action context instead of the ambient one. This
        /// suits background work that has no request context.
        /// </summary>
        string CCRequest(string interfaceName, string parameters, ActionContext actionContext);

        /// <summary>
        /// Sends the request on behalf of the headquarters account set rather than the current
        /// branch.
        /// </summary>
        string CCRequestForHeaderQuaters(string interfaceName, string parameters);

        /// <summary>
        /// 零售功能请求(post)
        /// </summary>
        string CCPostRequest(string interfaceName, string parameters);

        /// <summary>
        /// 零售功能请求(get)
        /// WithAdmin(带管理员权限的访问)
        /// </summary>
        string CCGetRequest(string url, string dsName);

        /// <summary>
        /// 零售功能请求(get)
        /// </summary>
        string CCGetRequestForHeaderQuaters(string url, string dsName);

        /// <summary>
        /// 零售功能请求，只有开启了零售才可以使用
        /// </summary>
        string CCRequestByDsName(string interfaceName, string parameters, string dsName);

        /// <summary>
        /// 修改了企业名称而且零售已启用需要同步零售系统
        /// </summary>
        /// <param name="orgId"></param>
        void UpdateCCAccount(string orgId);
        /// <summary>
        /// 零售启用，切换，需调用API接口绑定T+与零售企业弄的关系。
        /// </summary>
        /// <param name="orgId"></param>
        /// <param name="accountName"></param>
        void UpdateCCAccount(string orgId, string accountName);
        /// <summary>
        /// 分期-总部切换时，需创建新子企业。
        /// </summary>
        void UpdateCCSubOrganAccount(MarketingOrganDTO marketingOrgan);
        /// <summary>
        /// 发布消息(根据topic定向发布)
        /// </summary>
        /// <param name="topicName">topic名称</param>
        /// <param name="content">发送内容</param>
        /// <param name="messageTag">标签</param>
        bool Publish(string topicName, DomainEvent content, string messageTag);

        /// <summary>
        /// Publishes from scheduled jobs that have no ambient context, so dsName must name the
        /// account set. isHeader routes the message to the headquarters account set.
        /// </summary>
        bool PublishForSchedule(string topicName, DomainEvent content, string messageTag, string dsName, bool isHeader = false);

        /// <summary>
        /// Like PublishForSchedule, but dsName may be left empty so that context supplies it.
        /// </summary>
        bool PublishNew(string topicName, DomainEvent content, string messageTag, string dsName = "", bool isHeader = false);

        /// <summary>
        /// 零售账套数据备份
        /// </summary>
        /// <param name="dsName">T+账套名</param>
        Dictionary<string, object> CCAccountDataBackUp(string dsName);

        /// <summary>
        /// 零售账套数据备份恢复
        /// </summary>
        /// <param name="dsName">当前账套ds_name</param>
        bool CCAccountRestore(string dsName, string backupId);

        /// <summary>
        /// 零售账套上传恢复
        /// </summary>
        /// <param name="rdataCompressPath">文件位置</param>
        /// <param name="backupId">备份ID</param>
        /// <param name="dsName">账套数据库名</param>
        /// <param name="accountName">账套名</param>
        /// <param name="taxCate">税类别</param>
        Dictionary<string, string> CCAccountUploadRestore(string rdataCompressPath, string backupId, string dsName, string accountName, string taxCate);

		/// <summary>
        /// 零售账套恢复 -- (云存储)
        /// </summary>
        /// <param name="rdataPath">文件名</param>
        /// <param name="backupId">备份id</param>
        /// <param name="dsName">账套damaba</param>
        /// <param name="accountName">账套名</param>
        /// <param name="taxCate">税类别</param>
        Dictionary<string, string> CCAccountCloudUploadRestore(string rdataPath, string backupId, string dsName, string accountName, string taxCate);

        /// <summary>
        /// 云备份时处理零售数据备份文件
        /// </summary>
        /// <param name="ccBackup">零售账套数据备份 CCAccountDataBackUp返回值</param>
        /// <param name="fileDirectory">云端预使用备份目录</param>
        /// <param name="zipFileName">文件夹名为{企业名}+{craetetime}{formatString}</param>
        string DownloadRetailData(Dictionary<string, object> ccBackup, string fileDirectory, string zipFileName);

        /// <summary>
        /// 零售账套数据清除
        /// </summary>
        /// <param name="dsName">T+账套名</param>
        bool CCAccountClear(string dsName, List<EnumItem> enumList);

        /// <summary>
        /// Deletes the retail account linked to an account set ID. The result reports success.
        /// </summary>
        bool DeleteCCAccount(string accId);

        /// <summary>
        /// 零售账套是否开启了零售
        /// </summary>
        bool IsOpenBCRetail();

        /// <summary>
        /// 根据T+账套获取零售购买企业id
        /// </summary>
        /// <param name="dsName">T+账套名</param>
        string GetBuyOrgId(string dsName);
    }
}
