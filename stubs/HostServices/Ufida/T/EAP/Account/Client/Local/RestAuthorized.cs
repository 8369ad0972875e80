namespace Ufida.T.EAP.Account.Client.Local
{
    /// <summary>
    /// 第三方appkey的校验。第三方appkey由厂商的开放平台校验，开放平台不在本系统内，
    /// 这里是它的替身：不认可任何第三方appkey。
    /// </summary>
    public class RestAuthorized
    {
        /// <summary>
        /// 开放平台是否认可该appkey
        /// </summary>
        public static bool CheckAppKey(string appKey)
        {
            return false;
        }
    }
}
