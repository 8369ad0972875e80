using System;

namespace Ufida.T.SM.MessageCenter.DTO
{
    /// <summary>
    /// An SMS template.
    /// </summary>
    [Serializable]
    public class SMSTemplateDTO
    {
    }
}
