namespace Ufida.T.EAP.Aop.Imp
{
    /// <summary>
    /// How a service method's messages are serialized.
    /// </summary>
    public enum SerializeType
    {
        BIN
    }
}
