// Replacement for RazorEngine (no registry serves it): the writing of expression values.
namespace RazorEngine.Text
{
    public interface IEncodedStringFactory
    {
        /// <summary>
        /// The text a template writes for the value.
        /// </summary>
        string CreateEncodedString(object value);
    }
}
