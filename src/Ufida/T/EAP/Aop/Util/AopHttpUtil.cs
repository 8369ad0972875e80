using System.Collections;
using System.IO;
using System.Net;
using System.Runtime.Serialization.Formatters.Binary;

namespace Ufida.T.EAP.Aop.Util
{
    /// <summary>
    /// The broadcasts a server answers an HTTP poll with.
    /// </summary>
    public sealed class AopHttpUtil
    {
        private AopHttpUtil()
        {
        }

        /// <summary>
        /// The broadcasts of the response (a serialized list); empty when no request is made.
        /// </summary>
        public static ArrayList getResponse(HttpWebRequest request)
        {
            if (request == null)
            {
                return new ArrayList();
            }
            using (WebResponse response = request.GetResponse())
            using (Stream stream = response.GetResponseStream())
            {
                return (ArrayList)new BinaryFormatter().Deserialize(stream);
            }
        }
    }
}
