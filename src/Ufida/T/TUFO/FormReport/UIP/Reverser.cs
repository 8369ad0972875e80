using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace Ufida.T.TUFO.FormReport.UIP
{
    /// <summary>
    /// 按属性排序的比较器: compares two objects of T by the value of the named property
    /// (of the instance's type), ascending or descending.
    /// </summary>
    public class Reverser<T> : IComparer<T>
    {
        private readonly PropertyInfo property;
        private readonly ReverserInfo.Direction direction;

        public Reverser(T instance, string name, ReverserInfo.Direction direction)
        {
            this.property = (instance == null ? typeof(T) : instance.GetType()).GetProperty(name);
            this.direction = direction;
        }

        public int Compare(T x, T y)
        {
            int result = Comparer.Default.Compare(property.GetValue(x, null), property.GetValue(y, null));
            return direction == ReverserInfo.Direction.Descend ? -result : result;
        }
    }
}
