// Replacement for RazorEngine (no registry serves it): how the templates' values are written.
using RazorEngine.Text;

namespace RazorEngine.Configuration
{
    public class TemplateServiceConfiguration
    {
        public TemplateServiceConfiguration()
        {
            EncodedStringFactory = new HtmlEncodedStringFactory();
        }

        /// <summary>
        /// Writes the values of the templates' expressions (HTML-encoded by default).
        /// </summary>
        public IEncodedStringFactory EncodedStringFactory { get; set; }
    }
}
