using System.Collections;

namespace Lanmeria.EAP.TSystem.Web.UI
{
    /// <summary>
    /// The style entries of a control (its ASP.NET style collection), read by key.
    /// </summary>
    public sealed class CssStyleCollection
    {
        private readonly System.Web.UI.CssStyleCollection styles;

        private CssStyleCollection(System.Web.UI.CssStyleCollection styles)
        {
            this.styles = styles;
        }

        public ICollection Keys
        {
            get { return this.styles.Keys; }
        }

        public string this[string key]
        {
            get { return this.styles[key]; }
        }

        public void Add(string key, string value)
        {
            this.styles.Add(key, value);
        }

        public static implicit operator CssStyleCollection(System.Web.UI.CssStyleCollection styles)
        {
            return styles == null ? null : new CssStyleCollection(styles);
        }
    }
}
