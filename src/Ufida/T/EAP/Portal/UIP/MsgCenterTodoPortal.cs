using System.Collections.Generic;
using Ufida.T.EAP.IDesktop.IDesktopDTO;

namespace Ufida.T.EAP.Portal.UIP
{
    public static class MsgCenterTodoPortal
    {
        /// <summary>
        /// The to-dos of the message center for the menu.
        /// </summary>
        public static List<TodoJson> GetAllTodo(string code)
        {
            return PortalServer.Instance.GetAllTodo(code) ?? new List<TodoJson>();
        }
    }
}
