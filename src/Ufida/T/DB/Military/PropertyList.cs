using System.Collections.Generic;

namespace Ufida.T.DB.Military
{
    /// <summary>
    /// Named values, given as name, value, name, value, …
    /// </summary>
    public class PropertyList : List<KeyValuePair<string, object>>
    {
        public PropertyList(object[] namesAndValues)
        {
            for (int i = 0; i + 1 < namesAndValues.Length; i += 2)
            {
                Add(new KeyValuePair<string, object>((string)namesAndValues[i], namesAndValues[i + 1]));
            }
        }
    }
}
