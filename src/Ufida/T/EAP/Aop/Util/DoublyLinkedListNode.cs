using System;

namespace Ufida.T.EAP.Aop.Util
{
    /// <summary>
    /// A keyed node of a DoubleLinkedList.
    /// </summary>
    [Serializable]
    public class DoublyLinkedListNode
    {
        public DoublyLinkedListNode(object key, object value)
        {
            Key = key;
            Value = value;
        }

        public object Key { get; private set; }

        public object Value { get; set; }

        public DoublyLinkedListNode Prev { get; set; }

        public DoublyLinkedListNode Next { get; set; }
    }
}
