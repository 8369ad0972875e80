using System.Collections.Generic;
using Ufida.T.EAP.Data;
using Ufida.T.SM.MessageCenter.DTO;

namespace Ufida.T.SM.MessageCenter.Interface
{
    /// <summary>
    /// 消息接收人接口
    /// </summary>
    public interface IMessageReceivers
    {
        /// <summary>
        /// 获取分页数据
        /// </summary>
        /// <param name="totalCount">总记录数</param>
        /// <param name="totalPage">总页数</param>
        /// <param name="whereOql">查询条件</param>
        /// <param name="currentPage">当前页码</param>
        /// <param name="pageSize">页大小</param>
        /// <returns>分页数据</returns>
        UFTable FindPage(out int totalCount, out int totalPage, string whereOql, int currentPage, int pageSize);

        /// <summary>
        /// 查询--根据sql（List）
        /// </summary>
        /// <param name="whereOql">where条件子句oql</param>
        /// <returns>IList</returns>
        IList<MessageReceiversDTO> FindList(string whereOql);

        /// <summary>
        /// 查询--根据sql（UFTable）
        /// </summary>
        /// <param name="whereOql">where条件子句oql</param>
        /// <returns>UFTable</returns>
        UFTable FindTable(string whereOql);

        /// <summary>
        /// 删除对象
        /// </summary>
        /// <param name="id">接收人Id</param>
        void Delete(string id);

        /// <summary>
        /// 创建对象
        /// </summary>
        /// <param name="dto">接收人DTO</param>
        void Create(MessageReceiversDTO dto);

        /// <summary>
        /// Updates one receiver from its DTO. The string overload instead runs raw SQL and returns
        /// a bool.
        /// </summary>
        void Update(MessageReceiversDTO dto);

        /// <summary>
        /// Deletes by DTO; the string overload deletes by receiver id.
        /// </summary>
        void Delete(MessageReceiversDTO dto);

        /// <summary>
        /// Batch create; each DTO is handled as in Create.
        /// </summary>
        void Creates(IList<MessageReceiversDTO> dtos);

        /// <summary>
        /// Batch delete of the listed DTOs.
        /// </summary>
        void Deletes(IList<MessageReceiversDTO> dtos);

        /// <summary>
        /// 根据消息规则id删除对应的接收者
        /// </summary>
        /// <param name="messageRuleID">规则ID</param>
        void DeleteByMessageRule(string messageRuleID);

        /// <summary>
        /// 根据消息规则 id 和消息类型删除对应过数据
        /// </summary>
        /// <param name="messageRuleID">规则ID</param>
        /// <param name="messageType">消息类型</param>
        void DeleteByMessageRule(string messageRuleID, string messageType);

        /// <summary>
        /// 根据职员编码删除相关的接收者
        /// </summary>
        /// <param name="personCode">职员编码</param>
        void DeleteByPersonCode(string personCode);

        /// <summary>
        /// 根据用户名称删除对应的接收者
        /// </summary>
        /// <param name="userAccount">用户账号</param>
        void DeleteByUserAccount(string userAccount);

        /// <summary>
        /// 更新接收者
        /// </summary>
        /// <param name="sql">更新语句</param>
        /// <returns>bool</returns>
        bool Update(string sql);

        /// <summary>
        /// 根据用户Id删除消息接收者
        /// </summary>
        /// <param name="userId">用户云Id</param>
        void DeleteMessageReceiver(string userId);
    }
}
