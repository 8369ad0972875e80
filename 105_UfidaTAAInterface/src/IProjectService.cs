/*
 * Declares the service contract for ProjectDTO records. Beyond the generic entity interfaces, it
 * covers create and update, finding the end node of a tree path, and automatic project generation
 * from inventory or class data. It also covers project lookups by InventoryDTO and name and
 * existence checks.
 */
using System.Collections;
using System.Collections.Generic;
using Ufida.T.AA.DTO;
using Ufida.T.BAP.Base;

namespace Ufida.T.AA.Interface
{
	/// <summary>
    /// IProjectService 的摘要说明
	/// </summary>
    public interface IProjectService : IEntityService<ProjectDTO>, IPrintCount<ProjectDTO>, IEntityFindService<ProjectDTO>
    {
        void Create(ProjectDTO projectDTO);
        void Update(ProjectDTO projectDTO);

        /// <summary>
        /// 获取当前节点的最后节点
        /// 返回值：如果该项目已经是最后节点了，则返回本身
        /// </summary>
        /// <param name="NodeValue">当前节点值</param>
        string GetEndNode(string NodeValue);

        /// <summary>
        /// 自动生成项目
        /// </summary>
        /// <param name="genstyle">如果是物料，是GenType;如果BC是销售管理系统参数，是PrdKindGenType：1为虚拟款式，2为标准款式</param>
        /// <param name="idinventory">物料ID或者销售管理系统参数</param>
        void AutoGenProject(int genstyle, object idinventory, object idinventoryclass, object inventoryclassdepth, object corpbrandID);  
        IList GetProjectByInventoryDTO(InventoryDTO inventory);
        /// <summary>
        /// Batch form of the call above: it takes a list of InventoryDTO and returns a dictionary
        /// keyed by object, so lookups must use keys of the same runtime type and value.
        /// </summary>
        Dictionary<object, ProjectDTO> GetProjectsByInventorys(IList<InventoryDTO> inventoryList);
        IList FindList(string selectedField, string whereOql);
        /// <summary>
        /// The int status travels with the DTO, matching the status argument on the partner and
        /// person uniqueness checks.
        /// </summary>
        bool IsNameExisted(ProjectDTO projectDTO, int status);
        /// <summary>
        /// Despite the Is prefix, this method and the next return void, so no result comes back
        /// through a return value.
        /// </summary>
        void IsExistedAutoGenneratedArticle(int articleType, object articleID);
        void IsCorpBrandEnumExistedAutoGenneratedArticle(object articleID);
    }
}
