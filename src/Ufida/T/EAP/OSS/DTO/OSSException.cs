using System;

namespace Ufida.T.EAP.OSS.DTO
{
    /// <summary>
    /// A failure of the object storage (OSS), with its error code ("001": the account's storage is
    /// not available).
    /// </summary>
    [Serializable]
    public class OSSException : Exception
    {
        public OSSException(string errorCode, string message)
            : base(message)
        {
            ErrorCode = errorCode;
        }

        public string ErrorCode { get; private set; }
    }
}
