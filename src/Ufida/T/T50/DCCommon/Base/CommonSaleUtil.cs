using System;
using System.Web;
using System.Web.UI;
using Ufida.T.UIP.Base.ExceptionHandler;

namespace Ufida.T.T50.DCCommon.Base
{
    /// <summary>
    /// 销售页面的公共处理
    /// </summary>
    public class CommonSaleUtil
    {
        private static readonly CommonSaleUtil instance = new CommonSaleUtil();

        public static CommonSaleUtil GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// 处理未知异常: the exception's handler shows it in the error dialog of the current page.
        /// </summary>
        public void ExceptionHandle(Exception e)
        {
            ExceptionHandlerFactory.GetExceptionHandler(e).Handle(HttpContext.Current.Handler as Page);
        }
    }
}
