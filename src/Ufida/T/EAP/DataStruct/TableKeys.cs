namespace Ufida.T.EAP.DataStruct
{
    /// <summary>
    /// The names of the tables a call's custom data carries.
    /// </summary>
    public sealed class TableKeys
    {
        public const string __Presented_PreferenceValue = "__Presented_PreferenceValue";

        private TableKeys()
        {
        }
    }
}
