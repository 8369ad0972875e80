namespace Ufida.T.EAP.Aop.Imp
{
    /// <summary>
    /// Where a service method's calls are logged.
    /// </summary>
    public enum LogIt
    {
        SysLog
    }
}
