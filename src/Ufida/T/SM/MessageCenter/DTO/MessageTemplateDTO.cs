using System;

namespace Ufida.T.SM.MessageCenter.DTO
{
    /// <summary>
    /// A message template.
    /// </summary>
    [Serializable]
    public class MessageTemplateDTO
    {
    }
}
