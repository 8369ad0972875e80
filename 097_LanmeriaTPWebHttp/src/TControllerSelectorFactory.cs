/*
 * Hands out process-wide controller selectors: one for TplusApi and one for AjaxProApi, each
 * created once on first request and then reused. The configuration passed in is kept in a static
 * field and read only when a selector is first created, so a later call with a different
 * configuration changes the field but not a selector already built.
 */
using System;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Dispatcher;
using System.Web.Http.Routing;

namespace Lanmeria.TP.Web.Http
{
    public static class TControllerSelectorFactory
    {
        private static HttpConfiguration _httpConfiguration;

        public static IHttpControllerSelector GetControllerSelector(HttpConfiguration httpConfiguration )
        {
            if (_httpConfiguration != httpConfiguration)
                _httpConfiguration = httpConfiguration;

            // This overload always returns the TplusApi selector.
            return _tControllerSelector.Value;
        }


        /// <summary>
        /// HttpController
        /// </summary>
        /// <param name="httpConfiguration"></param>
        /// <param name="apiType"></param>
        /// <returns></returns>
        public static IHttpControllerSelector GetControllerSelector(HttpConfiguration httpConfiguration, string apiType)
        {
            if (_httpConfiguration != httpConfiguration)
                _httpConfiguration = httpConfiguration;

            switch (apiType)
            {
                case TControllerTypeEnum.AjaxProApi:
                    return _ajaxProControllerSelector.Value;
                case TControllerTypeEnum.TplusApi:
                    return _tControllerSelector.Value;
                // Any other apiType, including null, returns null instead of throwing.
                default:
                    return null;
            }
        }

        private static IHttpControllerSelector InitTplusControllerSelector()
        {
            return new TControllerSelector(_httpConfiguration);
        }

        private static IHttpControllerSelector InitAjaxProControllerSelector()
        {
            return new AjaxProControllerSelector(_httpConfiguration);
        }

        /// <summary>
        /// In the default Lazy mode, only one thread runs each initializer, and every caller then
        /// gets the same selector.
        /// </summary>
        private static Lazy<IHttpControllerSelector> _tControllerSelector = new Lazy<IHttpControllerSelector>(InitTplusControllerSelector);
        private static Lazy<IHttpControllerSelector> _ajaxProControllerSelector = new Lazy<IHttpControllerSelector>(InitAjaxProControllerSelector);
    }

}
