namespace Ufida.T.EAP.Aop.Imp
{
    /// <summary>
    /// How a service method's results are kept.
    /// </summary>
    public enum Persist
    {
        DSP
    }
}
