// Replacement for RazorEngine (no registry serves it): values written as they are.
namespace RazorEngine.Text
{
    public class RawStringFactory : IEncodedStringFactory
    {
        public string CreateEncodedString(object value)
        {
            return value == null ? string.Empty : value.ToString();
        }
    }
}
