using Ufida.T.EAP.Domains;

namespace Ufida.T.AA.Interface
{
    /// <summary>
    /// Interface IChangeInIdHelperService.
    /// </summary>
    public interface IChangeInIdHelperService
    {
        #region 基本接口

        #endregion

        #region 自定义接口

        /// <summary>
        /// 增加临时表inid和depth列
        /// </summary>
        /// <param name="TableName"></param>
        /// <param name="InId"></param>
        void CreateReportTable(string TableName, string InId);
        /// <summary>
        /// isBatchGenerate and fromUpgrade are object typed, so the caller's values pass through
        /// uncast.
        /// </summary>
        void CreateReportTable(string TableName, string InId, object isBatchGenerate, object fromUpgrade);
        
        /// <summary>
        /// 删除临时表的inid和depth列
        /// </summary>
        /// <param name="TableName"></param>
        void DeleteReportTable(string TableName, string InId);
        /// <summary>
        /// Moves rows in the table from oldInId to newInId.
        /// </summary>
        void UpdateReportTable(string TableName, string newInId, string oldInId);

        /// <summary>
        /// 设置树形结构中Id列
        /// </summary>
        /// <param name="dto"></param>
        /// <param name="newInId"></param>
        /// <param name="oldInId"></param>
        void ChangeInId(Ufida.T.EAP.Domains.DTO dto, string newInId, string oldInId);
        /// <summary>
        /// Changes the depth of the node and its tree under inId from oldDepth to newDepth.
        /// </summary>
        void ChangeDepth(Ufida.T.EAP.Domains.DTO dto, int newDepth, int oldDepth, string inId);

        /// <summary>
        /// 临时表取原始数据inid
        /// </summary>
        /// <param name="srcTableName"></param>
        /// <param name="dto"></param>
        void SetInIdValue(string srcTableName, Ufida.T.EAP.Domains.DTO dto);
        #endregion
    }
}
