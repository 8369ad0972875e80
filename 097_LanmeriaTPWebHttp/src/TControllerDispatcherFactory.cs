/*
 * Hands out one shared TControllerDispatcher and rebuilds it only when asked for a different
 * HttpConfiguration instance, so routes registered for the same configuration share a dispatcher.
 * A null configuration returns whatever is cached, which is null before the first real call.
 */
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Hosting;
using System.Web.Http.Dispatcher;

namespace Lanmeria.TP.Web.Http
{
    public static class TControllerDispatcherFactory
    {
        private static HttpControllerDispatcher _controllerDispatcher;

        /// <summary>
        /// 获取<see cref="System.Web.Http.Dispatcher.HttpControllerDispatcher"/>实例
        /// </summary>
        /// <param name="httpConfiguration">httpConfiguration</param>
        /// <returns></returns>
        public static HttpControllerDispatcher GetControllerDispatcher(HttpConfiguration httpConfiguration)
        {
            if (httpConfiguration != null)
            {
                if (_controllerDispatcher == null || _controllerDispatcher.Configuration != httpConfiguration)
                {
                    _controllerDispatcher = new Lanmeria.TP.Web.Http.TControllerDispatcher(httpConfiguration);
                }
            }
            return _controllerDispatcher;
        }
    }
}
