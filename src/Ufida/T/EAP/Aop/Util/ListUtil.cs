using System.Collections;

namespace Ufida.T.EAP.Aop.Util
{
    /// <summary>
    /// List helpers.
    /// </summary>
    public sealed class ListUtil
    {
        private ListUtil()
        {
        }

        /// <summary>
        /// A thread-safe wrapper of the list.
        /// </summary>
        public static IList Synchronized(IList list)
        {
            return ArrayList.Synchronized(list);
        }
    }
}
