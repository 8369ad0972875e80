using System;

namespace Ufida.T.EAP.OSS.DTO
{
    /// <summary>
    /// The signed parameters of a direct upload to the object storage (OSS) from the browser.
    /// </summary>
    [Serializable]
    public class OssUploadParam
    {
        public string OssAccessKeyId { get; set; }

        public string X_Oss_Security_Token { get; set; }

        public string Signature { get; set; }

        public string Policy { get; set; }

        public string Expire { get; set; }

        public string UploadUrl { get; set; }

        /// <summary>
        /// The key (folder) the file is uploaded under.
        /// </summary>
        public string Key { get; set; }
    }
}
