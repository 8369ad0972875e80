namespace Ufida.T.EAP.Aop.Imp
{
    /// <summary>
    /// Encryption of a service method's messages.
    /// </summary>
    public enum Engypt
    {
        NONE
    }
}
