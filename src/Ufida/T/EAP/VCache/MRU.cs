using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Ufida.T.EAP.Data.Tree;

namespace Ufida.T.EAP.VCache
{
    /// <summary>
    /// The most-recently-used store of an LRUCache: nodes by their key's hash code, the least
    /// recently inserted dropped when the size is reached (0: no limit).
    /// </summary>
    [Serializable]
    public class MRU
    {
        private readonly string name;
        private readonly int size;
        private readonly Dictionary<int, KeyNode> nodes = new Dictionary<int, KeyNode>();
        private readonly LinkedList<int> order = new LinkedList<int>();

        public MRU(string name, int size)
        {
            this.name = name;
            this.size = size;
        }

        public int Count
        {
            get { return nodes.Count; }
        }

        public ICollection Keys
        {
            get { return nodes.Values.Select(n => n.Key).ToList(); }
        }

        public ICollection Values
        {
            get { return nodes.Values.Select(n => n.val).ToList(); }
        }

        /// <summary>
        /// The value stored under the key, or null.
        /// </summary>
        public object this[object key]
        {
            get
            {
                KeyNode node;
                return nodes.TryGetValue(key.GetHashCode(), out node) ? node.val : null;
            }
        }

        public bool find(int code)
        {
            return nodes.ContainsKey(code);
        }

        public void insert(Node node)
        {
            int code = node.GetHashCode();
            deleteNode(code);
            nodes[code] = (KeyNode)node;
            order.AddFirst(code);
            if (size > 0 && nodes.Count > size)
            {
                deleteNode(order.Last.Value);
            }
        }

        public void deleteNode(int code)
        {
            if (nodes.Remove(code))
            {
                order.Remove(code);
            }
        }

        public void removeNode(KeyNode node)
        {
            deleteNode(node.GetHashCode());
        }

        public void removeAll()
        {
            nodes.Clear();
            order.Clear();
        }

        public override string ToString()
        {
            return name + "[" + nodes.Count + "]";
        }
    }
}
