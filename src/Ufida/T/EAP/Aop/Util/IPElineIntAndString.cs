using System.Net;
using System.Net.Sockets;

namespace Ufida.T.EAP.Aop.Util
{
    /// <summary>
    /// IPv4 addresses to and from numbers (a.b.c.d is a*2^24 + b*2^16 + c*2^8 + d).
    /// </summary>
    public sealed class IPElineIntAndString
    {
        private IPElineIntAndString()
        {
        }

        /// <summary>
        /// The number of an IPv4 address, 0 for anything else.
        /// </summary>
        public static long ipAddrStringToLong(string address)
        {
            IPAddress ip;
            if (address == null || !IPAddress.TryParse(address, out ip) || ip.AddressFamily != AddressFamily.InterNetwork)
            {
                return 0;
            }
            long value = 0;
            foreach (byte b in ip.GetAddressBytes())
            {
                value = (value << 8) | b;
            }
            return value;
        }

        public static string ipLongToAddrString(long value)
        {
            return ((value >> 24) & 0xFF) + "." + ((value >> 16) & 0xFF) + "." + ((value >> 8) & 0xFF) + "." + (value & 0xFF);
        }
    }
}
