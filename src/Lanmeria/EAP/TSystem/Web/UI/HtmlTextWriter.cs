using System.IO;

namespace Lanmeria.EAP.TSystem.Web.UI
{
    /// <summary>
    /// The markup writer of the Lanmeria.EAP.TSystem web-control namespace: ASP.NET's own writer,
    /// taking this namespace's attribute names.
    /// </summary>
    public class HtmlTextWriter : System.Web.UI.HtmlTextWriter
    {
        public HtmlTextWriter(TextWriter writer)
            : base(writer)
        {
        }

        public virtual void AddAttribute(HtmlTextWriterAttribute key, string value)
        {
            base.AddAttribute((System.Web.UI.HtmlTextWriterAttribute)key, value);
        }

        /// <summary>
        /// The writer itself when it is one of this namespace, else one that writes through it.
        /// </summary>
        public static HtmlTextWriter From(System.Web.UI.HtmlTextWriter writer)
        {
            return writer as HtmlTextWriter ?? new HtmlTextWriter(writer);
        }
    }
}
