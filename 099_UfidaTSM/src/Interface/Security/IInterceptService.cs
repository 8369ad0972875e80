/*
 * Declares two bool checks: one over an HTTP context, the other over an input string and a rule
 * id.
 */
using System.Web;

namespace Ufida.T.SM.Interface.Security
{
    public interface IInterceptService
    {
        bool InterceptCheck(HttpContext httpContext);

        bool InterceptCheck(string input, int ruleId);
    }
}
