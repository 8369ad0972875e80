namespace Ufida.T.EAP.Aop.Http
{
    /// <summary>
    /// Whether a result carries attached tables.
    /// </summary>
    public enum adtTrueFalse
    {
        None = 0,
        TRUE = 1,
        FALSE = 2
    }
}
