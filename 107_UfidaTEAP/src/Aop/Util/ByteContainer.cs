/*
 * Serializable class that holds a byte array together with an int length.
 */
namespace Ufida.T.EAP.Aop.Util
{
    using System;
    using System.Runtime.CompilerServices;

    [Serializable]
    public class ByteContainer
    {
        private byte[] data;
        private int length;
    }
}
