using System.Collections.Generic;
using Ufida.T.EAP.Data;
using Ufida.T.SM.MessageCenter.DTO;

namespace Ufida.T.SM.MessageCenter.Interface
{
    /// <summary>
    /// 消息模板接口
    /// </summary>
    public interface IMessageTemplate
    {
        /// <summary>
        /// 保存实体
        /// </summary>
        /// <param name="dto">MessageTemplateDTO</param>
        void Create(MessageTemplateDTO dto);

        /// <summary>
        /// 删除实体
        /// </summary>
        /// <param name="dto">MessageTemplateDTO</param>
        void Delete(MessageTemplateDTO dto);

        /// <summary>
        /// 更新实体
        /// </summary>
        /// <param name="dto">MessageTemplateDTO</param>
        void Update(MessageTemplateDTO dto);

        /// <summary>
        /// 查询--根据sql（UFTable）
        /// </summary>
        /// <param name="whereOql">where条件子句oql</param>
        /// <returns>UFTable</returns>
        UFTable FindTable(string whereOql);

        /// <summary>
        /// 查询--根据sql（UFTable）
        /// </summary>
        /// <param name="selectFields">查询字段</param>
        /// <param name="whereOql">where条件子句oql</param>
        /// <returns>UFTable</returns>
        UFTable FindTable(string selectFields, string whereOql);

        /// <summary>
        /// 查询--根据sql（List）
        /// </summary>
        /// <param name="whereOql">where条件子句oql</param>
        /// <returns>IList</returns>
        IList<MessageTemplateDTO> FindList(string whereOql);

        /// <summary>
        /// 获取分页数据（List）
        /// </summary>
        /// <param name="totalCount">总记录数</param>
        /// <param name="totalPage">总页数</param>
        /// <param name="whereOql">查询条件</param>
        /// <param name="currentPage">当前页码</param>
        /// <param name="pageSize">页大小</param>
        /// <returns>分页数据</returns>
        UFTable FindPage(out int totalCount, out int totalPage, string whereOql, int currentPage, int pageSize);

        /// <summary>
        /// 获取分页数据（UFTable）
        /// </summary>
        /// <param name="totalCount">总记录数</param>
        /// <param name="totalPage">总页数</param>
        /// <param name="selectFields">指定查询的字段,格式"[cLogRdCode],[cLogTranTime]"</param>
        /// <param name="whereOql">查询条件</param>
        /// <param name="currentPage">当前页码</param>
        /// <param name="pageSize">页大小</param>
        /// <returns>分页数据</returns>
        UFTable FindFieldPage(out int totalCount, out int totalPage, string selectFields, string whereOql, int currentPage, int pageSize);

        /// <summary>
        /// 查询--根据主键
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>MessageTemplateDTO</returns>
        MessageTemplateDTO FindById(string id);
    }
}
