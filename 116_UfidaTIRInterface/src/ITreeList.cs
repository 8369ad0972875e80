/*
 * Counterpart to ITreeCard that uses CpmGoalRequestContext instead. It keeps the toolbar, panels,
 * trees, list data, table timestamp and save, but has no card models, value tables, delete, review
 * or unreview.
 */
using Ufida.T.IR.DTO;
using System.Collections.Generic;

namespace Ufida.T.IR.Interface
{
    public interface ITreeList
    {
          /*********************
        获取功能定义区域
        *************************/

        toolBar getToolBars(CpmGoalRequestContext ctx);
        Dictionary<string, IList<CpmRefTable>> getPanels(CpmGoalRequestContext ctx);
           

        /***********************
         树节点获取区域
         **********************/
        List<treeTable> GetTrees(CpmGoalRequestContext ctx);


        /*************************
         * 获取表格数据
         * 
         ******************/
        Dictionary<string, ListTable> getListData(CpmGoalRequestContext ctx);

        /// <summary>
        /// Same argument order as ITreeCard.GetTableTs: the model code first, then the context.
        /// </summary>
        string GetTableTs(string mdlCode, CpmGoalRequestContext context);


        void Save(CpmGoalRequestContext ctx);
       
    }
}
