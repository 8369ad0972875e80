using System;

namespace Ufida.T.BAP.Web.Base
{
    /// <summary>
    /// A node of the class tree beside a list: its text, the value a click sends and whether it has
    /// children.
    /// </summary>
    [Serializable]
    public class TreeNodeInfo
    {
        public string Text { get; set; }

        public string Value { get; set; }

        public bool IsLeaf { get; set; }

        /// <summary>
        /// The node's level in the tree.
        /// </summary>
        public string Level { get; set; }

        /// <summary>
        /// The node's icon.
        /// </summary>
        public string ImageUrl { get; set; }

        /// <summary>
        /// Further values of the node the client script reads (e.g. IsEndNode, ValueID).
        /// </summary>
        public System.Collections.Generic.Dictionary<string, object> Attributes { get; } = new System.Collections.Generic.Dictionary<string, object>();
    }
}
