using System.Collections.Generic;

namespace Lanmeria.EAP.TSystem.Web.UI.WebControls
{
    /// <summary>
    /// Collects attributes into a dictionary instead of writing them, so they can be written
    /// later in one bundle. A name added again takes the later value.
    /// </summary>
    public class TempWriter
    {
        private readonly IDictionary<string, object> attributes;

        public TempWriter(IDictionary<string, object> attributes)
        {
            this.attributes = attributes;
        }

        public void AddAttribute(string name, string value)
        {
            this.attributes[name] = value;
        }
    }
}
