namespace Ufida.T.EAP.Aop.Ado
{
    /// <summary>
    /// The database objects a data context hands out.
    /// </summary>
    public enum DbObjType
    {
        ENUM
    }
}
