namespace Ufida.T.EAP.Aop.Util
{
    /// <summary>
    /// What a disk store does with each value it is signalled to store.
    /// </summary>
    public abstract class AbstractDictEvent
    {
        public abstract void run(object key, object value);
    }
}
