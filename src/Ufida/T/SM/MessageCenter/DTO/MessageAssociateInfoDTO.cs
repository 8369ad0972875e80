using System;

namespace Ufida.T.SM.MessageCenter.DTO
{
    /// <summary>
    /// The information a message is associated with.
    /// </summary>
    [Serializable]
    public class MessageAssociateInfoDTO
    {
    }
}
