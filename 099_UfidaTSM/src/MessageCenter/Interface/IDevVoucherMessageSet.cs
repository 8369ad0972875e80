using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using Ufida.T.SM.DTO.MessageCenter;

namespace Ufida.T.SM.MessageCenter.Interface
{
    /// <summary>
    /// 开发者消息推送接口
    /// </summary>
    public interface IDevVoucherMessageSet
    {
        /// <summary>
        /// 保存数据列表
        /// </summary>
        /// <param name="devMsgSetVM">数据集</param>
        void Save(DevVoucherMessageSetVM devMsgSetVM);

        /// <summary>
        /// 批量保存数据列表
        /// </summary>
        /// <param name="list">数据集</param>
        void Save(List<DevVoucherMessageSetVM> list);

        /// <summary>
        /// 根据名称获取开发映射关系
        /// </summary>
        /// <param name="name">名称</param>
        /// <returns></returns>
        DevInterfaceMap GetDevInterfaceMap(string name);

        /// <summary>
        /// 删除数据集
        /// </summary>
        /// <param name="id">数据集id</param>
        void Delete(string id);

        /// <summary>
        /// 获取所有数据集
        /// </summary>
        /// <returns></returns>
        List<DevVoucherMessageSetVM> GetAll();

        /// <summary>
        /// 获取账套制单，审核，弃审的数据集
        /// </summary>
        /// <param name="dsName">数据源名称</param>
        /// <param name="menuCode">菜单编码</param>
        /// <returns></returns>
        DevVoucherMessageSet GetDevVoucherMsgSet(string dsName, string menuCode);

        /// <summary>
        /// 查询是否需消息推送
        /// </summary>
        /// <param name="dsName">数据源名称</param>
        /// <param name="menuCode">菜单编码</param>
        /// <returns></returns>
        bool isNeedPushVoucherMsg(string dsName, string menuCode);

        /// <summary>
        /// 验证消息url是否可用
        /// </summary>
        /// <param name="url">消息url</param>
        /// <param name="token">验签密钥</param>
        /// <returns></returns>
        bool VerifyUrl(string url, string token);

        /// <summary>
        /// 获取所有账号
        /// </summary>
        /// <returns></returns>
        List<object> GetAccount();

        /// <summary>
        /// 往开放平台推送单据消息
        /// </summary>
        /// <param name="url">推送 URL</param>
        /// <param name="token">token</param>
        /// <param name="jsonParams"> {“单据ID”:”46B90A67-93D8-48EE-8968-5881A9190B51”,”单据编码”:“0001”,”单据类型”:”220”,”时间戳”:”2016-05-25 10:11:32”}</param>
        /// <returns></returns>
        JObject SendVoucherMsgToDev(string url, string token, string jsonParams);

        /// <summary>
        /// 获取数据库模块
        /// </summary>
        /// <param name="dsName">数据源名称</param>
        /// <returns></returns>
        List<object> GetMoudule(string dsName);

        /// <summary>
        /// 获取模块下的所有单据
        /// </summary>
        /// <param name="dsName">数据源名称</param>
        /// <param name="moduleCode">模块编码</param>
        /// <returns></returns>
        List<object> GetVoucher(string dsName, string moduleCode);

        /// <summary>
        /// 获取单据编码及数据集
        /// </summary>
        /// <param name="dsName">数据源名称</param>
        /// <param name="menuCode">菜单编码</param>
        /// <returns></returns>
        DevVoucherMessageSendTimeVM GetSendActionByMenu(string dsName, string menuCode);

        /// <summary>
        /// 判断是否已存在
        /// </summary>
        /// <param name="dvmsvm"></param>
        /// <returns></returns>
        bool IsExist(DevVoucherMessageSetVM dvmsvm);

        /// <summary>
        /// 检验签名
        /// </summary>
        /// <param name="nonce"></param>
        /// <param name="timestamp"></param>
        /// <param name="token"></param>
        /// <param name="signature"></param>
        /// <returns></returns>
        bool CheckSignature(string nonce, string timestamp, string token, string signature);

        /// <summary>
        /// 生成签名
        /// </summary>
        /// <param name="timestamp"></param>
        /// <param name="nonce"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        string GenerateSignature(string timestamp, string nonce, string token = null);

        /// <summary>
        /// 保存消息队列接收URL,token
        /// </summary>
        /// <param name="url">URL</param>
        /// <param name="token">token</param>
        /// <returns></returns>
        bool SaveCallbackInfo(string url, string token);

        /// <summary>
        /// 删除消息队列接收URL,token
        /// </summary>
        /// <param name="id">id</param>
        void ClearCallBackInfo(string id);

        /// <summary>
        /// 获取消息队列接收URL,token
        /// </summary>
        /// <returns></returns>
        DevVoucherMessageCallbackVM GetCallbackInfo();
    }
}
