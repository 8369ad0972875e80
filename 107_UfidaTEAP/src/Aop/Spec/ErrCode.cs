/*
 * Looks up the message string for a byte error code in a static Hashtable.
 */
using System;
using System.Collections;

namespace Ufida.T.EAP.Aop.Spec
{

    public sealed class ErrCode
    {
        private static Hashtable error_codes = new Hashtable();
        public const byte DISCONNECTION_ERROR = 0;

        public static String getErrString(byte code)
        {
            // The key is boxed as a byte, so an entry stored under int 0 would not match it; an
            // absent code yields null.
            return ((String)error_codes[code]);
        }
    }
}
