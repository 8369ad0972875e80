namespace AA.Util
{
    /// <summary>
    /// Conversions of the values the pages read from their controls.
    /// </summary>
    public static class TypeParser
    {
        /// <summary>
        /// The value as text; null gives "".
        /// </summary>
        public static string ObjectToString(object value)
        {
            return value == null ? string.Empty : value.ToString();
        }
    }
}
