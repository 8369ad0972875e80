using System;

namespace Ufida.T.EAP.Aop.Util
{
    /// <summary>
    /// A cached value with the time after which it is out of date.
    /// </summary>
    [Serializable]
    public class CacheItem
    {
        public CacheItem(object value, DateTime expires)
        {
            Value = value;
            Expires = expires;
        }

        public object Value { get; private set; }

        public DateTime Expires { get; private set; }

        public bool IsOutOfDate()
        {
            return DateTime.Now > Expires;
        }
    }
}
