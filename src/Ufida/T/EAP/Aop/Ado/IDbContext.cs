namespace Ufida.T.EAP.Aop.Ado
{
    /// <summary>
    /// The database context of the current account.
    /// </summary>
    public interface IDbContext
    {
        string DataSourceName { get; }

        object getDbObj(DbObjType type);
    }
}
