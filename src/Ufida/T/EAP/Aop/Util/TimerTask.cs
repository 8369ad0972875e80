namespace Ufida.T.EAP.Aop.Util
{
    /// <summary>
    /// The work a store event runs for a stored value.
    /// </summary>
    public delegate void TimerTask(object state);
}
