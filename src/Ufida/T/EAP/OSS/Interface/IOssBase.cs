using System.IO;
using Ufida.T.EAP.OSS.DTO;

namespace Ufida.T.EAP.OSS.Interface
{
    /// <summary>
    /// The object storage (OSS) service: the signed parameters a browser uploads files with, and
    /// the stored objects themselves.
    /// </summary>
    public interface IOssBase
    {
        /// <summary>
        /// The parameters (key, policy, signature, token) of a direct upload from the browser.
        /// </summary>
        OssUploadParam GetOssUploadParams(bool isTemp);

        /// <summary>
        /// The content of the object at the address.
        /// </summary>
        Stream GetObjByUri(string uri);

        /// <summary>
        /// Moves an uploaded file from the temporary folder to the module's folder; the object's
        /// new address.
        /// </summary>
        string MoveFileFromTmp(string fileName, string subSystem, string module, string resType, string saveFileName);

        /// <summary>
        /// Moves an uploaded file from the temporary folder under the name saveFileName; the
        /// object's new address.
        /// </summary>
        string MoveFileFromTmp(string fileName, string saveFileName);
    }
}
