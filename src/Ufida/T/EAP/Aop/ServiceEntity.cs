namespace Ufida.T.EAP.Aop
{
    /// <summary>
    /// A fixed asynchronous service registered under a key: its listener and whether it is called
    /// synchronously.
    /// </summary>
    public class ServiceEntity
    {
        public AyncListener Lisenter { get; set; }

        public bool Sync { get; set; }
    }
}
