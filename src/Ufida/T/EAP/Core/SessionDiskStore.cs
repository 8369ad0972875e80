using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Ufida.T.EAP.Aop.Session;
using Ufida.T.EAP.Aop.Util;

namespace Ufida.T.EAP.Core
{
    /// <summary>
    /// Sessions saved to disk, one file a cuid under ConfigUtil.DiskStorePath.
    /// </summary>
    public sealed class SessionDiskStore
    {
        private SessionDiskStore()
        {
        }

        /// <summary>
        /// The session saved under the cuid, or null when none is.
        /// </summary>
        public static UserSession load(string cuid)
        {
            if (cuid == null)
            {
                return null;
            }
            string path = Path.Combine(ConfigUtil.DiskStorePath, cuid);
            if (!File.Exists(path))
            {
                return null;
            }
            using (FileStream stream = File.OpenRead(path))
            {
                return (UserSession)new BinaryFormatter().Deserialize(stream);
            }
        }
    }
}
