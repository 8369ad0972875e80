/*
 * Contract for a tree-plus-card page in which every member takes a TreeCardRequestContext. Some
 * members describe the page through a toolbar, panels keyed by name and card models keyed by name.
 * Others supply tree nodes, list data, value tables and a per-model table timestamp. The rest
 * handle save, delete, review and unreview.
 */
using Ufida.T.IR.DTO;
using System.Collections.Generic;

namespace Ufida.T.IR.Interface
{
    public interface ITreeCard
    {
        /*********************
        获取功能定义区域
        *************************/

        toolBar getToolBars(TreeCardRequestContext ctx);
        Dictionary<string, IList<CpmRefTable>> getPanels(TreeCardRequestContext ctx);
        Dictionary<string, CardInfo> getCardModelMaps(TreeCardRequestContext ctx);


        /***********************
         树节点获取区域
         **********************/
        List<treeTable> GetTrees(TreeCardRequestContext ctx);


        /*************************
         * 获取表格数据
         * 
         ******************/
        Dictionary<string, ListTable> getListData(TreeCardRequestContext ctx);

        /// <summary>
        /// Returns a string for one model code; the model code comes before the context, unlike the
        /// other members.
        /// </summary>
        string GetTableTs(string mdlCode, TreeCardRequestContext context);


        void Save(TreeCardRequestContext ctx);
        void Delete(TreeCardRequestContext ctx);

        void Review(TreeCardRequestContext ctx);
        void UnReview(TreeCardRequestContext ctx);


        Dictionary<string, ValueTable> getValueTables(TreeCardRequestContext ctx);

        /// <summary>
        /// Takes a model key, the context and an untyped object, and returns nothing.
        /// </summary>
        void updateRequestValue(string mdlKey, TreeCardRequestContext ctx, object obj);
    }
}
