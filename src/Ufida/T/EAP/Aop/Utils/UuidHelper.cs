using System;

namespace Ufida.T.EAP.Aop.Utils
{
    /// <summary>
    /// New unique ids.
    /// </summary>
    public sealed class UuidHelper
    {
        private UuidHelper()
        {
        }

        public static string newUuidString()
        {
            return Guid.NewGuid().ToString();
        }
    }
}
