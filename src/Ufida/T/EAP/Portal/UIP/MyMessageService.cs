using System.Collections.Generic;
using Ufida.T.EAP.IDesktop.IDesktopDTO;

namespace Ufida.T.EAP.Portal.UIP
{
    /// <summary>
    /// The signed-in user's messages: tasks, notices and the to-dos of unread messages.
    /// </summary>
    public class MyMessageService
    {
        public object GetTaskList() { return PortalServer.Instance.GetTaskList(); }

        public object GetNoticeList() { return PortalServer.Instance.GetNoticeList(); }

        /// <summary>
        /// Adds the to-dos of the user's messages to the list.
        /// </summary>
        public static void GetMessageCount(List<TodoJson> todos)
        {
            todos.AddRange(PortalServer.Instance.GetMessageTodo() ?? new List<TodoJson>());
        }
    }
}
