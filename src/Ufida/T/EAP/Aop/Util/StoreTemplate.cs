namespace Ufida.T.EAP.Aop.Util
{
    /// <summary>
    /// The template of the session store.
    /// </summary>
    public class StoreTemplate : Template
    {
    }
}
