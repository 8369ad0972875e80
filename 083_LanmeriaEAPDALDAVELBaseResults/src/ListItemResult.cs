/*
 * Plain copy of one list item's Text, Value and Enabled.
 */
namespace Lanmeria.EAP.DALDAVEL.Base.Results
{
    public class ListItemResult
    {
        public string Text { get; set; }
        public string Value { get; set; }
        public bool Enabled { get; set; }
    }
}
