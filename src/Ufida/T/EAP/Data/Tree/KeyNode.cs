using System;

namespace Ufida.T.EAP.Data.Tree
{
    /// <summary>
    /// A node of a cache keyed by its key's hash code.
    /// </summary>
    [Serializable]
    public class KeyNode : Node
    {
        public KeyNode(object key)
        {
            Key = key;
        }

        public object Key { get; private set; }

        public override int GetHashCode()
        {
            return Key.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            KeyNode other = obj as KeyNode;
            return other != null && Equals(Key, other.Key);
        }
    }
}
