/*
 * Builds a static HTML file for a request and returns its user URL plus the request query. Run
 * fills a dynamic model from the controller's parts, renders the context's template with it, and
 * saves the output as a temp file. The file's name hashes the versions and contents of those
 * parts. SetModel writes parts without a MergeId into the model one by one, and sends each MergeId
 * group through Merge, which joins js or css sources into one hashed file. CheckTempFile,
 * GetTempFileName and GetTempFileDir build the cached file's path from user, page and part
 * factors, so changed versions or content give a different name.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Text;

namespace Lanmeria.TP.Staticize.UIP {
    public class StaticizeRunner {
        /// <summary>
        /// The controller is stored in the call context under "Controller" before any hook runs. On
        /// a temp file hit, OnExists gets the user URL and nothing is rendered or written. On a
        /// miss, result holds the relative full path from CheckTempFile, and the rendered output is
        /// written there.
        /// </summary>
        public static string Run(IStaticizeController controller) {
            var staticizeContext = controller.StaticizeContext;
            var result = string.Empty;

            //Call上下文存储控制器，便于后续访问上下文信息
            CallContext.SetData("Controller", controller);
            //申明计时器，记录各部分时间消耗，便于性能诊断
            var stopwatch = new Stopwatch();
            stopwatch.Start();

            CallLoger.Add("        获取Model开始");

            dynamic model = new DynamicDictionary();
            // BeforeSetModel runs before the early temp file check, so it is called even when a
            // cached file is returned.
            controller.BeforeSetModel(model);
            //优先先检查可以直接返回的临时文件
            if (staticizeContext.IsFindTempFileFirst) {
                // Item1 tells whether the file exists, Item2 is its user URL with the query, and
                // Item3 is its relative path, which is returned in both cases.
                var checkResult = CheckTempFile(staticizeContext);
                if (checkResult.Item1) {
                    //把文件信息传递给控制器，根据控制器的特性决定是否继续返回后续流程
                    controller.OnExists(checkResult.Item2);

                    stopwatch.Stop();
                    CallLoger.Add("        命中临时文件，直接返回");
                    return checkResult.Item2;
                } else {
                    result = checkResult.Item3;
                }
            }

            //执行SetModel，把需要展示的资源写进模型
            SetModel(controller, model);
            controller.AfterSetModel(model);

            // This timing covers the early temp file check as well as SetModel and AfterSetModel.
            stopwatch.Stop();
            CallLoger.Add("        获取Model完成，总耗时：" + ((stopwatch.Elapsed.TotalSeconds).ToString("f6")));

            // RequestParams is added after both SetModel hooks, so it is not yet in the model
            // while they run.
            model.RequestParams = staticizeContext.RequestParams; //内置的URL参数

            //准备合并模型和视图
            stopwatch.Restart();
            dynamic mergeResult = TemplateEngine.Parse(staticizeContext.Template, model);
            stopwatch.Stop();
            CallLoger.Add("        合并模型和视图完成，耗时：" + (stopwatch.Elapsed.TotalSeconds).ToString("f6"));
            //如果没有优先检查临时文件，则在此检查临时文件（判重）
            if (!staticizeContext.IsFindTempFileFirst) {
                // In this mode the template is always rendered first; on a hit, mergeResult is
                // dropped and the existing file is returned.
                var checkResult = CheckTempFile(staticizeContext);
                if (checkResult.Item1) {
                    //把文件信息传递给控制器，根据控制器的特性决定是否继续返回后续流程
                    controller.OnExists(checkResult.Item2);
                    return checkResult.Item2;
                } else {
                    result = checkResult.Item3;
                }
            }

            //开始创建临时文件
            stopwatch.Restart();
            TempFileManager.Create(result, mergeResult, false);
            stopwatch.Stop();
            CallLoger.Add("        保存临时文件完成，耗时：" + (stopwatch.Elapsed.TotalSeconds).ToString("f6"));

            //返回结果，把物理路径转为用户地址
            return TempFileManager.FixUrl(result) + staticizeContext.RequestUrl.Query;
        }

        //得到组件的资源并写进模型
        private static void SetModel(IStaticizeController controller, dynamic model) {
            var context = controller.StaticizeContext;
            // With no parts, JavaScriptUrls, CssUrls, ScriptString and controllerJs are never
            // added to the model.
            if (context == null || context.Parts == null || context.Parts.Count == 0) {
                return;
            }

            model.JavaScriptUrls = new List<string>();
            model.CssUrls = new List<string>();
            model.ScriptString = string.Empty;
            //生成控制器对应的AjaxPro脚本地址
            var controllerType = controller.GetType();
            // The assembly's simple name is the text before the first comma. For example, type
            // Foo.Web.HomeController in "Foo.Web, Version=..." gives
            // "~/ajaxpro/Foo.Web.HomeController,Foo.Web.ashx".
            model.controllerJs = string.Format("~/ajaxpro/{0},{1}.ashx", controllerType.FullName, controllerType.Assembly.FullName.Substring(0, controllerType.Assembly.FullName.IndexOf(",")));

            var stopwatch = new Stopwatch();
            stopwatch.Start();
            // Parts are grouped by MergeId in first-seen order. All is used only as a loop: every
            // lambda returns true, so every group and part is visited.
            context.Parts.ToLookup(part => part.MergeId)
                .All(item => {
                    if (string.IsNullOrEmpty(item.Key)) {
                        // Each part is handled by the first matching case: a static URL, then a
                        // dynamic page URL, then an inline Result. A part with no URL and no
                        // Result adds nothing.
                        item.All(part => {
                            stopwatch.Restart();
                            if (!string.IsNullOrEmpty(part.Url) && !part.Url.IsDynamicPageUrl()) {
                                if (!string.IsNullOrEmpty(part.Id)) {
                                    // The model key is set only when the part has an Id. The same
                                    // fixed URL can also be listed in JavaScriptUrls or CssUrls.
                                    model[part.Id] = part.Url.FixUrl();
                                }
                                if (part.Url.IsJavaScriptUrl()) {
                                    model.JavaScriptUrls.Add(part.Url.FixUrl());
                                }
                                if (part.Url.IsCssUrl()) {
                                    model.CssUrls.Add(part.Url.FixUrl());
                                }
                                stopwatch.Stop();
                                CallLoger.Add("            获取Part，耗时：" + ((stopwatch.Elapsed.TotalSeconds).ToString("f6")) + "，Part:[" + part.Id + "," + part.MergeId + "," + part.Url + "]");
                                return true;
                            }
                            if (!string.IsNullOrEmpty(part.Url) && part.Url.IsDynamicPageUrl()) {
                                // CurrentPart is set before the read and stays pointing at the
                                // last dynamic part handled.
                                context.CurrentPart = part;
                                var result = UrlResxReader.ReadForDynamicUrl(part.Url);
                                // The HTML and script come back as Item1 and Item2 and are stored
                                // under Id + "_Html" and Id + "_Js".
                                model[part.Id + "_Html"] = result.Item1;
                                model[part.Id + "_Js"] = result.Item2;
                                stopwatch.Stop();
                                CallLoger.Add("            获取Part，耗时：" + ((stopwatch.Elapsed.TotalSeconds).ToString("f6")) + "，Part:[" + part.Id + "," + part.MergeId + "," + part.Url + "]");
                                return true;
                            }
                            //如果有结果内容，则嵌入到脚本中
                            if (!string.IsNullOrEmpty(part.Result)) {
                                if (!string.IsNullOrEmpty(part.Id)) {
                                    model[part.Id] = part.Result;
                                }
                                // Inline results are appended in part order, so several ungrouped
                                // results end up as one script string.
                                model.ScriptString += part.Result;
                                stopwatch.Stop();
                                CallLoger.Add("            获取Part，耗时：" + ((stopwatch.Elapsed.TotalSeconds).ToString("f6")) + "，Part:[" + part.Id + "," + part.MergeId + "," + part.Url + "]");
                                return true;
                            }
                            return true;
                        });
                    } else {
                        stopwatch.Restart();
                        // A merged group is stored under its MergeId, not under the Id of any
                        // part.
                        var url = Merge(item.Key, item.ToList());
                        model[item.Key] = url;
                        if (url.IsJavaScriptUrl()) {
                            model.JavaScriptUrls.Add(url);
                        }
                        if (url.IsCssUrl()) {
                            model.CssUrls.Add(url);
                        }
                        stopwatch.Stop();
                        CallLoger.Add("            获取Part，耗时：" + ((stopwatch.Elapsed.TotalSeconds).ToString("f6")) + "，Part:" + string.Concat(item.ToList().Select(o => "[" + o.Id + "," + o.MergeId + "," + o.Url + "]")));
                    }
                    return true;
                });
        }

        /// <summary>
        /// Throws for a dynamic page URL, or for a URL that is neither js nor css. URL parts add
        /// their version number as a factor and inline results add their MD5. The name is
        /// id_MD5(joined factors) plus the extension of the last URL part, so a group made only of
        /// results gets no extension.
        /// </summary>
        private static string Merge(string id, List<StaticizePart> parts) {
            var factors = new List<string>();
            var urls = new List<string>();
            var results = new List<string>();
            var fileExt = string.Empty;
            parts.ForEach(part => {
                if (part.Url.IsDynamicPageUrl()) {
                    throw new Exception("动态页不支持合并");
                }

                if (!string.IsNullOrEmpty(part.Url) && !part.Url.IsJavaScriptUrl() && !part.Url.IsCssUrl()) {
                    throw new Exception("只支持js文件或css文件的同类型合并");
                }
                if (!string.IsNullOrEmpty(part.Url)) {
                    fileExt = part.Url.GetFileExtension();
                    factors.Add(part.Url.GetUrlVersionNo());
                    urls.Add(part.Url);
                    return;
                }
                if (!string.IsNullOrEmpty(part.Result)) {
                    factors.Add(part.Result.MD5());
                    results.Add(part.Result);
                    return;
                }
            });
            var fileName = string.Format("{0}_{1}{2}", id, string.Concat(factors).MD5(), fileExt);
            // A null context gives the shared "IgnoreUser/IgnorePageName" folder, so merged files
            // do not vary by user or page. CSS files are placed in the theme folder instead.
            var dir = GetTempFileDir(null);
            if (fileExt.ToLower().Contains("css")) {
                dir = "~/App_Themes/Ufida";
            }
            var fullName = string.Format("{0}/{1}", dir, fileName);
            // An existing file with the same hashed name is reused without reading any sources.
            if (TempFileManager.Exists(fullName)) {
                return TempFileManager.FixUrl(fullName);
            }

            var sb = new StringBuilder();
            // The header lists the factors. All URL contents follow in order, then all inline
            // results, whatever their order among the parts.
            sb.Append("/*====\r\n" + string.Join("\r\n", factors) + "\r\n=====*/\r\n");
            urls.ForEach(url => {
                sb.Append(UrlResxReader.Read(url));
            });
            results.ForEach(r => sb.Append(r));
            TempFileManager.Create(fullName, sb.ToString(), false);
            return TempFileManager.FixUrl(fullName);
        }

        private static Tuple<bool, string, string> CheckTempFile(StaticizeContext context) {
            var fileName = GetTempFileName(context);
            var dir = GetTempFileDir(context);
            var fullName = string.Format("{0}/{1}", dir, fileName);
            if (TempFileManager.Exists(fullName)) {
                return new Tuple<bool, string, string>(true, TempFileManager.FixUrl(fullName) + context.RequestUrl.Query, fullName);
            } else {
                return new Tuple<bool, string, string>(false, string.Empty, fullName);
            }
        }

        /// <summary>
        /// With no parts the name is empty, so the path ends in "/". Factors start with
        /// TempFileNameFactors and the current page's version, then each part adds its version or
        /// its Result's MD5. A static URL part without a MergeId adds no factor.
        /// </summary>
        private static string GetTempFileName(StaticizeContext context) {
            if (context == null || context.Parts == null || context.Parts.Count == 0) {
                return string.Empty;
            }
            var factors = new List<string>();
            factors.AddRange(context.TempFileNameFactors);
            factors.Add(context.RequestUrl.LocalPath.GetUrlVersionNo()); //当前输出的文件也参与计算
            context.Parts.ForEach(part => {
                if (!string.IsNullOrEmpty(part.MergeId) && !string.IsNullOrEmpty(part.Url) && !part.Url.IsDynamicPageUrl()) {
                    factors.Add(part.Url.GetUrlVersionNo()); //会读取版本，防止使用过期缓存
                    return;
                }
                if (!string.IsNullOrEmpty(part.Url) && part.Url.IsDynamicPageUrl()) {
                    factors.Add(part.Url.GetUrlVersionNo()); //会读取版本，防止使用过期缓存
                    return;
                }
                if (string.IsNullOrEmpty(part.Url) && !string.IsNullOrEmpty(part.Result)) {
                    factors.Add(part.Result.MD5());
                    return;
                }
            });

            // The whole name is upper-cased, including the prefix and the ".HTML" extension.
            return string.Format("{0}_{1}.html", context.TempFileNamePrefix, string.Concat(factors).MD5()).ToUpper();
        }

        //根据请求上下文得到生成文件的存放文件夹
        private static string GetTempFileDir(StaticizeContext context) {
            if (context == null) {
                return "IgnoreUser/IgnorePageName";
            }
            //用户段
            var dirUser = "IgnoreUser";
            if (!context.IngoreAuth) {
                // A null UserName falls back to IgnoreUser, as does IngoreAuth being set.
                dirUser = TPContextHelper.GetCurrentUserInfo().UserName ?? "IgnoreUser";
            }
            //页面段
            var dirPage = "IgnorePageName";
            if (!context.IngorePageName && context.RequestUrl.Segments.Length > 0) {
                var pageName = context.RequestUrl.Segments[context.RequestUrl.Segments.Length - 1];
                // The page segment is the last path segment up to its first dot, when that dot is
                // not the first character. For example, "/app/Order.aspx" gives "Order", while
                // "/app/list/" has no dot and keeps IgnorePageName.
                if (pageName.IndexOf(".", StringComparison.OrdinalIgnoreCase) > 0) {
                    dirPage = pageName.Substring(0, pageName.IndexOf("."));
                }
            }
            return string.Format("{0}/{1}", dirUser, dirPage);
        }
    }
}
