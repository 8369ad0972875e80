namespace Ufida.T.EAP.Aop.Util
{
    /// <summary>
    /// Objects to bytes for the broadcast queues.
    /// </summary>
    public sealed class SerializationHelper
    {
        private SerializationHelper()
        {
        }

        public static byte[] SerializeObjectTobyte(object obj)
        {
            return ObjectUtiversal.serialize(obj);
        }
    }
}
