using System.Collections.Generic;
using Ufida.T.EAP.Data;
using Ufida.T.SM.MessageCenter.DTO;

namespace Ufida.T.SM.MessageCenter.Interface
{
    /// <summary>
    /// 发送消息接口
    /// </summary>
    public interface IReportManualSend
    {
        /// <summary>
        /// 保存实体
        /// </summary>
        /// <param name="dto">ReportManualSendRuleDTO</param>
        void Create(ReportManualSendRuleDTO dto);

        /// <summary>
        /// 更新实体
        /// </summary>
        /// <param name="dto">ReportManualSendRuleDTO</param>
        void Update(ReportManualSendRuleDTO dto);

        /// <summary>
        /// 删除实体
        /// </summary>
        /// <param name="dto">ReportManualSendRuleDTO</param>
        void Delete(ReportManualSendRuleDTO dto);

        /// <summary>
        /// 保存提交前先删除保存数据--当页面“保存提交”时，先删除掉后再进行保存数据；也即目前仅存一次发送时间数据
        /// </summary>
        /// <param name="dto">ReportManualSendRuleDTO</param>
        void CreateBeforeDelete(ReportManualSendRuleDTO dto);

        /// <summary>
        /// 删除实体
        /// </summary>
        /// <param name="id">ReportManualSendRuleDTO</param>
        void Delete(string id);

        /// <summary>
        /// 查询--根据sql（UFTable）
        /// </summary>
        /// <param name="whereOql">where条件子句oql</param>
        /// <returns>UFTable</returns>
        UFTable FindTable(string whereOql);

        /// <summary>
        /// 查询--根据sql（UFTable）
        /// </summary>
        /// <param name="whereOql">where条件子句oql</param>
        /// <returns>UFTable</returns>
        UFTable FindTable(string selectFields, string whereOql);

        /// <summary>
        /// 查询--根据sql（List）
        /// </summary>
        /// <param name="whereOql">where条件子句oql</param>
        /// <returns>IList</returns>
        IList<ReportManualSendRuleDTO> FindList(string whereOql);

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
        /// 查询--根据主键
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>ReportManualSendRuleDTO</returns>
        ReportManualSendRuleDTO FindById(string id);

        /// <summary>
        /// 查询--根据sql（UFTable）
        /// </summary>
        /// <param name="selectFields">查询字段</param>
        /// <param name="whereOql">where条件</param>
        /// <param name="paramDic">参数Dictionary集合</param>
        /// <returns>UFTable</returns>
        UFTable FindTable(string selectFields, string whereOql, Dictionary<string, object> paramDic);
    }
}
