using Ufida.T.EAP.Message.DTO;

namespace Ufida.T.EAP.Message.Interface
{
    /// <summary>
    /// Sends messages to the users and tells whether one has any to read.
    /// </summary>
    public interface IMessageManager
    {
        bool SendMessageItem(MessageObject message);

        bool CheckReceiverId(string receiverId);

        /// <summary>
        /// Sets hasMessage to whether the signed-in user has unread messages of the type.
        /// </summary>
        void CheckReceiverId(int messageType, ref bool hasMessage);
    }
}
