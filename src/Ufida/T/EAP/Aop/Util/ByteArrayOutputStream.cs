using System.IO;

namespace Ufida.T.EAP.Aop.Util
{
    /// <summary>
    /// A growing byte buffer to serialize into.
    /// </summary>
    public class ByteArrayOutputStream : MemoryStream
    {
    }
}
