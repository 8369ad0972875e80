using System.Collections.Generic;

namespace Ufida.T.EAP.Util
{
    /// <summary>
    /// The values of an XML list file by name.
    /// </summary>
    public class XmlList
    {
        private readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public Dictionary<string, string> Values
        {
            get { return values; }
        }
    }
}
