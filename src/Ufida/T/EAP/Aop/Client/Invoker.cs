namespace Ufida.T.EAP.Aop.Client
{
    /// <summary>
    /// Work of the broadcast caller run asynchronously.
    /// </summary>
    public delegate void Invoker(object state);
}
