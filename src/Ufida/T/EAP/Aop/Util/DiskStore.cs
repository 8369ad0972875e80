namespace Ufida.T.EAP.Aop.Util
{
    /// <summary>
    /// Keeps values through its template and runs its event on each value stored.
    /// </summary>
    public class DiskStore
    {
        private static readonly Template memoryStore = new StoreTemplate();
        private readonly AbstractDictEvent storeEvent;
        private readonly Template template;

        public DiskStore(AbstractDictEvent storeEvent, Template template)
        {
            this.storeEvent = storeEvent;
            this.template = template ?? memoryStore;
        }

        /// <summary>
        /// The template the values are kept in.
        /// </summary>
        public Template getMemoryStoreTemplate()
        {
            return template;
        }

        public void store(object key, object value)
        {
            template.store(key, value);
            if (storeEvent != null)
            {
                storeEvent.run(key, value);
            }
        }
    }
}
