using System;

namespace Ufida.T.EAP.Message.DTO
{
    /// <summary>
    /// A message to a user and the action it leads to.
    /// </summary>
    [Serializable]
    public class MessageObject
    {
        public string MessageTitle { get; set; }

        public string MessageBody { get; set; }

        public MessageType MessageType { get; set; }

        public string ActionMemo { get; set; }

        public string ActionTargetCode { get; set; }

        public ActionTargetType ActionTargetType { get; set; }
    }
}
