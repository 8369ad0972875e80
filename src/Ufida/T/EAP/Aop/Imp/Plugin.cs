namespace Ufida.T.EAP.Aop.Imp
{
    /// <summary>
    /// The plug-in run around a service method on the server.
    /// </summary>
    public enum Plugin
    {
        NONE
    }
}
