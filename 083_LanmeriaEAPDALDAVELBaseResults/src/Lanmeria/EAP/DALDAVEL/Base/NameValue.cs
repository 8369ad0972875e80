/*
 * Plain pair of a name string and a value string.
 */
namespace Lanmeria.EAP.DALDAVEL.Base
{
    public class NameValue
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
