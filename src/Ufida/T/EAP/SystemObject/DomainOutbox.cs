using System;

namespace Ufida.T.EAP.SystemObject
{
    /// <summary>
    /// The domain outbox that IPartnerService.GetOppositePartnerCodeDicSerializedStr takes.
    /// </summary>
    [Serializable]
    public class DomainOutbox
    {
    }
}
