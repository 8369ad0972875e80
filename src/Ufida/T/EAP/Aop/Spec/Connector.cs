using System;
using System.Net.NetworkInformation;

namespace Ufida.T.EAP.Aop.Spec
{
    /// <summary>
    /// Checks that a server host answers.
    /// </summary>
    public sealed class Connector
    {
        private Connector()
        {
        }

        public static bool ping(string host)
        {
            try
            {
                using (Ping ping = new Ping())
                {
                    return ping.Send(host, 3000).Status == IPStatus.Success;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
