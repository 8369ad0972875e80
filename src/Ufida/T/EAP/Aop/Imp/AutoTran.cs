namespace Ufida.T.EAP.Aop.Imp
{
    /// <summary>
    /// Whether a service method runs in a transaction.
    /// </summary>
    public enum AutoTran
    {
        Required
    }
}
