/*
 * Holds a byte buffer, a total length and a second byte array.
 */
namespace Ufida.T.EAP.Aop.Util
{
    using System.Runtime.CompilerServices;

    public class StateObject
    {
        public byte[] buffer;
        public int totalLength;
        public byte[] t21;
    }
}
