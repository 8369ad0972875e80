/*
 * The target that receives the client script text used to display an error.
 */
using System.Web.UI;

namespace Ufida.T.UIP.Base.ExceptionHandler.ExceptionContainer
{
    internal interface IContainer
    {
        void Show(string exception);
    }
}
