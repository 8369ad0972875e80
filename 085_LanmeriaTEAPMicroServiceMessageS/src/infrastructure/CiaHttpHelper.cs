/*
 * Fetches an enterprise's service subscriptions by card number from the CIA HTTP service and maps
 * the JSON reply into OrgSubscribeInfo and SubscribeInfo objects. GetOrgSubscribesByCardNo builds
 * a query string with the app credentials through GenerateUrlAndParams and posts it with one
 * shared HttpClient, blocking for the result. It logs the exchange through TraceHelper and returns
 * null unless the reply reports success. GenerateSubscribeInfo converts each element of entSubApps
 * and recurses into extraLicense. The static constructor sets the endpoint once from the
 * ciaBaseUrl app setting plus a fixed path.
 */
using Lanmeria.T.EAP.MicroService.MessageSubscribe.Host.infrastructure;
using Lanmeria.T.EAP.MicroService.MessageSubscribe.TCBuyInfo;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net.Http;
using System.Net.Http.Headers;

namespace Lanmeria.T.EAP.MicroService.MessageSubscribe.infrastructure
{
    public class CiaHttpHelper
    {
        /// <summary>
        /// Full endpoint URL set by the static constructor; it is public and not readonly, so other
        /// code can replace it.
        /// </summary>
        public static string CiaUrl;//cia接口地址
        private static readonly string tcAppKey;
        private static readonly string tcAppSecret;
        private static readonly string tcAppId;
        /// <summary>
        /// One client is reused for every request instead of one per call.
        /// </summary>
        private static readonly HttpClient CiaHttpClient = new HttpClient();

        static CiaHttpHelper()
        {
            tcAppKey = "YOUR_APP_KEY";
            tcAppSecret = "YOUR_APP_SECRET";
            tcAppId = "YOUR_APP_ID";   
            CiaUrl = ConfigurationManager.AppSettings["ciaBaseUrl"] + "/special_api/v1/subscribe/findEntSubscribesByCardNo";
        }
        #region 根据卡号获取企业服务订阅信息 OrgSubscribeInfo
        public static OrgSubscribeInfo GetOrgSubscribesByCardNo(string cardNo)
        {
            OrgSubscribeInfo resultOrgSubData = null;

            var url = CiaUrl;
            var dic = new Dictionary<string, string>
            {
                { "appKey", tcAppKey },
                { "appSecret", tcAppSecret },
                { "cardNo", cardNo }
            };
            // All parameters, including the secret, travel in the query string of a POST that has
            // no body.
            var paramStr = GenerateUrlAndParams(url, dic);

            var httpClient = CiaHttpClient;
            string responseString;
            using (var request = new HttpRequestMessage(HttpMethod.Post, paramStr))
            {
                // Passes the current trace id along in the tctraceid header.
                request.Headers.Add("tctraceid", TraceHelper.GetCurrentTraceId().ToString());
                // Both the send and the body read block on .Result, so the method is synchronous.
                // Network errors surface here as exceptions, because nothing in this method
                // catches them.
                var res = httpClient.SendAsync(request);
                using (var response = res.Result)
                {
                    responseString = response.Content.ReadAsStringAsync().Result;
                }
            }
            // The logged URL has the secret replaced by asterisks, while the raw response is
            // logged as received.
            TraceHelper.Log(new Dictionary<string, object> {
                { "name","CiaHttpHelper.GetOrgSubscribesByCardNo"},
                { "cardNo",cardNo},
                { "result",responseString },
                { "paramStr",paramStr.Replace(tcAppSecret, "******") }
            });
            JObject json = JsonConvert.DeserializeObject<JObject>(responseString);
            // Success needs a result field whose text equals true in any letter case, and no
            // errorCode field. For example {"result":"TRUE"} passes, while
            // {"result":true,"errorCode":"x"} fails and returns null.
            if (json["result"] == null || !"true".Equals(Convert.ToString(json["result"]), StringComparison.InvariantCultureIgnoreCase) || json["errorCode"] != null)
            {
                Serilog.Log.Logger.Warning($"cia接口调用GetOrgSubscribesByCardNo失败，result:{responseString}");
                return resultOrgSubData;
            }

            resultOrgSubData = new OrgSubscribeInfo();
            resultOrgSubData.orgId = Convert.ToString(json["orgId"]);
            resultOrgSubData.entSubApps = new List<SubscribeInfo>();
            // entSubApps is read as an array, and each element maps to one SubscribeInfo in the
            // same order.
            var entSubApps = json["entSubApps"] as JArray;
            for (int i = 0; i < entSubApps.Count; i++)
            {
                resultOrgSubData.entSubApps.Add(GenerateSubscribeInfo(entSubApps[i] as JObject));
            }
            return resultOrgSubData;
        }
        /// <summary>
        /// 生成服务订阅信息
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        private static SubscribeInfo GenerateSubscribeInfo(JObject json)
        {
            SubscribeInfo eSipI = new SubscribeInfo();

            // authItems may arrive as a JSON object or as a string containing one. A string is
            // parsed first, and every value is stored as its string form.
            if (json["authItems"] != null)
            {
                eSipI.authItems = new Dictionary<string, object>();
                var authItemsJToken = json["authItems"];
                JObject authItemsJObj = null;
                if (authItemsJToken.Type == JTokenType.String)
                {
                    authItemsJObj = JsonConvert.DeserializeObject<JObject>(Convert.ToString(authItemsJToken));
                }
                else
                {
                    authItemsJObj = authItemsJToken as JObject;
                }
                foreach (KeyValuePair<string, JToken> kv in authItemsJObj)
                {
                    eSipI.authItems[kv.Key] = Convert.ToString(kv.Value);
                }
            }
            // Each remaining field is copied as a string only when its key is present, so absent
            // keys leave the property at its default.
            if (json["startDate"] != null)
            {
                eSipI.startDate = Convert.ToString(json["startDate"]);
            }
            if (json["appId"] != null)
            {
                eSipI.appId = Convert.ToString(json["appId"]);
            }
            if (json["status"] != null)
            {
                eSipI.status = Convert.ToString(json["status"]);
            }
            if (json["endDate"] != null)
            {
                eSipI.endDate = Convert.ToString(json["endDate"]);
            }
            if (json["type"] != null)
            {
                eSipI.type = Convert.ToString(json["type"]);
            }
            if (json["appName"] != null)
            {
                eSipI.appName = Convert.ToString(json["appName"]);
            }
            if (json["amount"] != null)
            {
                eSipI.amount = Convert.ToString(json["amount"]);
            }
            // extraLicense entries are mapped by recursion into this same method; a value that is
            // present but not an array yields an empty list.
            if (json["extraLicense"] != null)
            {
                eSipI.extraLicense = new List<SubscribeInfo>();
                var extlicjarr = json["extraLicense"] as JArray;
                if (extlicjarr != null)
                {
                    for (int i = 0; i < extlicjarr.Count; i++)
                    {
                        eSipI.extraLicense.Add(GenerateSubscribeInfo(extlicjarr[i] as JObject));
                    }
                }
            }
            if (json["subscribeId"] != null)
            {
                eSipI.subscribeId = Convert.ToString(json["subscribeId"]);
            }
            if (json["customAmount"] != null)
            {
                eSipI.customAmount = Convert.ToString(json["customAmount"]);
            }
            if (json["license"] != null)
            {
                eSipI.license = Convert.ToString(json["license"]);
            }
            if (json["displayName"] != null)
            {
                eSipI.displayName = Convert.ToString(json["displayName"]);
            }
            if (json["createTime"] != null)
            {
                eSipI.createTime = Convert.ToString(json["createTime"]);
            }
            if (json["subscribeType"] != null)
            {
                eSipI.subscribeType = Convert.ToString(json["subscribeType"]);
            }
            if (json["entId"] != null)
            {
                eSipI.entId = Convert.ToString(json["entId"]);
            }
            if (json["enterpriseName"] != null)
            {
                eSipI.enterpriseName = Convert.ToString(json["enterpriseName"]);
            }
            if (json["orgLanmeriaId"] != null)
            {
                eSipI.orgLanmeriaId = Convert.ToString(json["orgLanmeriaId"]);
            }            
            if (json["subscribeStatus"] != null)
            {
                eSipI.subscribeStatus = Convert.ToString(json["subscribeStatus"]);
            }
            if (json["customUnitName"] != null)
            {
                eSipI.customUnitName = Convert.ToString(json["customUnitName"]);
            }
            if (json["customDisplayName"] != null)
            {
                eSipI.customDisplayName = Convert.ToString(json["customDisplayName"]);
            }
            if (json["isvId"] != null)
            {
                eSipI.isvId = Convert.ToString(json["isvId"]);
            }
            if (json["description"] != null)
            {
                eSipI.description = Convert.ToString(json["description"]);
            }
            if (json["orderId"] != null)
            {
                eSipI.orderId = Convert.ToString(json["orderId"]);
            }

            return eSipI;
        }

        /// <summary>
        /// Joins pairs as key=value&amp; and then trims the trailing ampersand: appKey=a and
        /// cardNo=1 give url?appKey=a&amp;cardNo=1. Values are inserted as given, without URL
        /// encoding. An empty dictionary returns the url unchanged.
        /// </summary>
        private static string GenerateUrlAndParams(string url, Dictionary<string, string> dic)
        {
            string result = string.Empty;
            foreach (KeyValuePair<string, string> kv in dic)
            {
                result += string.Format("{0}={1}&", kv.Key, kv.Value);
            }
            if (string.IsNullOrWhiteSpace(result))
            {
                return url;
            }
            else
            {
                return url + "?" + result.TrimEnd(new char[] { '&' });
            }
        }
        #endregion
    }
}
