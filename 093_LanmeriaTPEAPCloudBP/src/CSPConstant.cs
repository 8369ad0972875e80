/*
 * Exposes platform credentials, service URLs and a timeout as static properties, all read from one
 * shared parameter dictionary, CSPConstants. The static constructor calls LoadConfig, which takes
 * the dictionary from the distributed cache or, on a miss, builds it from the ParameterList JSON
 * returned by the basic-settings service and writes it back to the cache. Each string getter from
 * AppKey to MTLinkServerUrl memoises its value in a private static field. It reloads the
 * dictionary when both the field and the key are missing, and falls back to
 * ConfigurationUtility.GetConfigValue under the same key when the result is null or empty.
 * CSPTimeOut re-reads the dictionary on every call and defaults to 3000. CloudHostControllerUrl
 * and OpenApiMiddleGroundUrl use only the dictionary plus a fixed default URL.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace Lanmeria.TP.EAP.Cloud.BP
{
    public class CSPConstant
    {
        /// <summary>
        /// Key under which LoadConfig reads and writes the whole parameter dictionary in the
        /// distributed cache.
        /// </summary>
        private static string configCacheKey = "CSPConstantConfig";
        /// <summary>
        /// LoadConfig replaces this reference each time it runs, so every getter must read it
        /// afresh rather than keep a copy. Entries built here hold strings, but a dictionary from
        /// the cache may hold any object, which is why the getters call ToString.
        /// </summary>
        public static Dictionary<string, object> CSPConstants;
        /// <summary>
        /// Memo fields for the string getters. Null means not yet resolved. Once a getter stores a
        /// non-empty value, it returns that value for the life of the type and ignores later
        /// reloads of CSPConstants.
        /// </summary>
        private static string _appKey;
        private static string _appSecret;
        private static string _clientID;
        private static string _clientSecret;
        private static string _cSPUrl;
        private static string _ccpUrl;
        private static string _productUrl;
        private static string _controlPlatformUrl;
        private static string _ydzeeOcrUrl;
        /// <summary>
        /// Zero doubles as "unset". The CSPTimeOut getter turns a zero result into 3000.
        /// </summary>
        private static int _csptimeOut;
        private static string _communityUrl;
        private static string _gzqLoginUrl;
        private static string _gzqUrl;
        private static string _gzqDownLoadUrl;
        private static string _emailRegTransferUrl;
        private static string _saasLoginUrl;
        private static string _bizSystemUrl;
        private static string _voucherOcrUrl;
        private static string _domainUrl;
        private static string _registerUrl;
        private static string _tplusUrl;
        private static string _advUrl;
        private static string _tcToolUrl;
        private static string _mcpUrl;
        private static string _yKJ_EUC;
        private static string _yKJ_PT;
        private static string _yKJ_EC;
        private static string _yKJ_ThirdUCId;
        private static string _cloudServerUrl;
        private static string _mtLinkServerUrl;
        private static string _cloudHostControllerUrl;
        private static string _openApiMiddleGroundUrl;

        /// <summary>
        ///格式托管解析接口Url
        /// </summary>
        public static string BigDataUrl { get; private set; }

        /// <summary>
        /// Runs before the first access to any static member, so every getter can assume
        /// CSPConstants is non-null. If LoadConfig throws here, the type fails to initialise and
        /// each later access throws TypeInitializationException.
        /// </summary>
        static CSPConstant()
        {
            LoadConfig();
        }

        /// <summary>
        /// 初始化服务端系统配置参数
        /// </summary>
        private static void LoadConfig()
        {
            // Keeps CSPConstants non-null even if a later step throws. On a reload, an existing
            // non-empty dictionary stays in place until the final assignment swaps it.
            if (CSPConstants == null || CSPConstants.Count <= 0)
            {
                CSPConstants = new Dictionary<string, object>();
            }
            // The loaded dictionary replaces whatever reference CSPConstants held once the load is
            // complete. The as-cast yields
            // null both when the key is absent and when the cached object is not a
            // Dictionary<string, object>. Either case falls through to the settings service.
            var config = DistributedCacheHelper.GetDistributedCache(configCacheKey) as Dictionary<string, object>;
            // Only a cache miss reaches the settings service. A cached dictionary is used as it
            // is, even an empty one.
            if (config == null)
            {
                // The service is resolved from the container on each cache miss, so
                // getter-triggered reloads with an expired cache entry call it again.
                TP.EAP.Core.Service.BasicSetting1Service basicSetting1Service = ContainerHelper.GetDictContainerComponent<TP.EAP.Core.Service.BasicSetting1Service>();
                WebResult ret = basicSetting1Service.GetBasicSetting1Info(1880000);
                // A null result, null JSON or missing ParameterList all leave config null, which
                // is turned into an empty dictionary further down.
                if (ret != null && ret.getJsonValue() != null && ret.getJsonValue().getString("ParameterList") != null)
                {
                    var jBasicSettingList = ret.getJsonValue().getString("ParameterList");
                    // An empty ParameterList string skips parsing, so config stays null at this
                    // point.
                    if (!string.IsNullOrEmpty(jBasicSettingList))
                    {
                        config = new Dictionary<string, object>();
                        // JArray.Parse throws when the string is not a JSON array. The exception
                        // propagates before CSPConstants is replaced, so the previous dictionary
                        // remains.
                        foreach (var token in JArray.Parse(jBasicSettingList))
                        {
                            var item = token as JObject;
                            // A parameter with a code but no ParameterValue is stored with an
                            // empty string. For example, {"ParameterCode":"AppKey"} yields
                            // "AppKey" → "", which the getters treat as empty and resolve from
                            // ConfigurationUtility instead.
                            string param = string.Empty, value = string.Empty;
                            // Array elements that are not JSON objects, or that lack
                            // ParameterCode, are skipped entirely.
                            if (item != null && item.GetValue("ParameterCode") != null)
                            {
                                param = item.GetValue("ParameterCode").ToString();
                                if (item.GetValue("ParameterValue") != null)
                                {
                                    value = item.GetValue("ParameterValue").ToString();
                                }
                                // Indexer assignment lets a repeated ParameterCode overwrite the
                                // earlier entry, so the last occurrence wins. Values come from
                                // JToken.ToString, so a numeric 5000 is stored as the string
                                // "5000".
                                config[param] = value;
                            }
                        }
                    }
                    // Writing the parsed dictionary back lets later LoadConfig calls, including
                    // those triggered by getters, be served from the cache without calling the
                    // service.
                    DistributedCacheHelper.UpdateDistributedCache(configCacheKey, config);
                }
            }
            // Reached when neither the cache nor the service produced a dictionary. The getters
            // then depend on their own fallbacks.
            if (config == null)
            {
                config = new Dictionary<string, object>();
            }
            // Single reference swap. Code still holding the old dictionary keeps seeing the old
            // contents.
            CSPConstants = config;
        }

        /// <summary>
        ///应用Key
        /// </summary>
        public static string AppKey
        {
            get
            {
                // A reload happens only when nothing is memoised and the key is absent. Because
                // LoadConfig consults the cache first, a reload usually reads the cached
                // dictionary rather than calling the service.
                if (_appKey == null && !CSPConstants.ContainsKey("AppKey"))
                {
                    LoadConfig();
                }

                // A key present with a null value skips the copy, leaves the field null, and drops
                // through to the ConfigurationUtility fallback.
                if (_appKey == null && CSPConstants.ContainsKey("AppKey") && CSPConstants["AppKey"] != null)
                {
                    _appKey = CSPConstants["AppKey"].ToString();
                }
                // Covers both a missing entry and an empty string from the settings. The entry ""
                // leads to the config value for "AppKey". A memoised empty string repeats this
                // lookup on every read but never triggers a reload.
                if (string.IsNullOrEmpty(_appKey))
                {
                    _appKey = ConfigurationUtility.GetConfigValue("AppKey");
                }
                return _appKey;
            }
        }

        /// <summary>
        ///应用密钥
        /// </summary>
        public static string AppSecret
        {
            get
            {
                // A key that is present but null does not trigger a reload here. Only an absent
                // key does.
                if (_appSecret == null && !CSPConstants.ContainsKey("AppSecret"))
                {
                    LoadConfig();
                }

                // Stored as the entry's ToString, so a non-string object from the cache yields its
                // string form.
                if (_appSecret == null && CSPConstants.ContainsKey("AppSecret") && CSPConstants["AppSecret"] != null)
                {
                    _appSecret = CSPConstants["AppSecret"].ToString();
                }
                if (string.IsNullOrEmpty(_appSecret))
                {
                    // The field keeps whatever the fallback returns. If that is null, the next
                    // read finds both field and key missing and runs LoadConfig again.
                    _appSecret = ConfigurationUtility.GetConfigValue("AppSecret");
                }

                return _appSecret;
            }
        }

        /// <summary>
        ///应用程序ID
        /// </summary>
        public static string ClientID
        {
            get
            {
                // After the static constructor has loaded settings that include ClientID, this
                // check normally fails on the first read, so no reload happens.
                if (_clientID == null && !CSPConstants.ContainsKey("ClientID"))
                {
                    LoadConfig();
                }

                if (_clientID == null && CSPConstants.ContainsKey("ClientID") && CSPConstants["ClientID"] != null)
                {
                    _clientID = CSPConstants["ClientID"].ToString();
                }
                if (string.IsNullOrEmpty(_clientID))
                {
                    // Once this returns a non-empty value, ClientID no longer reflects later
                    // changes to the settings or the cache.
                    _clientID = ConfigurationUtility.GetConfigValue("ClientID");
                }

                return _clientID;
            }
        }

        /// <summary>
        ///应用程序密钥
        /// </summary>
        public static string ClientSecret
        {
            get
            {
                // Later LoadConfig runs triggered by other getters replace CSPConstants but never
                // clear this field.
                if (_clientSecret == null && !CSPConstants.ContainsKey("ClientSecret"))
                {
                    LoadConfig();
                }

                if (_clientSecret == null && CSPConstants.ContainsKey("ClientSecret") && CSPConstants["ClientSecret"] != null)
                {
                    _clientSecret = CSPConstants["ClientSecret"].ToString();
                }

                // Reached on the first read whenever the settings lacked a usable value. From then
                // on, the memoised result short-circuits all three checks.
                if (string.IsNullOrEmpty(_clientSecret))
                {
                    _clientSecret = ConfigurationUtility.GetConfigValue("ClientSecret");
                }


                return _clientSecret;
            }
        }

        /// <summary>
        ///CSP 地址
        /// </summary>
        public static string CSPUrl
        {
            get
            {
                // The dictionary key, the memo field and the fallback key are the same string, so
                // one settings entry or one config entry with that exact name is enough.
                if (_cSPUrl == null && !CSPConstants.ContainsKey("CSPUrl"))
                {
                    LoadConfig();
                }

                if (_cSPUrl == null && CSPConstants.ContainsKey("CSPUrl") && CSPConstants["CSPUrl"] != null)
                {
                    _cSPUrl = CSPConstants["CSPUrl"].ToString();
                }
                // A CSPUrl entry that is an empty string in the settings is treated like a missing
                // one.
                if (string.IsNullOrEmpty(_cSPUrl))
                {
                    _cSPUrl = ConfigurationUtility.GetConfigValue("CSPUrl");
                }
                return _cSPUrl;
            }
        }

        /// <summary>
        ///CCP 地址
        /// </summary>
        public static string CCPUrl
        {
            get
            {
                // Dictionary lookups use the default case-sensitive comparer, so the ParameterCode
                // must be exactly "CCPUrl".
                if (_ccpUrl == null && !CSPConstants.ContainsKey("CCPUrl"))
                {
                    LoadConfig();
                }

                if (_ccpUrl == null && CSPConstants.ContainsKey("CCPUrl") && CSPConstants["CCPUrl"] != null)
                {
                    _ccpUrl = CSPConstants["CCPUrl"].ToString();
                }
                if (string.IsNullOrEmpty(_ccpUrl))
                {
                    _ccpUrl = ConfigurationUtility.GetConfigValue("CCPUrl");
                }
                return _ccpUrl;
            }
        }

        /// <summary>
        ///产品线地址
        /// </summary>
        public static string ProductUrl
        {
            get
            {
                // A missing ProductUrl key reloads the dictionary on every read until a non-null
                // value has been memoised.
                if (_productUrl == null && !CSPConstants.ContainsKey("ProductUrl"))
                {
                    LoadConfig();
                }

                if (_productUrl == null && CSPConstants.ContainsKey("ProductUrl") && CSPConstants["ProductUrl"] != null)
                {
                    _productUrl = CSPConstants["ProductUrl"].ToString();
                }
                if (string.IsNullOrEmpty(_productUrl))
                {
                    _productUrl = ConfigurationUtility.GetConfigValue("ProductUrl");
                }
                return _productUrl;
            }
        }

        /// <summary>
        /// 面向客户端支撑平台地址
        /// </summary>
        public static string ControlPlatformUrl
        {
            get
            {
                // The key differs from the property name. Both the settings ParameterCode and the
                // fallback config key must be the dotted "Control.Platform.url".
                if (_controlPlatformUrl == null && !CSPConstants.ContainsKey("Control.Platform.url"))
                {
                    LoadConfig();
                }

                if (_controlPlatformUrl == null && CSPConstants.ContainsKey("Control.Platform.url") && CSPConstants["Control.Platform.url"] != null)
                {
                    _controlPlatformUrl = CSPConstants["Control.Platform.url"].ToString();
                }
                if (string.IsNullOrEmpty(_controlPlatformUrl))
                {
                    _controlPlatformUrl = ConfigurationUtility.GetConfigValue("Control.Platform.url");
                }
                return _controlPlatformUrl;
            }
        }

        /// <summary>
        ///ocr识别 url
        /// </summary>
        public static string YdzeeOcrUrl
        {
            get
            {
                // Same resolution order as the other memoised getters: dictionary after an
                // optional reload, then ConfigurationUtility when the value is null or empty.
                if (_ydzeeOcrUrl == null && !CSPConstants.ContainsKey("YdzeeOcrUrl"))
                {
                    LoadConfig();
                }

                if (_ydzeeOcrUrl == null && CSPConstants.ContainsKey("YdzeeOcrUrl") && CSPConstants["YdzeeOcrUrl"] != null)
                {
                    _ydzeeOcrUrl = CSPConstants["YdzeeOcrUrl"].ToString();
                }
                if (string.IsNullOrEmpty(_ydzeeOcrUrl))
                {
                    _ydzeeOcrUrl = ConfigurationUtility.GetConfigValue("YdzeeOcrUrl");
                }
                return _ydzeeOcrUrl;
            }
        }

        /// <summary>
        ///平台超时时间
        /// </summary>
        public static int CSPTimeOut
        {
            get
            {
                // Unlike the string getters, there is no memo check. A missing key reloads the
                // dictionary on every read.
                if (!CSPConstants.ContainsKey("CSPTimeOut"))
                {
                    LoadConfig();
                }

                // The value "0" is skipped, so a previously parsed non-zero timeout is kept. A
                // zero value always ends as 3000 through the next check.
                if (CSPConstants.ContainsKey("CSPTimeOut") && CSPConstants["CSPTimeOut"] != null && CSPConstants["CSPTimeOut"].ToString() != "0")
                {
                    // Re-parsed on every read. The entry must be an integer string: "5000" gives
                    // 5000, while "" or "abc" makes int.Parse throw FormatException. A negative
                    // value such as "-1" passes through unchanged.
                    _csptimeOut = int.Parse(CSPConstants["CSPTimeOut"].ToString());
                }
                // Example: with no usable entry, the field stays 0 and the getter returns 3000
                // without consulting ConfigurationUtility.
                if (_csptimeOut == 0)
                {
                    _csptimeOut = 3000;
                }
                return _csptimeOut;
            }
        }

        /// <summary>
        ///社区区地址
        /// </summary>
        public static string CommunityUrl
        {
            get
            {
                // Follows the memoised pattern, so the first non-empty CommunityUrl sticks for the
                // life of the type.
                if (_communityUrl == null && !CSPConstants.ContainsKey("CommunityUrl"))
                {
                    LoadConfig();
                }

                if (_communityUrl == null && CSPConstants.ContainsKey("CommunityUrl") && CSPConstants["CommunityUrl"] != null)
                {
                    _communityUrl = CSPConstants["CommunityUrl"].ToString();
                }
                if (string.IsNullOrEmpty(_communityUrl))
                {
                    _communityUrl = ConfigurationUtility.GetConfigValue("CommunityUrl");
                }
                return _communityUrl;
            }
        }

        /// <summary>
        ///工资区登录地址  工薪区服务地址
        /// </summary>
        public static string GzqLoginUrl
        {
            get
            {
                // The key is spelled "GzqLoginurl" with a lowercase "url". Because the lookup is
                // case-sensitive, a ParameterCode of "GzqLoginUrl" would not match, and the same
                // spelling is used for the fallback config key.
                if (_gzqLoginUrl == null && !CSPConstants.ContainsKey("GzqLoginurl"))
                {
                    LoadConfig();
                }

                if (_gzqLoginUrl == null && CSPConstants.ContainsKey("GzqLoginurl") && CSPConstants["GzqLoginurl"] != null)
                {
                    _gzqLoginUrl = CSPConstants["GzqLoginurl"].ToString();
                }
                if (string.IsNullOrEmpty(_gzqLoginUrl))
                {
                    _gzqLoginUrl = ConfigurationUtility.GetConfigValue("GzqLoginurl");
                }
                return _gzqLoginUrl;
            }
        }

        /// <summary>
        ///工资区地址  工薪区管理地址
        /// </summary>
        public static string GzqUrl
        {
            get
            {
                // A GzqUrl entry holding null counts as present, so it skips the reload and goes
                // straight to the fallback.
                if (_gzqUrl == null && !CSPConstants.ContainsKey("GzqUrl"))
                {
                    LoadConfig();
                }

                if (_gzqUrl == null && CSPConstants.ContainsKey("GzqUrl") && CSPConstants["GzqUrl"] != null)
                {
                    _gzqUrl = CSPConstants["GzqUrl"].ToString();
                }
                if (string.IsNullOrEmpty(_gzqUrl))
                {
                    _gzqUrl = ConfigurationUtility.GetConfigValue("GzqUrl");
                }
                return _gzqUrl;
            }
        }

        /// <summary>
        ///工资区下载地址  工薪区远程应用管理地址
        /// </summary>
        public static string GzqDownLoadUrl
        {
            get
            {
                // Reload is attempted only while both the memo field is null and the key is
                // absent.
                if (_gzqDownLoadUrl == null && !CSPConstants.ContainsKey("GzqDownLoadUrl"))
                {
                    LoadConfig();
                }

                if (_gzqDownLoadUrl == null && CSPConstants.ContainsKey("GzqDownLoadUrl") && CSPConstants["GzqDownLoadUrl"] != null)
                {
                    _gzqDownLoadUrl = CSPConstants["GzqDownLoadUrl"].ToString();
                }
                if (string.IsNullOrEmpty(_gzqDownLoadUrl))
                {
                    _gzqDownLoadUrl = ConfigurationUtility.GetConfigValue("GzqDownLoadUrl");
                }
                return _gzqDownLoadUrl;
            }

        }

        /// <summary>
        ///邮箱接入地址
        /// </summary>
        public static string EmailRegTransferUrl
        {
            get
            {
                // Resolution is lazy: the first read of EmailRegTransferUrl, not the static
                // constructor, decides which source supplies the value.
                if (_emailRegTransferUrl == null && !CSPConstants.ContainsKey("EmailRegTransferUrl"))
                {
                    LoadConfig();
                }

                if (_emailRegTransferUrl == null && CSPConstants.ContainsKey("EmailRegTransferUrl") && CSPConstants["EmailRegTransferUrl"] != null)
                {
                    _emailRegTransferUrl = CSPConstants["EmailRegTransferUrl"].ToString();
                }
                if (string.IsNullOrEmpty(_emailRegTransferUrl))
                {
                    _emailRegTransferUrl = ConfigurationUtility.GetConfigValue("EmailRegTransferUrl");
                }
                return _emailRegTransferUrl;
            }

        }

        /// <summary>
        ///SAAS登录地址
        /// </summary>
        public static string SaasLoginUrl
        {
            get
            {
                // If every source yields null, each read of SaasLoginUrl repeats LoadConfig and
                // the ConfigurationUtility lookup.
                if (_saasLoginUrl == null && !CSPConstants.ContainsKey("SaasLoginUrl"))
                {
                    LoadConfig();
                }

                if (_saasLoginUrl == null && CSPConstants.ContainsKey("SaasLoginUrl") && CSPConstants["SaasLoginUrl"] != null)
                {
                    _saasLoginUrl = CSPConstants["SaasLoginUrl"].ToString();
                }
                if (string.IsNullOrEmpty(_saasLoginUrl))
                {
                    _saasLoginUrl = ConfigurationUtility.GetConfigValue("SaasLoginUrl");
                }
                return _saasLoginUrl;
            }

        }

        /// <summary>
        ///bizSystem地址
        /// </summary>
        public static string BizSystemUrl
        {
            get
            {
                // The memoised value is independent of the CSPConstants reference, so a later swap
                // does not change BizSystemUrl.
                if (_bizSystemUrl == null && !CSPConstants.ContainsKey("BizSystemUrl"))
                {
                    LoadConfig();
                }

                if (_bizSystemUrl == null && CSPConstants.ContainsKey("BizSystemUrl") && CSPConstants["BizSystemUrl"] != null)
                {
                    _bizSystemUrl = CSPConstants["BizSystemUrl"].ToString();
                }
                if (string.IsNullOrEmpty(_bizSystemUrl))
                {
                    _bizSystemUrl = ConfigurationUtility.GetConfigValue("BizSystemUrl");
                }
                return _bizSystemUrl;
            }

        }

        /// <summary>
        ///凭证影像地址
        /// </summary>
        public static string VoucherOcrUrl
        {
            get
            {
                // Same three-step resolution. An empty settings value for VoucherOcrUrl resolves
                // from ConfigurationUtility.
                if (_voucherOcrUrl == null && !CSPConstants.ContainsKey("VoucherOcrUrl"))
                {
                    LoadConfig();
                }

                if (_voucherOcrUrl == null && CSPConstants.ContainsKey("VoucherOcrUrl") && CSPConstants["VoucherOcrUrl"] != null)
                {
                    _voucherOcrUrl = CSPConstants["VoucherOcrUrl"].ToString();
                }
                if (string.IsNullOrEmpty(_voucherOcrUrl))
                {
                    _voucherOcrUrl = ConfigurationUtility.GetConfigValue("VoucherOcrUrl");
                }
                return _voucherOcrUrl;
            }

        }

        /// <summary>
        ///  域名二级地址
        /// </summary>
        public static string DomainUrl
        {
            get
            {
                // DomainUrl is taken from the settings dictionary before ConfigurationUtility, so
                // a non-empty settings entry overrides any config value.
                if (_domainUrl == null && !CSPConstants.ContainsKey("DomainUrl"))
                {
                    LoadConfig();
                }

                if (_domainUrl == null && CSPConstants.ContainsKey("DomainUrl") && CSPConstants["DomainUrl"] != null)
                {
                    _domainUrl = CSPConstants["DomainUrl"].ToString();
                }
                if (string.IsNullOrEmpty(_domainUrl))
                {
                    _domainUrl = ConfigurationUtility.GetConfigValue("DomainUrl");
                }
                return _domainUrl;
            }
        }
        /// <summary>
        ///社区注册地址
        /// </summary>
        public static string RegisterUrl
        {
            get
            {
                // Once RegisterUrl holds a non-empty value, neither CSPConstants nor
                // ConfigurationUtility is read again.
                if (_registerUrl == null && !CSPConstants.ContainsKey("RegisterUrl"))
                {
                    LoadConfig();
                }

                if (_registerUrl == null && CSPConstants.ContainsKey("RegisterUrl") && CSPConstants["RegisterUrl"] != null)
                {
                    _registerUrl = CSPConstants["RegisterUrl"].ToString();
                }
                if (string.IsNullOrEmpty(_registerUrl))
                {
                    _registerUrl = ConfigurationUtility.GetConfigValue("RegisterUrl");
                }
                return _registerUrl;
            }
        }

        /// <summary>
        ///经营分析.Tplus小智地址
        /// </summary>
        public static string TplusUrl
        {
            get
            {
                // A missing TplusUrl key can trigger a reload that also changes what other getters
                // see, since they share CSPConstants.
                if (_tplusUrl == null && !CSPConstants.ContainsKey("TplusUrl"))
                {
                    LoadConfig();
                }

                if (_tplusUrl == null && CSPConstants.ContainsKey("TplusUrl") && CSPConstants["TplusUrl"] != null)
                {
                    _tplusUrl = CSPConstants["TplusUrl"].ToString();
                }
                if (string.IsNullOrEmpty(_tplusUrl))
                {
                    _tplusUrl = ConfigurationUtility.GetConfigValue("TplusUrl");
                }
                return _tplusUrl;
            }
        }

        /// <summary>
        /// T+行业应用市场地址
        /// </summary>
        public static string AdvUrl
        {
            get
            {
                // AdvUrl uses the settings entry if non-null and non-empty, otherwise the config
                // value with the same key.
                if (_advUrl == null && !CSPConstants.ContainsKey("AdvUrl"))
                {
                    LoadConfig();
                }

                if (_advUrl == null && CSPConstants.ContainsKey("AdvUrl") && CSPConstants["AdvUrl"] != null)
                {
                    _advUrl = CSPConstants["AdvUrl"].ToString();
                }
                if (string.IsNullOrEmpty(_advUrl))
                {
                    _advUrl = ConfigurationUtility.GetConfigValue("AdvUrl");
                }
                return _advUrl;
            }
        }

        /// <summary>
        /// T+自定义接口工具
        /// </summary>
        public static string TcToolUrl
        {
            get
            {
                // The ParameterCode must match "TcToolUrl" exactly, including case.
                if (_tcToolUrl == null && !CSPConstants.ContainsKey("TcToolUrl"))
                {
                    LoadConfig();
                }

                if (_tcToolUrl == null && CSPConstants.ContainsKey("TcToolUrl") && CSPConstants["TcToolUrl"] != null)
                {
                    _tcToolUrl = CSPConstants["TcToolUrl"].ToString();
                }
                if (string.IsNullOrEmpty(_tcToolUrl))
                {
                    _tcToolUrl = ConfigurationUtility.GetConfigValue("TcToolUrl");
                }
                return _tcToolUrl;
            }
        }

        /// <summary>
        /// T+Mcp页面地址
        /// </summary>
        public static string McpUrl
        {
            get
            {
                // McpUrl follows the same lazy, memoised lookup as AppKey.
                if (_mcpUrl == null && !CSPConstants.ContainsKey("McpUrl"))
                {
                    LoadConfig();
                }

                if (_mcpUrl == null && CSPConstants.ContainsKey("McpUrl") && CSPConstants["McpUrl"] != null)
                {
                    _mcpUrl = CSPConstants["McpUrl"].ToString();
                }
                if (string.IsNullOrEmpty(_mcpUrl))
                {
                    _mcpUrl = ConfigurationUtility.GetConfigValue("McpUrl");
                }
                return _mcpUrl;
            }
        }

        /// <summary>
        /// EUC服务
        /// </summary>
        public static string YKJ_EUC
        {
            get
            {
                // Key, memo field and fallback all use the literal "YKJ_EUC". A settings entry
                // under another casing is ignored.
                if (_yKJ_EUC == null && !CSPConstants.ContainsKey("YKJ_EUC"))
                {
                    LoadConfig();
                }

                if (_yKJ_EUC == null && CSPConstants.ContainsKey("YKJ_EUC") && CSPConstants["YKJ_EUC"] != null)
                {
                    _yKJ_EUC = CSPConstants["YKJ_EUC"].ToString();
                }
                if (string.IsNullOrEmpty(_yKJ_EUC))
                {
                    _yKJ_EUC = ConfigurationUtility.GetConfigValue("YKJ_EUC");
                }
                return _yKJ_EUC;
            }
        }

        /// <summary>
        /// 陪同接口服务
        /// </summary>
        public static string YKJ_PT
        {
            get
            {
                // A present but null YKJ_PT entry neither reloads nor copies, and goes straight to
                // the config fallback.
                if (_yKJ_PT == null && !CSPConstants.ContainsKey("YKJ_PT"))
                {
                    LoadConfig();
                }

                if (_yKJ_PT == null && CSPConstants.ContainsKey("YKJ_PT") && CSPConstants["YKJ_PT"] != null)
                {
                    _yKJ_PT = CSPConstants["YKJ_PT"].ToString();
                }
                if (string.IsNullOrEmpty(_yKJ_PT))
                {
                    _yKJ_PT = ConfigurationUtility.GetConfigValue("YKJ_PT");
                }
                return _yKJ_PT;
            }
        }

        /// <summary>
        /// 易快经
        /// </summary>
        public static string YKJ_EC
        {
            get
            {
                // After a non-empty value is memoised, changes to the cached settings are not
                // picked up for YKJ_EC.
                if (_yKJ_EC == null && !CSPConstants.ContainsKey("YKJ_EC"))
                {
                    LoadConfig();
                }

                if (_yKJ_EC == null && CSPConstants.ContainsKey("YKJ_EC") && CSPConstants["YKJ_EC"] != null)
                {
                    _yKJ_EC = CSPConstants["YKJ_EC"].ToString();
                }
                if (string.IsNullOrEmpty(_yKJ_EC))
                {
                    _yKJ_EC = ConfigurationUtility.GetConfigValue("YKJ_EC");
                }
                return _yKJ_EC;
            }
        }

        /// <summary>
        /// 中台的UCId
        /// </summary>
        public static string YKJ_ThirdUCId
        {
            get
            {
                // YKJ_ThirdUCId is read from the dictionary when present, and otherwise from
                // ConfigurationUtility under the same key.
                if (_yKJ_ThirdUCId == null && !CSPConstants.ContainsKey("YKJ_ThirdUCId"))
                {
                    LoadConfig();
                }

                if (_yKJ_ThirdUCId == null && CSPConstants.ContainsKey("YKJ_ThirdUCId") && CSPConstants["YKJ_ThirdUCId"] != null)
                {
                    _yKJ_ThirdUCId = CSPConstants["YKJ_ThirdUCId"].ToString();
                }
                if (string.IsNullOrEmpty(_yKJ_ThirdUCId))
                {
                    _yKJ_ThirdUCId = ConfigurationUtility.GetConfigValue("YKJ_ThirdUCId");
                }
                return _yKJ_ThirdUCId;
            }
        }

        /// <summary>
        /// 云服务器的Url地址
        /// </summary>
        public static string CloudServerUrl
        {
            get
            {
                // A missing CloudServerUrl key reloads the dictionary, which normally means
                // another distributed-cache read.
                if (_cloudServerUrl == null && !CSPConstants.ContainsKey("CloudServerUrl"))
                {
                    LoadConfig();
                }

                if (_cloudServerUrl == null && CSPConstants.ContainsKey("CloudServerUrl") && CSPConstants["CloudServerUrl"] != null)
                {
                    _cloudServerUrl = CSPConstants["CloudServerUrl"].ToString();
                }
                if (string.IsNullOrEmpty(_cloudServerUrl))
                {
                    _cloudServerUrl = ConfigurationUtility.GetConfigValue("CloudServerUrl");
                }
                return _cloudServerUrl;
            }
        }

        /// <summary>
        /// MTLink服务器的Url地址
        /// </summary>
        public static string MTLinkServerUrl
        {
            get
            {
                // Last getter using the memoise/reload/fallback pattern. The two getters below use
                // neither the memo check, the reload nor ConfigurationUtility.
                if (_mtLinkServerUrl == null && !CSPConstants.ContainsKey("MTLinkServerUrl"))
                {
                    LoadConfig();
                }

                if (_mtLinkServerUrl == null && CSPConstants.ContainsKey("MTLinkServerUrl") && CSPConstants["MTLinkServerUrl"] != null)
                {
                    _mtLinkServerUrl = CSPConstants["MTLinkServerUrl"].ToString();
                }
                if (string.IsNullOrEmpty(_mtLinkServerUrl))
                {
                    _mtLinkServerUrl = ConfigurationUtility.GetConfigValue("MTLinkServerUrl");
                }
                return _mtLinkServerUrl;
            }
        }

        /// <summary>
        /// 初始化config参数
        /// </summary>
        public static void Init()
        {

        }

        /// <summary>
        /// 主机云服务器
        /// </summary>
        public static string CloudHostControllerUrl
        {
            get
            {
                var value = string.Empty;
                // TryGetValue avoids a second lookup. No reload is attempted, so a missing key
                // goes straight to the default, and each read re-evaluates the current
                // CSPConstants.
                if (CSPConstants.TryGetValue("CloudHostControllerUrl", out var hostControllerUrl) && hostControllerUrl != null)
                {
                    value = hostControllerUrl.ToString();
                }

                // A null, missing or empty entry all yield the fixed default URL.
                if (string.IsNullOrEmpty(value))
                {
                    value = "https://host.platform.example";
                }
                _cloudHostControllerUrl = value;
                return value;
            }
        }

        /// <summary>
        /// 二开集成平台开放接口中转域名
        /// </summary>
        public static string OpenApiMiddleGroundUrl
        {
            get
            {
                var value = string.Empty;
                // Read from the current dictionary on every call, so a reload that adds or changes
                // this entry is reflected at the next read.
                if (CSPConstants.TryGetValue("OpenApiMiddleGroundUrl", out var url) && url != null)
                {
                    value = url.ToString();
                }
                // A null, missing or empty entry all yield the fixed default, which ends with a
                // slash.
                if (string.IsNullOrEmpty(value))
                {
                    value = "https://api.platform.example/";
                }
                _openApiMiddleGroundUrl = value;
                return value;
            }
        }
    }
}
