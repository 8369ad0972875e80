using System.Collections.Generic;
using Ufida.T.EAP.Data;
using Ufida.T.SM.MessageCenter.DTO;

namespace Ufida.T.SM.MessageCenter.Interface
{
    /// <summary>
    /// 指标预警规则服务
    /// </summary>
    public interface IIndMessageRule
    {
        /// <summary>
        /// 保存实体
        /// </summary>
        /// <param name="dto">IndMessageRuleDTO</param>
        void Create(IndMessageRuleDTO dto);

        /// <summary>
        /// 更新实体
        /// </summary>
        /// <param name="dto">IndMessageRuleDTO</param>
        void Update(IndMessageRuleDTO dto);

        /// <summary>
        /// 保存前先删除实体
        /// </summary>
        /// <param name="dto">IndMessageRuleDTO</param>
        void CreateBeforeDelete(IndMessageRuleDTO dto);

        /// <summary>
        /// 删除实体
        /// </summary>
        /// <param name="dto">IndMessageRuleDTO</param>
        void Delete(IndMessageRuleDTO dto);

        /// <summary>
        /// 查询--根据sql（UFTable）
        /// </summary>
        /// <param name="whereOql">where条件子句oql</param>
        /// <returns>UFTable</returns>
        UFTable FindTable(string whereOql);

        /// <summary>
        /// 查询--根据sql（List）
        /// </summary>
        /// <param name="whereOql">where条件子句oql</param>
        /// <returns>IndMessageRuleDTO</returns>
        IList<IndMessageRuleDTO> FindList(string whereOql);

        /// <summary>
        /// 获取分页数据（UFTable）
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
        /// <param name="id">Id</param>
        /// <returns>IndMessageRuleDTO</returns>
        IndMessageRuleDTO FindById(string id);

        /// <summary>
        /// 查询--根据编码
        /// </summary>
        /// <param name="code">cCode</param>
        /// <returns>IndMessageRuleDTO</returns>
        IndMessageRuleDTO FindByCode(string code);

        /// <summary>
        /// 根据编码查询是否已存在
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        bool IsExist(string code);
    }
}
