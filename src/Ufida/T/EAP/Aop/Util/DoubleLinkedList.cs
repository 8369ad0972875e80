namespace Ufida.T.EAP.Aop.Util
{
    /// <summary>
    /// The use order of an MRU cache: its keyed nodes from First (newest) to Last (oldest).
    /// </summary>
    public class DoubleLinkedList
    {
        private readonly System.Collections.Hashtable nodes = new System.Collections.Hashtable();

        public DoublyLinkedListNode First { get; private set; }

        public DoublyLinkedListNode Last { get; private set; }

        /// <summary>
        /// The node of the key, or null.
        /// </summary>
        public DoublyLinkedListNode this[object key]
        {
            get { return (DoublyLinkedListNode)nodes[key]; }
        }

        public void AddFirst(object key, object value)
        {
            DoublyLinkedListNode node = new DoublyLinkedListNode(key, value);
            nodes[key] = node;
            LinkFirst(node);
        }

        public void MoveFirst(DoublyLinkedListNode node)
        {
            Unlink(node);
            LinkFirst(node);
        }

        public void MoveLast(DoublyLinkedListNode node)
        {
            Unlink(node);
            node.Prev = Last;
            if (Last != null)
            {
                Last.Next = node;
            }
            Last = node;
            if (First == null)
            {
                First = node;
            }
        }

        /// <summary>
        /// Drops the last node.
        /// </summary>
        public void TrimLast()
        {
            DoublyLinkedListNode last = Last;
            if (last != null)
            {
                Unlink(last);
                nodes.Remove(last.Key);
            }
        }

        private void LinkFirst(DoublyLinkedListNode node)
        {
            node.Next = First;
            if (First != null)
            {
                First.Prev = node;
            }
            First = node;
            if (Last == null)
            {
                Last = node;
            }
        }

        private void Unlink(DoublyLinkedListNode node)
        {
            if (node.Prev != null)
            {
                node.Prev.Next = node.Next;
            }
            else if (First == node)
            {
                First = node.Next;
            }
            if (node.Next != null)
            {
                node.Next.Prev = node.Prev;
            }
            else if (Last == node)
            {
                Last = node.Prev;
            }
            node.Prev = null;
            node.Next = null;
        }
    }
}
