namespace Ufida.T.EAP.MetaData
{
    /// <summary>
    /// The entity a table belongs to, by the name of its type.
    /// </summary>
    public class TableObjKey
    {
        public TableObjKey(string keyTypeName)
        {
            KeyTypeName = keyTypeName;
        }

        public string KeyTypeName { get; private set; }
    }
}
