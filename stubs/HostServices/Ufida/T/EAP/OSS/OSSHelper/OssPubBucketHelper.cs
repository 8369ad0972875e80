using System;
using System.IO;
using System.Web;

namespace Ufida.T.EAP.OSS.OSSHelper
{
    /// <summary>
    /// Stand-in for the cloud object storage's public bucket (a host service, not rebuilt): an
    /// object is kept as a file under the site's oss/ folder and served by the site at /oss/key.
    /// </summary>
    public class OssPubBucketHelper
    {
        public OssPubBucketHelper(string cloudUserId, string orgId, string bucketName)
        {
        }

        /// <summary>
        /// Stores the stream's content under the key (e.g. "2024/202403/20240305/a.xlsx"),
        /// replacing an object of that key, and returns the object's URL.
        /// </summary>
        public string PutObject(string key, Stream content, bool isPublic)
        {
            string root = HttpRuntime.AppDomainAppPath ?? AppDomain.CurrentDomain.BaseDirectory;
            string file = Path.Combine(root, "oss", key.Replace('\\', '/').TrimStart('/'));
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            using (FileStream target = File.Create(file))
            {
                content.CopyTo(target);
            }
            return "/oss/" + key.TrimStart('/');
        }
    }
}
