namespace Lanmeria.EAP.DALDAVEL.Base
{
    /// <summary>
    /// A key and its value (an attribute or style entry of a control's snapshot).
    /// </summary>
    public class KeyValue
    {
        public KeyValue(string key, string value)
        {
            this.Key = key;
            this.Value = value;
        }

        public string Key { get; set; }
        public string Value { get; set; }
    }
}
