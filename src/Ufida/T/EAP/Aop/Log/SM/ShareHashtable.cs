using System.Collections;

namespace Ufida.T.EAP.Aop.Log.SM
{
    /// <summary>
    /// The shared table behind a shared content, by name.
    /// </summary>
    public class ShareHashtable
    {
        public ShareHashtable(string name)
        {
            Name = name;
            Table = Hashtable.Synchronized(new Hashtable());
        }

        public string Name { get; private set; }

        public Hashtable Table { get; private set; }
    }
}
