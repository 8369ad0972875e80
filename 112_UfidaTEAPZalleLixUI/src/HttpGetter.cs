/*
 * Reads named values from the current ASP.NET request and turns them into strings, numbers or
 * dates. The string getters take the raw value and throw when it matches StrRegex; otherwise they
 * pass it through HttpContentFilter.Replace to drop tag-like text, and GetID and GetCode build on
 * GetString. The numeric and date getters convert the value and fall back to -1, DateTime.Now or a
 * caller-supplied default. Overloads taking an HttpMethod read QueryString for GET or Form for
 * POST, and only when the request's RequestType equals that enum name. Every method reads
 * HttpContext.Current, so calls belong on a request thread.
 */
using System;
using System.Text.RegularExpressions;
using System.Web;

namespace Ufida.T.EAP.ZalleLix.UI
{
    /// <summary>
    /// 描述：RequestSafe 的摘要说明。 
    /// </summary>
    public class HttpGetter
    {
        #region 安全请求
        /// <summary>
        /// 注入式攻击
        /// </summary>
        private const string StrRegex = @"((https|http|ftp|rtsp|mms){1}?:)|" +
            "<[^>]+?style=[\\w]+?:expression\\(|" +  //CSS表达式
            "\\b(alert|confirm|prompt|eval|atob|btoa|console.)\\b|^\\+/v(8|9)|" +  //常用JavaScript
            "<[^>]*?=[^>]*?&#[^>]*?>|" +  //实体标记
            @"\b(and|or)\b.{1,6}?(=|>|<|\bin\b|\blike\b)|" +
            @"/\*.+?\*/|<\s*iframe\b|\s*href\b|<\s*script\b|<\s*img\b|" +
            @"\bEXEC\b|\bxp_cmdshell\b|[\s]\bSELECT[\s+]|UPDATE.+?SET|INSERT\s+INTO.+?VALUES|(\bSELECT\b[\s+]|\bDELETE\b[\s+]).+?FROM|" +
            @"(CREATE|ALTER|DROP|TRUNCATE)\s+(TABLE|DATABASE)";
        /// <summary>
        /// 能获取传递过来的ID值
        /// </summary>
        /// <param name="requestParam"></param>
        /// <returns></returns>
        public static String GetID(String requestParam)
        {
            // Because the value comes through GetString, dangerous text has already thrown and
            // tags are already stripped, and an absent or empty parameter arrives here as "".
            String id = HttpGetter.GetString(requestParam);
            // Hex digits match in either case, because the pattern ignores case.
            Regex guidRegEx = new Regex("^[A-F0-9]{8}(-[A-F0-9]{4}){3}-[A-F0-9]{12}$", RegexOptions.Compiled | RegexOptions.IgnoreCase);
            // Only the plain 8-4-4-4-12 hex digit form passes; a GUID wrapped in braces or written
            // without hyphens fails here and falls through to the integer test.
            if (guidRegEx.IsMatch(id))
            {
                return id;
            }
            int a = 0;
            // int.TryParse uses integer style in the current culture, so a leading sign and
            // surrounding spaces pass: " 42 " is accepted and returned with its spaces, since the
            // original text and not a is returned. Text beyond the int range, such as
            // "99999999999", fails and reaches the throw.
            if (int.TryParse(id, out a))
            {
                return id;
            }
            // Reached for "" and any other text. Callers must catch this
            // exception.
            throw new Exception("不是有效ID");
        }
        /// <summary>
        /// 能获取code值
        /// </summary>
        /// <param name="requestParam"></param>
        /// <returns></returns>
        public static String GetCode(String requestParam)
        {
            // Applies no format check beyond GetString, so any value that passes the screen is
            // returned with its tags removed.
            return HttpGetter.GetString(requestParam);
        }

        /// <summary>
        /// 安全取得一个请求传过来的参数值
        /// </summary>
        /// <param name="requestParam"></param>
        /// <returns></returns>
        public static String GetString(String requestParam)
        {
            // Params searches the query string, form, cookies and server variables together. When
            // a key occurs in several of them, the values come back joined by commas, so ?id=1
            // with a form field id=2 yields "1,2", which GetID then rejects.
            string request = Convert.ToString(HttpContext.Current.Request.Params[requestParam]);
            if (string.IsNullOrEmpty(request))
            {
                return "";
            }
            // The screen runs on the raw value before tag stripping, so "<script>" throws here
            // rather than being quietly removed. A tag the pattern does not name, such as
            // "<b>x</b>", passes and becomes "x".
            if (Regex.IsMatch(request, HttpGetter.StrRegex, RegexOptions.IgnoreCase))
            {
                throw new Exception("有危险数据！");
            }
           
            return HttpContentFilter.Replace(request);
        }
        /// <summary>
        /// 安全取得一个请求传过来的参数值
        /// </summary>
        /// <param name="requestParam">请求参数Key</param>
        /// <param name="_Method">请求类型POST GET</param>
        /// <returns></returns>
        public static String GetString(String requestParam, HttpMethod _Method)
        {
            String request = "";
            // RequestType holds the request's HTTP method, and this text comparison with the enum
            // name is case-sensitive. Asking for POST during a GET request therefore yields ""
            // without looking at either collection.
            if (_Method.ToString() == HttpContext.Current.Request.RequestType.ToString())
            {
                switch (_Method)
                {
                    case HttpMethod.GET:
                        if (HttpContext.Current.Request.QueryString != null)
                        {
                            try
                            {
                                // A missing key makes the indexer return null, and calling
                                // ToString on it throws; the catch turns that into "", which the
                                // empty check below returns directly.
                                request = HttpContext.Current.Request.QueryString[requestParam].ToString();
                            }
                            catch (Exception)
                            {
                                request = "";
                            }
                        }
                        break;
                    case HttpMethod.POST:
                        if (HttpContext.Current.Request.Form != null)
                        {
                            try
                            {
                                // Form holds only the posted form fields, so a value sent in the
                                // query string of a POST request is not seen here.
                                request = HttpContext.Current.Request.Form[requestParam].ToString();
                            }
                            catch (Exception)
                            {
                                request = "";
                            }
                        }
                        break;
                }
            }
            else
            {
                request = "";
            }
            if (string.IsNullOrEmpty(request))
            {
                return "";
            }
            // Like GetString, this overload runs StrRegex before stripping tags.
            if (Regex.IsMatch(request, HttpGetter.StrRegex, RegexOptions.IgnoreCase))
            {
                throw new Exception("有危险数据！");
            }
            return HttpContentFilter.Replace(request);
        }
        /// <summary>
        /// 获取Int类型值
        /// </summary>
        /// <param name="requestParam"></param>
        /// <returns></returns>
        public static int GetInt(String requestParam)
        {
            try
            {
                // Convert.ToInt32 turns a null string into 0, so an absent parameter gives 0.
                // Empty, non-numeric or out-of-range text throws and gives -1: "" and "abc" both
                // yield -1, while "12" yields 12.
                return Convert.ToInt32(HttpContext.Current.Request.Params[requestParam]);
            }
            catch (Exception)
            {
                return -1;
            }
        }
        /// <summary>
        /// 获取Int类型值
        /// </summary>
        /// <param name="requestParam"></param>
        /// <returns></returns>
        public static int GetInt(String requestParam, int defaultValue)
        {
            try
            {
                // A missing parameter throws on ToString, so defaultValue is returned both for
                // absent and for text that fails to parse.
                return Convert.ToInt32(HttpContext.Current.Request.Params[requestParam].ToString());
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }
        /// <summary>
        /// 获取Int类型值
        /// </summary>
        /// <param name="requestParam"></param>
        /// <param name="_Method"></param>
        /// <returns></returns>
        public static int GetInt(String requestParam, HttpMethod _Method)
        {
            // A mismatched method gives -1, as do a missing key and unparsable text below, so a
            // genuine value of -1 cannot be told apart from a failure. This 0 survives only if the
            // chosen collection is null.
            int request = 0;
            if (_Method.ToString() == HttpContext.Current.Request.RequestType.ToString())
            {
                switch (_Method)
                {
                    case HttpMethod.GET:
                        if (HttpContext.Current.Request.QueryString != null)
                        {
                            try
                            {
                                // Accepts whole numbers only: "1.5" throws FormatException and
                                // becomes -1.
                                request = Convert.ToInt32(HttpContext.Current.Request.QueryString[requestParam].ToString());
                            }
                            catch (Exception)
                            {
                                request = -1;
                            }
                        }
                        break;
                    case HttpMethod.POST:
                        if (HttpContext.Current.Request.Form != null)
                        {
                            try
                            {
                                request = Convert.ToInt32(HttpContext.Current.Request.Form[requestParam].ToString());
                            }
                            catch (Exception)
                            {
                                request = -1;
                            }
                        }
                        break;
                }
            }
            else
            {
                request = -1;
            }
            return request;
        }

        /// <summary>
        /// 获取Int类型值
        /// </summary>
        /// <param name="requestParam"></param>
        /// <param name="_Method"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public static int GetInt(String requestParam, HttpMethod _Method, int defaultValue)
        {
            // Follows the same flow as the previous overload with defaultValue in place of -1, for
            // a method mismatch, a missing key and unparsable text alike.
            int request = 0;
            if (_Method.ToString() == HttpContext.Current.Request.RequestType.ToString())
            {
                switch (_Method)
                {
                    case HttpMethod.GET:
                        if (HttpContext.Current.Request.QueryString != null)
                        {
                            try
                            {
                                request = Convert.ToInt32(HttpContext.Current.Request.QueryString[requestParam].ToString());
                            }
                            catch (Exception)
                            {
                                request = defaultValue;
                            }
                        }
                        break;
                    case HttpMethod.POST:
                        if (HttpContext.Current.Request.Form != null)
                        {
                            try
                            {
                                request = Convert.ToInt32(HttpContext.Current.Request.Form[requestParam].ToString());
                            }
                            catch (Exception)
                            {
                                request = defaultValue;
                            }
                        }
                        break;
                }
            }
            else
            {
                request = defaultValue;
            }
            return request;
        }
        /// <summary>
        /// Double
        /// </summary>
        /// <param name="requestParam"></param>
        /// <returns></returns>
        public static Double GetDouble(String requestParam)
        {
            try
            {
                // As in GetInt, a null parameter converts to 0 rather than -1. Parsing follows the
                // server's current culture, so whether "1,5" or "1.5" is read as one and a half
                // depends on that culture.
                return Convert.ToDouble(HttpContext.Current.Request.Params[requestParam]);
            }
            catch (Exception)
            {
                return -1;
            }
        }
        /// <summary>
        /// Double
        /// </summary>
        /// <param name="requestParam"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public static Double GetDouble(String requestParam, double defaultValue)
        {
            try
            {
                // A missing parameter throws on ToString, so defaultValue is used for it as for
                // unparsable or out-of-range text.
                return Convert.ToDouble(HttpContext.Current.Request.Params[requestParam].ToString());
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }
        /// <summary>
        /// 获取Double类型值
        /// </summary>
        /// <param name="requestParam"></param>
        /// <param name="_Method"></param>
        /// <returns></returns>
        public static double GetDouble(string requestParam, HttpMethod _Method)
        {
            // Returns -1 on a method mismatch, a missing key or unparsable text, and returns 0
            // only if the chosen collection is null.
            double request = 0;
            if (_Method.ToString() == HttpContext.Current.Request.RequestType.ToString())
            {
                switch (_Method)
                {
                    case HttpMethod.GET:
                        if (HttpContext.Current.Request.QueryString != null)
                        {
                            try
                            {
                                request = Convert.ToDouble(HttpContext.Current.Request.QueryString[requestParam].ToString());
                            }
                            catch (Exception)
                            {
                                request = -1;
                            }
                        }
                        break;
                    case HttpMethod.POST:
                        if (HttpContext.Current.Request.Form != null)
                        {
                            try
                            {
                                request = Convert.ToDouble(HttpContext.Current.Request.Form[requestParam].ToString());
                            }
                            catch (Exception)
                            {
                                request = -1;
                            }
                        }
                        break;
                }
            }
            else
            {
                request = -1;
            }
            return request;
        }
        /// <summary>
        /// 获取Double类型值
        /// </summary>
        /// <param name="requestParam"></param>
        /// <param name="_Method"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public static double GetDouble(string requestParam, HttpMethod _Method, double defaultValue)
        {
            // Uses the GET/POST flow of GetInt with defaultValue, but with culture-dependent
            // double parsing.
            double request = 0;
            if (_Method.ToString() == HttpContext.Current.Request.RequestType.ToString())
            {
                switch (_Method)
                {
                    case HttpMethod.GET:
                        if (HttpContext.Current.Request.QueryString != null)
                        {
                            try
                            {
                                request = Convert.ToDouble(HttpContext.Current.Request.QueryString[requestParam].ToString());
                            }
                            catch (Exception)
                            {
                                request = defaultValue;
                            }
                        }
                        break;
                    case HttpMethod.POST:
                        if (HttpContext.Current.Request.Form != null)
                        {
                            try
                            {
                                request = Convert.ToDouble(HttpContext.Current.Request.Form[requestParam].ToString());
                            }
                            catch (Exception)
                            {
                                request = defaultValue;
                            }
                        }
                        break;
                }
            }
            else
            {
                request = defaultValue;
            }
            return request;
        }
        /// <summary>
        /// 获取Float类型值
        /// </summary>
        /// <param name="requestParam"></param>
        /// <returns></returns>
        public static float GetFloat(String requestParam)
        {
            try
            {
                // A null parameter converts to 0, while empty or unparsable text gives -1, as in
                // GetDouble.
                return Convert.ToSingle(HttpContext.Current.Request.Params[requestParam]);
            }
            catch (Exception)
            {
                return -1;
            }
        }
        /// <summary>
        /// 获取Float类型值
        /// </summary>
        /// <param name="requestParam"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public static float GetFloat(String requestParam, float defaultValue)
        {
            try
            {
                return Convert.ToSingle(HttpContext.Current.Request.Params[requestParam].ToString());
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }
        /// <summary>
        /// 获取Float类型值
        /// </summary>
        /// <param name="requestParam"></param>
        /// <param name="_Method"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public static float GetFloat(string requestParam, HttpMethod _Method, float defaultValue)
        {
            // Starting from defaultValue lets a method mismatch, or a null collection, return the
            // default without an else branch.
            float request = defaultValue;
            if (_Method.ToString() == HttpContext.Current.Request.RequestType.ToString())
            {
                switch (_Method)
                {
                    case HttpMethod.GET:
                        if (HttpContext.Current.Request.QueryString != null)
                        {
                            try
                            {
                                // A missing key throws on ToString, so it gives defaultValue, as
                                // in GetDouble.
                                request = Convert.ToSingle(HttpContext.Current.Request.QueryString[requestParam].ToString());
                            }
                            catch (Exception)
                            {
                                request = defaultValue;
                            }
                        }
                        break;
                    case HttpMethod.POST:
                        if (HttpContext.Current.Request.Form != null)
                        {
                            try
                            {
                                request = Convert.ToSingle(HttpContext.Current.Request.Form[requestParam].ToString());
                            }
                            catch (Exception)
                            {
                                request = defaultValue;
                            }
                        }
                        break;
                }
            }
            return request;
        }
        /// <summary>
        /// 获取Date类型值
        /// </summary>
        /// <param name="requestParam"></param>
        /// <returns></returns>
        public static DateTime GetDate(String requestParam)
        {
            DateTime request;
            try
            {
                // Convert.ToDateTime turns a null string into DateTime.MinValue, so an absent
                // parameter yields MinValue rather than now. A parsed "… 14:30" is cut to 00:00 of
                // that day by .Date, but the fallback for empty or unparsable text is DateTime.Now
                // with its time of day kept.
                request = Convert.ToDateTime(HttpContext.Current.Request.Params[requestParam]).Date;
            }
            catch (Exception)
            {
                request = DateTime.Now;
            }
            return request;
        }
        public static String GetDate(String requestParam, String defaultValue)
        {
            try
            {
                // The result uses the server culture's short date format. The caller's
                // defaultValue is returned as given, without reformatting, also for a missing
                // parameter, which throws on ToString.
                return Convert.ToDateTime(HttpContext.Current.Request.Params[requestParam].ToString()).Date.ToShortDateString();
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }
        /// <summary>
        /// 获取Date类型值
        /// </summary>
        /// <param name="requestParam"></param>
        /// <param name="_Method"></param>
        /// <returns></returns>
        public static DateTime GetDate(String requestParam, HttpMethod _Method)
        {
            // Unlike GetDate(String), this overload keeps the parsed time of day, because
            // DateTime.Parse is used without .Date. Every failure, including a method mismatch and
            // a missing key, yields the current time.
            DateTime request = DateTime.Now;
            if (_Method.ToString() == HttpContext.Current.Request.RequestType.ToString())
            {
                switch (_Method)
                {
                    case HttpMethod.GET:
                        if (HttpContext.Current.Request.QueryString != null)
                        {
                            try
                            {
                                // DateTime.Parse reads the text in the server's current culture,
                                // so that culture decides an ambiguous day and month order.
                                request = DateTime.Parse(HttpContext.Current.Request.QueryString[requestParam].ToString());
                            }
                            catch (Exception)
                            {
                                request = DateTime.Now;
                            }
                        }
                        break;
                    case HttpMethod.POST:
                        if (HttpContext.Current.Request.Form != null)
                        {
                            try
                            {
                                request = DateTime.Parse(HttpContext.Current.Request.Form[requestParam].ToString());
                            }
                            catch (Exception)
                            {
                                request = DateTime.Now;
                            }
                        }
                        break;
                }
            }
            else
            {
                request = DateTime.Now;
            }
            return request;
        }

        /// <summary>
        /// Member names are compared as text with Request.RequestType, so they must stay spelled
        /// exactly as the uppercase HTTP method names. A request with any other method matches
        /// neither member and takes the mismatch branches.
        /// </summary>
        public enum HttpMethod
        {
            GET,
            POST
        }


        #endregion
    }
}
