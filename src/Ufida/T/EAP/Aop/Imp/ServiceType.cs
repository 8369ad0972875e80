namespace Ufida.T.EAP.Aop.Imp
{
    /// <summary>
    /// Whether a service object keeps state between calls.
    /// </summary>
    public enum ServiceType
    {
        STATEFUL
    }
}
