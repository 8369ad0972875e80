namespace Ufida.T.SM.ProduceConsumerLib.UftSystem
{
    /// <summary>
    /// 同步数据加密：the framework's EncryptUtils (Ufida.T.EAP.Aop.Encrypt) under the name the sync
    /// client uses.
    /// </summary>
    public class EncryptUtils : Ufida.T.EAP.Aop.Encrypt.EncryptUtils
    {
    }
}
