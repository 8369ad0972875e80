using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text;

namespace Ufida.T.EAP.Aop.Util
{
    /// <summary>
    /// The DES encryption of the broadcasts a server sends over HTTP (key: the DESKey setting).
    /// </summary>
    public sealed class KeyAlogrithms
    {
        private KeyAlogrithms()
        {
        }

        /// <summary>
        /// The broadcasts of the encrypted response that ending the request gives; empty when no
        /// request was made.
        /// </summary>
        public static ArrayList DESDecrypt(Func<IAsyncResult, WebResponse> endGetResponse)
        {
            WebResponse response;
            try
            {
                response = endGetResponse(null);
            }
            catch (ArgumentNullException)
            {
                return new ArrayList();
            }
            catch (NullReferenceException)
            {
                return new ArrayList();
            }
            using (response)
            using (DES des = DES.Create())
            {
                byte[] key = Encoding.ASCII.GetBytes((System.Configuration.ConfigurationManager.AppSettings["DESKey"] ?? "EAPDESKY").PadRight(8).Substring(0, 8));
                using (CryptoStream stream = new CryptoStream(response.GetResponseStream(), des.CreateDecryptor(key, key), CryptoStreamMode.Read))
                {
                    return (ArrayList)new BinaryFormatter().Deserialize(stream);
                }
            }
        }
    }
}
