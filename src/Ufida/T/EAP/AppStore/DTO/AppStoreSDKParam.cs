using System;

namespace Ufida.T.EAP.AppStore.DTO
{
    /// <summary>
    /// The parameters the client signs in to the app store's platform with.
    /// </summary>
    [Serializable]
    public class AppStoreSDKParam
    {
    }
}
