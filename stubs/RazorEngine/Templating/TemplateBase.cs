// Replacement for RazorEngine (no registry serves it): the base of the compiled templates.
using System.Text;
using RazorEngine.Text;

namespace RazorEngine.Templating
{
    public abstract class TemplateBase
    {
        private readonly StringBuilder output = new StringBuilder();

        /// <summary>
        /// The model the template is run with.
        /// </summary>
        public dynamic Model { get; set; }

        internal IEncodedStringFactory Encoder { get; set; }

        internal string Output
        {
            get { return output.ToString(); }
        }

        /// <summary>
        /// The template's code: markup written by WriteLiteral, expressions by Write.
        /// </summary>
        public abstract void Execute();

        public void Write(object value)
        {
            output.Append(Encoder.CreateEncodedString(value));
        }

        public void WriteLiteral(string text)
        {
            output.Append(text);
        }
    }
}
