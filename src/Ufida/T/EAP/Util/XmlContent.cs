using System.Collections.Generic;

namespace Ufida.T.EAP.Util
{
    /// <summary>
    /// The client connection's XML settings, as cached for a request.
    /// </summary>
    public class XmlContent
    {
        public Dictionary<string, string> Values { get; set; }
    }
}
