/*
 * Builds a recursive copy of an object graph. DeepCopy passes the value to copy, which picks a
 * handler by runtime type; each collection handler makes a fresh container and sends every
 * element, or every dictionary value, back through copy. Values that are not collections go to
 * Clone.GetClone. Dictionary keys are reused as they are, not copied.
 */
using System;
using System.Reflection;
using System.Collections;
namespace Ufida.T.EAP.Aop.Util
{
    /// <summary>
    /// provides a way to do a deep copy of a object
    /// </summary>
    public sealed class UFSerilizer
    {
        /// <summary>
        /// provides a way to get a deep copy of a object
        /// </summary>
        /// <param name="obj">the object to be deep copyed</param>
        /// <returns>the deep copy result</returns>
        public static object DeepCopy(object obj)
        {
            // An empty collection comes back as the same instance, not a new one. A null obj is
            // not an ICollection, so it falls through copy to SerializeObject and yields null.
            if (obj is ICollection && ((ICollection)obj).Count <= 0)
                return obj;
            return copy(obj);
        }
        /// <summary>
        /// Copies an object and all of its children filed
        /// </summary>
        private static object copy(object fromObject)
        {
            // The order of these checks matters. Arrays and ArrayLists are also IList, and
            // Hashtable and SortedList are also IDictionary, so the narrower types are tested
            // first to reach their dedicated handlers.
            if (fromObject is Array)
                return SerializeArray((Array)fromObject);
            else if (fromObject is Hashtable)
                return SerializeHashtable((Hashtable)fromObject);
            else if (fromObject is System.Collections.SortedList)
                return SerializeSortList((SortedList)fromObject);
            else if (fromObject is Queue)
                return SerializeQueue((Queue)fromObject);
            else if (fromObject is Stack)
                return SerializeStack((Stack)fromObject);
            else if (fromObject is IList)
                return SerializeList((IList)fromObject);
            else if (fromObject is IDictionary)
                return SerializeDictionary((IDictionary)fromObject);
            else if (fromObject is BitArray)
                return SerializeBitArray((BitArray)fromObject);
            else if (fromObject is ICollection)
                return SerializeCollection((ICollection)fromObject);
            else
                return SerializeObject(fromObject);
        }

        /// <summary>
        /// This is the leaf case for anything that is not a recognised collection.
        /// </summary>
        private static object SerializeObject(object value)
        {
            if (value == null)
                return null;
            else
                return Clone.GetClone(value);
        }

        #region serialize
        private static Array SerializeArray(Array values)
        {
            if (values == null)
                return null;
            // The copy has the same element type and length. Indexing with a single int assumes a
            // one-dimensional array.
            Array retval = Array.CreateInstance(values.GetType().GetElementType(), values.Length);
            for (int i = 0; i < values.Length; i++)
            {
                retval.SetValue(copy(values.GetValue(i)), i);
            }
            return retval;
        }
        private static BitArray SerializeBitArray(BitArray values)
        {
            if (values == null)
                return null;
            // Bits are plain booleans, so the BitArray copy constructor is enough and no element
            // goes through copy.
            BitArray retval = new BitArray(values);
            return retval;
        }
        private static IDictionary SerializeHashtable(IDictionary values)
        {
            if (values == null)
                return null;

            IDictionary retval;
            // The check is on the exact type, so only a plain Hashtable comes back as a Hashtable.
            // A SortedList routed here from SerializeDictionary, or a Hashtable subclass, becomes
            // a SortedList instead.
            if (values.GetType() == typeof(Hashtable))
            {
                Hashtable tempval = new Hashtable();
                foreach (DictionaryEntry obj in values)
                {
                    tempval.Add(obj.Key, copy(obj.Value));
                }
                retval = tempval;
            }
            else
            {
                // SortedList orders entries by key, so the keys must be comparable by its default
                // comparer.
                SortedList tempval = new SortedList();
                foreach (DictionaryEntry obj in values)
                {
                    tempval.Add(obj.Key, copy(obj.Value));
                }
                retval = tempval;
            }

            return retval;
        }
        private static Queue SerializeQueue(Queue values)
        {
            if (values == null)
                return null;

            Queue retval = new Queue();
            // A Queue is enumerated from oldest to newest item, so enqueueing in that order keeps
            // the original order.
            foreach (object item in values)
            {
                retval.Enqueue(copy(item));
            }
            return retval;
        }
        private static SortedList SerializeSortList(SortedList values)
        {
            if (values == null)
                return null;

            SortedList retval = new SortedList();
            foreach (object item in values)
            {
                retval.Add(((DictionaryEntry)item).Key, copy(((DictionaryEntry)item).Value));
            }
            return retval;
        }
        private static Stack SerializeStack(Stack values)
        {
            if (values == null)
                return null;

            Stack retval = new Stack();
            // ToArray lists the stack top first, so pushing from the last item back to the first
            // leaves the original top on top again. For example, a stack with C on top over B and
            // A gives [C,B,A]; pushing A, then B, then C rebuilds it.
            object[] items = values.ToArray();
            for (int i = items.Length - 1; i >= 0; i--)
            {
                retval.Push(copy(items[i]));
            }
            return retval;
        }
        private static ArrayList SerializeArrayList(IList values)
        {
            if (values == null)
                return null;
            ArrayList retval = new ArrayList();
            foreach (object item in values)
            {
                retval.Add(copy(item));
            }
            return retval;
        }
        private static IList SerializeList(IList values)
        {
            if (values == null)
                return null;

            // Subclasses of ArrayList also take this branch and come back as a plain ArrayList.
            if (values is ArrayList)
                return SerializeArrayList((ArrayList)values);

            IList retval;
            Type type = values.GetType();
            // The first public constructor with no parameters builds the new list. If the type has
            // no such constructor, the loop ends and the copy is null.
            ConstructorInfo[] coninfos = type.GetConstructors();
            foreach (ConstructorInfo item in coninfos)
            {
                ParameterInfo[] parameters = item.GetParameters();
                if (parameters.Length == 0)
                {
                    retval = (IList)item.Invoke(null);
                    foreach (object obj in values)
                    {
                        retval.Add(copy(obj));
                    }
                    return retval;
                }
            }
            //cant not find the empty construct
            return null;
        }
        private static IDictionary SerializeDictionary(IDictionary values)
        {
            if (values == null)
                return null;

            // Hashtable and SortedList are sent to the shared handler, which decides between the
            // two by exact type.
            if (values is Hashtable || values is SortedList)
                return SerializeHashtable(values);

            IDictionary retval;
            Type type = values.GetType();
            ConstructorInfo[] coninfos = type.GetConstructors();
            foreach (ConstructorInfo item in coninfos)
            {
                if (item.GetParameters().Length != 0)
                    continue;
                // As with SerializeList, a dictionary type without a public parameterless
                // constructor falls through and yields null.
                retval = (IDictionary)item.Invoke(null);
                foreach (object obj in values)
                {
                    retval.Add(((DictionaryEntry)obj).Key, copy(((DictionaryEntry)obj).Value));
                }
                return retval;
            }
            //cant not find the empty construct
            return null;
        }
        private static object SerializeCollection(ICollection values)
        {
            if (values == null)
                return null;

            // Wrapping the collection in an ArrayList sends it through SerializeArrayList. The
            // result is therefore always an ArrayList of copied elements, whatever the source type
            // was.
            return SerializeList(new ArrayList(values));
        }
        #endregion
    }
}
