// Replacement for Microsoft.JScript (the .NET Framework's JScript runtime, not shipped by Mono):
// the JScript global functions the pages call, with the language's own rules.
using System.Globalization;
using System.Text;

namespace Microsoft.JScript
{
    public class GlobalObject
    {
        /// <summary>
        /// JScript's unescape: each "%XX" and "%uXXXX" (hexadecimal) becomes the character of that
        /// code; any other text, a lone "%" included, stays as it is.
        /// </summary>
        public static string unescape(object @string)
        {
            string text = System.Convert.ToString(@string, CultureInfo.InvariantCulture) ?? "undefined";
            StringBuilder result = new StringBuilder(text.Length);
            for (int i = 0; i < text.Length; i++)
            {
                int code;
                if (text[i] == '%' && i + 5 < text.Length && text[i + 1] == 'u' && Hex(text.Substring(i + 2, 4), out code))
                {
                    result.Append((char)code);
                    i += 5;
                }
                else if (text[i] == '%' && i + 2 < text.Length && Hex(text.Substring(i + 1, 2), out code))
                {
                    result.Append((char)code);
                    i += 2;
                }
                else
                {
                    result.Append(text[i]);
                }
            }
            return result.ToString();
        }

        private static bool Hex(string digits, out int code)
        {
            return int.TryParse(digits, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out code);
        }
    }
}
