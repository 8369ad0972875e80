using System.Collections;

namespace Ufida.T.EAP.Aop.Util
{
    /// <summary>
    /// Where a disk store keeps its values by key.
    /// </summary>
    public class Template
    {
        private readonly Hashtable values = Hashtable.Synchronized(new Hashtable());

        public object load(object key)
        {
            return key == null ? null : values[key];
        }

        public void store(object key, object value)
        {
            values[key] = value;
        }

        public void remove(object key)
        {
            if (key != null)
            {
                values.Remove(key);
            }
        }
    }
}
