/*
 * Reports a permission exception with one fixed text, the same for GetMessage and Handle, whatever
 * the exception holds. Handle writes that text only into a Lanmeria Page's "exception" entry.
 */
using Lanmeria.EAP.TSystem.Web.UI;
using Ufida.T.EAP.ErrorInfo;

namespace Ufida.T.UIP.Base.ExceptionHandler
{
    public class PrivilegeExceptionHandler : IExceptionHandler
    {
        PermissionException privilegeException;
        public PrivilegeExceptionHandler(PermissionException exc)
        {
            this.privilegeException = exc;
        }
        public string GetMessage()
        {
            return "没有权限";
        }
        public void Handle(object container)
        {
            Page page = container as Page;
            if (page != null)
            {
                page.Colletion["exception"] = "没有权限";
            }
        }
    }
}
