namespace Ufida.T.EAP.Dict
{
    /// <summary>
    /// The kind of database server.
    /// </summary>
    public enum DBType
    {
        SQLSERVER,
        ORACLE
    }
}
