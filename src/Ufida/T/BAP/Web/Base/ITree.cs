using System.Collections.Generic;
using Ufida.T.BAP.Web.Base.AjaxAction;

namespace Ufida.T.BAP.Web.Base
{
    /// <summary>
    /// A list controller that shows a class tree beside its list: the tree's nodes, the list of a
    /// clicked node and the deletion of a node.
    /// </summary>
    public interface ITree
    {
        /// <summary>
        /// The text of the root node.
        /// </summary>
        string RootName { get; }

        bool Visible { get; }

        /// <summary>
        /// The function (menu) code whose rights the tree's add, edit and delete need.
        /// </summary>
        string FunctionCode { get; }

        /// <summary>
        /// The children of the node of the value ("root" for the root) at the level.
        /// </summary>
        IList<TreeNodeInfo> GetData(object value, int level);

        void Delete(object value, int level);

        /// <summary>
        /// The list page of a clicked node (nodeId, PageIndex, PageSize, searchStyle).
        /// </summary>
        ResponseData AjaxClickEvent(Dictionary<string, object> data);
    }
}
