using System;
using Ufida.T.EAP.DataStruct.Context;

namespace Ufida.T.EAP.AppBase
{
    /// <summary>
    /// The user a request names by its cuid parameter when the request starts; it stands for the
    /// signed-in user of the thread while set.
    /// </summary>
    public sealed class GSMCByTPC
    {
        [ThreadStatic]
        public static UserInfo _userInfo;

        private GSMCByTPC()
        {
        }
    }
}
