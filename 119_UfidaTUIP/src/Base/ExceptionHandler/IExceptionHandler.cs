/*
 * Contract for handlers: Handle stores the error text in a container, and GetMessage returns that
 * text.
 */
using System.Web.UI;

namespace Ufida.T.UIP.Base.ExceptionHandler
{
    /// <summary>
    /// 异常处理器接口
    /// </summary>
    public interface IExceptionHandler
    {
        void Handle(object container);
        string GetMessage();
    }
}
