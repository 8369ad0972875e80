namespace Ufida.T.EAP.Aop.Http
{
    /// <summary>
    /// How an error's stack trace travels with a result.
    /// </summary>
    public enum StackTraceType
    {
        None = 0,
        AsString = 1
    }
}
