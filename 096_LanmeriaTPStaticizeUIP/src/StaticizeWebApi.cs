/*
 * Exposes two AjaxPro methods that turn a whitelisted template URL into a staticized result URL.
 * GetStaticizeUrl checks the URL's path against a fixed list and parses the template. It then
 * builds a StaticizeContext and gets a controller from the parsed factory. It initializes the
 * controller, runs it through StaticizeRunner, and records the result against the template URL in
 * TransformedMap. Rebuild maps an earlier result back to its template URL and repeats the whole
 * process. Each stage is timed into CallLoger, and the log is saved on success and on failure.
 */
using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;
using AjaxPro;
using Ufida.T.EAP.ErrorInfo;
using Lanmeria.EAP.TSystem.Web.UI;
using System.Diagnostics;

namespace Lanmeria.TP.Staticize.UIP
{
    /// <summary>
    /// Registers the class with AjaxPro under this client-side namespace.
    /// </summary>
    [AjaxNamespaceAttribute("_StaticizeWebApi")]
    public class StaticizeWebApi
    {
        /// <summary>
        /// 临时文件白名单
        /// </summary>
        private static List<string> _whiteList = new List<string>
        {
            "/BAPView/Search.cshtml".ToLower(),
            "/BAPView/Toolbar.cshtml".ToLower(),
            "/BAPView/Voucher.cshtml".ToLower(),
            "/view/mb/appstore.cshtml".ToLower(),
            "/view/mb/enableMB.cshtml".ToLower(),
            "/view/mb/mbConfig.cshtml".ToLower(),
            "/view/mb/appDetail.cshtml".ToLower(),
            "/view/mb/authConfig.cshtml".ToLower(),
            "/BAPView/VoucherList.cshtml".ToLower(),
            "/BAPView/BaseInfoCard.cshtml".ToLower(),
            "/BAPView/BaseInfoList.cshtml".ToLower(),
            "/view/mb/assignPerson.cshtml".ToLower()
        };

        /// <summary>
        /// 提供静态模板文件
        /// </summary>
        /// <param name="templateUrl"></param>
        /// <returns></returns>
        [AjaxMethod]
        public string GetStaticizeUrl(string templateUrl)
        {
            try
            {
                //是否在白名单中，为了安全起见，访问传进来的Url        
                var fullUrl = new System.Uri(StaticizeUtility.ToFullUrl(templateUrl));
                // LocalPath leaves out the query, and whitelist entries were lowercased when
                // created, so the check ignores case and query strings.
                string path = fullUrl.LocalPath.ToLower();
                // The path must equal "/tplus" plus an entry exactly. Otherwise a plain message
                // string is returned instead of an exception being thrown.
                if (!_whiteList.Exists(x => "/tplus" + x == path))
                    return "非法入侵！";

                CallLoger.Add("获取静态化Url开始,模板Url:" + templateUrl);
                // totalWatch measures the whole call; stageWatch is restarted to time each stage.
                Stopwatch totalWatch = new Stopwatch();
                totalWatch.Start();
                Stopwatch stageWatch = new Stopwatch();
                stageWatch.Start();

                //解析templateUrl
                TemplateParser tp = new TemplateParser(templateUrl);

                stageWatch.Stop();
                CallLoger.Add("    解析模板完成，耗时：" + stageWatch.Elapsed.TotalSeconds.ToString("f6"));
                StaticizeContext context = new StaticizeContext()
                {
                    OriginalUrl = templateUrl,
                    RequestUrl = tp.RequestUrl,
                    Template = tp.TemplateContent,
                    RequestParams = tp.UrlData
                };

                // Restart resets and starts the watch, so each logged time covers a single stage.
                stageWatch.Restart();
                //取得控制器
                var controller = tp.ControllerFactoryObject.GetController(context);

                stageWatch.Stop();
                CallLoger.Add("    实例化控制器完成，耗时：" + stageWatch.Elapsed.TotalSeconds.ToString("f6"));

                // The context is set on the controller before InitForStaticize and
                // StaticizeRunner.Run are called.
                controller.StaticizeContext = context;
                stageWatch.Restart();
                CallLoger.Add("    控制器初始化开始");
                controller.InitForStaticize();
                stageWatch.Stop();
                CallLoger.Add("    控制器初始化完成，耗时：" + stageWatch.Elapsed.TotalSeconds.ToString("f6"));

                //执行控制器Action
                CallLoger.Add("    静态化引擎执行开始");
                stageWatch.Restart();
                //得到临时文件Url
                var result = StaticizeRunner.Run(controller);

                // This mapping lets Rebuild find the template URL from the result later.
                TransformedMap.Add(result, templateUrl);

                stageWatch.Stop();
                CallLoger.Add("    静态化引擎执行完成，耗时：" + stageWatch.Elapsed.TotalSeconds.ToString("f6"));
                totalWatch.Stop();
                CallLoger.Add("获取静态化Url完成，总耗时：" + totalWatch.Elapsed.TotalSeconds.ToString("f6") + ",临时文件Url:" + result);
                CallLoger.Save();
                return result;
            }
            catch (System.Exception ex)
            {
                // The message and stack are logged, then rethrown as a BusinessException that
                // keeps the original as the inner exception.
                CallLoger.Add(ex.Message + ex.StackTrace);
                CallLoger.Save();
                throw new BusinessException(ex.Message, ex);
            }


        }

        /// <summary>
        /// 临时文件重构
        /// </summary>
        /// <param name="staticizeUrl"></param>
        /// <returns></returns>
        [AjaxMethod]
        public string Rebuild(string staticizeUrl)
        {
            // The looked-up URL goes back through GetStaticizeUrl, so it faces the same whitelist
            // check as a direct call.
            var url = TransformedMap.GetDynamicUrl(staticizeUrl);
            return GetStaticizeUrl(url);
        }
    }
}
