namespace Ufida.T.EAP.Core
{
    /// <summary>
    /// The process's object container.
    /// </summary>
    public static class Instance
    {
        private static readonly ObjectContainer container = new ObjectContainer();

        public static ObjectContainer Container
        {
            get { return container; }
        }
    }
}
