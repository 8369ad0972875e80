using Ufida.T.BAP.Base;
using Ufida.T.DataAccess;
using Ufida.T.GL.DTO.SalesCostTransform;
using Ufida.T.EAP.Data;

namespace Ufida.T.GL.Interface.SalesCostTransform
{
    /// <summary>
    /// 销售成本结转的服务接口
    /// </summary>
    public interface ISalesCostTransformService : IEntityService<SalesCostTransformDTO>, IPrintCount<SalesCostTransformDTO>, IEntityFindService<SalesCostTransformDTO>
    {
        #region 服务方法

        /// <summary>
        /// 返回从数据库中保存的模版内容
        /// </summary>
        /// <returns>模版内容</returns>
        SalesCostTransformDTO LoadTemplate();

        /// <summary>
        /// 保存模版内容到数据库
        /// </summary>
        /// <param name="template">模版内容</param>
        void SaveTemplate(SalesCostTransformDTO template);

        /// <summary>
        /// 生成临时单据
        /// </summary>
        /// <param name="transformSetDTO">生成参数</param>
        /// <returns>成功生成的临时凭证数</returns>
        object GenerateTempDoc(SalesCostTransformDTO transformSetDTO);

        /// <summary>
        /// 计算生成结转明细
        /// </summary>
        /// <param name="transformDTO">生成参数</param>
        void GenerateTransformDetails(SalesCostTransformDTO transformDTO);

        /// <summary>
        /// 加载列表数据
        /// </summary>
        /// <param name="whereOql">查询条件</param>
        /// <param name="currentPage">当前页</param>
        /// <param name="pageSize">每页显示行数</param>
        /// <param name="selectFields">查询字段</param>
        /// <returns>列表数据表</returns>
        UFTable GetGrid1DataTable(string whereOql, int currentPage, int pageSize, string selectFields);

        /// <summary>
        /// 获取所有数据
        /// </summary>
        /// <param name="whereOql">查询条件</param>
        /// <param name="selectFields">查询字段</param>
        /// <returns>列表数据表</returns>
        UFTable GetGridAllDataTable(string whereOql, string selectFields);

        /// <summary>
        /// 查询结果数
        /// </summary>
        /// <param name="whereOql">查询条件</param>
        /// <returns></returns>
        int GetGrid1DataCount(string whereOql);

        /// <summary>
        /// 删除所有结转明细
        /// </summary>
        void DeleteDetails();

        /// <summary>
        /// 取得合计值
        /// </summary>
        /// <returns>DTO</returns>
        SalesCostTransformDetailsDTO GetTotalValue();

        #endregion
    }
}
