namespace Ufida.T.EAP.MetaData
{
    /// <summary>
    /// A field of an entity, by the name of its column.
    /// </summary>
    public class Field
    {
        public Field(string columnName)
        {
            ColumnName = columnName;
        }

        public string ColumnName { get; private set; }
    }
}
