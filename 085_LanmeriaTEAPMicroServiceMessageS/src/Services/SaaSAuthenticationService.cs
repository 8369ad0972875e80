/*
 * Refreshes the cloud authorization row for a card number from subscription data fetched over
 * HTTP. GetSubscribeInfoByCardNo picks the first subscribed app whose edition code is 20, 25 or
 * 30. GetBuyInfoByCardNo turns that app into a comma-separated list of trade ids with counts, user
 * and account counts, service dates and an RSA-encrypted license string. Update writes these into
 * EAP_CloudAuthentication and then sends the same SQL and values to a remote sync endpoint. The
 * table that maps authorization items to trade ids is a lazily built static shared by all callers,
 * made from fixed entries plus the AuthItemDic app setting.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using Lanmeria.T.EAP.MicroService.MessageSubscribe.Host.infrastructure;
using Lanmeria.T.EAP.MicroService.MessageSubscribe.infrastructure;
using Lanmeria.T.EAP.MicroService.MessageSubscribe.Models;
using Lanmeria.T.EAP.MicroService.MessageSubscribe.TCBuyInfo;
using Newtonsoft.Json;
using Serilog;
using SqlSugar;

namespace Lanmeria.T.EAP.MicroService.MessageSubscribe.Services
{
    public class SaaSAuthenticationService
    {
        /// <summary>
        /// Takes the tuple from GetBuyInfoByCardNo, updates the local row and mirrors the same
        /// statement remotely; a card with no qualifying subscription only logs a warning and
        /// changes nothing.
        /// </summary>
        public static void Update(string cardNo)
        {
            TraceHelper.OnMethodExcuting(new Dictionary<string, object>
                {
                    { "name", "SaaSAuthenticationService.Update"},
                    {"cardNo", cardNo},
                });
            // The finally keeps OnMethodExcuted paired with the OnMethodExcuting call above, even
            // when a lookup, date conversion or the local update throws.
            try
            {
                var aggregate = GetBuyInfoByCardNo(cardNo);
                if (aggregate == null)
                {
                    Log.Logger.Warning("subscribeInfo 为空");
                    return;
                }
                // Item1 holds (buyInfos, productName, users, accountCount, queryaccountcount);
                // Item2 and Item3 are the start and end date strings; Item4 is the encrypted
                // license.
                var buyInfos = aggregate.Item1.Item1;
                var productName = aggregate.Item1.Item2;
                var users = aggregate.Item1.Item3;
                var accountCount = aggregate.Item1.Item4;
                var queryaccountcount = aggregate.Item1.Item5;
                // Date strings that cannot be parsed throw FormatException here, before any
                // database write, and the exception leaves Update.
                var startDate = Convert.ToDateTime(aggregate.Item2);
                var endDate = Convert.ToDateTime(aggregate.Item3);
                var licenseN = aggregate.Item4;

                using (var db = SugarDao.GetInstance())
                {
                    // Updates every row with this card number; if no row matches, nothing changes
                    // and no error is raised.
                    var sql = @"update EAP_CloudAuthentication set buyInfos=@BuyInfos
                                    ,productname=@ProductName
                                    ,users=@Users
                                    ,accountCount=@AccountCount
                                    ,queryaccountcount=@Queryaccount
                                    ,startdate=@StartDate
                                    ,expirydate=@EndDate
                                    ,licenseN=@licenseN
                                    where cardno=@CardNo";

                    db.Ado.ExecuteCommand(sql, new List<SugarParameter>
                    {
                        new SugarParameter("CardNo",cardNo),
                        new SugarParameter("BuyInfos",buyInfos),
                        new SugarParameter("ProductName",productName),
                        new SugarParameter("Users",users),
                        new SugarParameter("AccountCount",accountCount),
                        new SugarParameter("Queryaccount",queryaccountcount),
                        new SugarParameter("StartDate",startDate),
                        new SugarParameter("EndDate",endDate),
                        new SugarParameter("licenseN",licenseN),
                    });

                    // The remote copy runs only after the local update succeeded, and failures
                    // here are logged without undoing the local change.
                    try
                    {
                        SqlExecuteCommandClient client = new SqlExecuteCommandClient(Consts.SyncUftSystemUrl);

                        Dictionary<string, object> parameters = new Dictionary<string, object>();
                        parameters.Add("CardNo", cardNo);
                        parameters.Add("BuyInfos", buyInfos);
                        parameters.Add("ProductName", productName);
                        parameters.Add("Users", users);
                        parameters.Add("AccountCount", accountCount);
                        parameters.Add("Queryaccount", queryaccountcount);
                        parameters.Add("StartDate", startDate);
                        parameters.Add("EndDate", endDate);
                        parameters.Add("licenseN", licenseN);
                        // Result blocks until the POST finishes; SyncData turns request errors
                        // into a ProduceResult with code 401 or 402, so those do not reach the
                        // catch below.
                        var result = client.ExecuteCommand(sql, parameters).Result;
                    }
                    catch (Exception ex)
                    {
                        Log.Logger.Error(ex, "同步出错");
                    }
                }

                // Reached only when the lookup returned data and the local update did not throw.
                TraceHelper.Log(new Dictionary<string, object>
                    {
                        { "name", "SaaSAuthenticationService.Update.sql"},
                        {"buyInfos", buyInfos},
                        {"productName", productName},
                        {"users", users},
                        {"accountCount", accountCount},
                        {"queryaccountcount", queryaccountcount},
                        {"startDate", startDate},
                        {"endDate", endDate},
                        {"licenseN", licenseN},
                    });
            }
            finally
            {
                TraceHelper.OnMethodExcuted();
            }

        }

        /// <summary>
        /// Upserts the given message for an app into EAP_Enterprise_AppOrder, using the order id of
        /// the card's qualifying subscription.
        /// </summary>
        public static void UpdateCapacity(string orgid, string appid, string message, string cardNo)
        {
            // Runs outside the try, so a card with no qualifying subscription causes a
            // NullReferenceException that leaves this method.
            var orderId = GetSubscribeInfoByCardNo(cardNo).orderId;

            using (var db = SugarDao.GetInstance())
            {
                try
                {
                    // Uses an ON CONFLICT upsert: when the insert clashes on id, only message is
                    // overwritten.
                    var sql = "insert into EAP_Enterprise_AppOrder(orgid,appid,orderid,message)values(@OrderId,@AppId,@OrgId,@Message) on conflict(id) do update set message=@Message;";
                    Log.Logger.Warning("UpdateCapacity" + sql);
                    db.Ado.ExecuteCommand(sql, new List<SugarParameter>()
                    {
                        new SugarParameter("OrderId", orderId),
                        new SugarParameter("AppId", appid),
                        new SugarParameter("OrgId", orgid),
                        new SugarParameter("Message", message),
                    });
                }
                catch (Exception ex)
                {
                    // Database errors are logged and swallowed, so callers cannot tell whether the
                    // row was written.
                    Log.Logger.Error(ex, "更新EAP_Enterprise_AppOrder错误");

                }
            }
        }

        /// <summary>
        /// 获取订阅信息
        /// </summary>
        private static SubscribeInfo GetSubscribeInfoByCardNo(string cardNo)
        {
            // Returns the first subscribed app whose edition code is 20, 25 or 30, or null when
            // the HTTP lookup yields no apps or none of them qualifies.
            TraceHelper.OnMethodExcuting(new Dictionary<string, object>
                {
                    { "name", "SaaSAuthenticationService.GetSubscribeInfoByCardNo"},
                    {"cardNo", cardNo},
                });
            try
            {
                OrgSubscribeInfo orgSubscribeInfo = CiaHttpHelper.GetOrgSubscribesByCardNo(cardNo);
                // A null response, a null app list and an empty list are all treated as "no
                // subscription".
                if (orgSubscribeInfo?.entSubApps == null || orgSubscribeInfo.entSubApps.Count == 0)
                {
                    return null;
                }

                foreach (var subInfo in orgSubscribeInfo.entSubApps)
                {
                    // Every app looked at before a match must carry a non-empty edition item; one
                    // missing edition throws and stops the search, even when a later app would
                    // have matched.
                    if (!subInfo.authItems.ContainsKey("edition"))
                    {
                        throw new Host.TCBuyInfo.InvalidMessageException("cia 接口返回的 edition is null");

                    }

                    var tmp = subInfo.authItems["edition"]?.ToString();
                    if (string.IsNullOrEmpty(tmp))
                    {
                        throw new Host.TCBuyInfo.InvalidMessageException("cia 接口返回的 edition is null");

                    }

                    // The edition is parsed as a decimal and truncated, so "25" and "25.0" both
                    // give 25; text that is not numeric throws FormatException.
                    int editionCode = (int)Convert.ToDecimal(tmp);
                    // The first app with an accepted code wins, in list order; apps with any other
                    // code are skipped.
                    switch (editionCode)
                    {
                        case 20: //双创版
                        case 25: //专业版
                        case 30: //标准版
                            return subInfo;
                        default:
                            continue;
                    }

                }

                return null;
            }
            catch (Exception ex)
            {
                // Errors are logged and then thrown again, so callers still see them.
                Log.Logger.Error(ex, "");
                throw ex;
            }
            finally
            {
                TraceHelper.OnMethodExcuted();
            }
        }

        /// <summary>
        /// 通过卡号获取产品信息
        /// </summary>
        public static Tuple<Tuple<string, string, int, int, int>, string, string, string> GetBuyInfoByCardNo(string cardNo)
        {
            try
            {
                // Null from the subscription lookup is passed through as null, which Update treats
                // as "nothing to do".
                var subscribeInfo = GetSubscribeInfoByCardNo(cardNo);
                if (null == subscribeInfo)
                {
                    return null;
                }

                var buyInfos = ConvertAuthItemsToBuyInfos(subscribeInfo);
                string startDate = subscribeInfo.startDate;
                string endDate = subscribeInfo.endDate;
                // The product serial sent into the license is "O_" followed by the enterprise id,
                // and the company name is passed as an empty string.
                var licenseN = GetLicenseN("", "O_" + subscribeInfo.entId, subscribeInfo.startDate, subscribeInfo.endDate);

                // The result nests the five-item buy-info tuple inside a four-item tuple.
                return new Tuple<Tuple<string, string, int, int, int>, string, string, string>(buyInfos, startDate, endDate, licenseN);
            }
            catch (Exception ex)
            {
                Log.Logger.Error(ex, "");
                throw ex;
            }
        }

        /// <summary>
        /// 解析模块
        /// </summary>
        private static Tuple<string, string, int, int, int> ConvertAuthItemsToBuyInfos(SubscribeInfo subscribeInfo)
        {
            // Turns the subscription's license and auth items into the trade-id string and counts
            // stored by Update.
            string buyInfos = string.Empty;
            StringBuilder m_buyInfos = new StringBuilder();
            // When no matching auth item is found, accountCount stays 1 while users and
            // queryaccountcount stay 0.
            int users = 0, accountCount = 1, queryaccountcount = 0;
            string productName = string.Empty;
            int versionType = 0;

            // A positive license sets the user count (truncated, so 10.9 gives 10) and the product
            // name; an empty or zero license leaves both at their defaults.
            if (!string.IsNullOrEmpty(subscribeInfo.license) && Convert.ToDecimal(subscribeInfo.license) > new decimal(0))
            {
                productName = "用户数";
                users = (int)Convert.ToDecimal(subscribeInfo.license);
            }

            // With no auth items the buy-info string is empty and no trade ids are built.
            if (subscribeInfo.authItems == null || subscribeInfo.authItems.Count <= 0)
            {
                buyInfos = "";
            }
            else
            {
                // The edition selects the column of the mapping table; GetSubscribeInfoByCardNo
                // has already required this key to be present and non-empty.
                versionType = (int)Convert.ToDecimal(subscribeInfo.authItems["edition"]?.ToString());
                foreach (KeyValuePair<string, object> kv in subscribeInfo.authItems)
                {
                    // Every item value must be numeric and is truncated to an int; a value that is
                    // not numeric throws FormatException.
                    int keyValue = (int)Convert.ToDecimal(kv.Value);  //---库中的值
                    string keyName = kv.Key.ToLower();  //---------库中的键
                    // Only positive values are written, each as ",tradeId:value", in the
                    // dictionary's enumeration order; the edition item itself is written too,
                    // under its own key name.
                    if (keyValue > 0)
                    {
                        string k = kv.Key;
                        m_buyInfos.Append(",");
                        m_buyInfos.Append(ConvertAuthIdToTradeId(k, versionType));
                        m_buyInfos.Append(":");
                        m_buyInfos.Append(keyValue.ToString());

                        // Substring matches on the lowercased key, so "EMbook" sets accountCount
                        // and "Queryaccount" sets queryaccountcount.
                        if (Regex.Match(keyName, "embook").Success)
                        {
                            accountCount = keyValue;
                        }
                        if (Regex.Match(keyName, "queryaccount").Success)
                        {
                            queryaccountcount = keyValue;
                        }
                    }
                }

                // The leading comma is removed, e.g. ",edition:25,U7:1,EM:3" becomes
                // "edition:25,U7:1,EM:3".
                buyInfos = m_buyInfos.ToString();
                if (!string.IsNullOrEmpty(buyInfos) && buyInfos.Length > 1)
                {
                    buyInfos = buyInfos.Remove(0, 1);
                }
                // Any string containing "EB" anywhere gets ",U9:1" appended; the EB trade id
                // itself is produced only under edition 20.
                if (Regex.Match(buyInfos, "EB").Success)
                {
                    //Eb默认U9进销存
                    buyInfos += ",U9:1";
                }
            }

            TraceHelper.Log(new Dictionary<string, object>
            {
                { "name", "SaaSAuthenticationService.ConvertAuthItemsToBuyInfos"},
                {"buyInfos", buyInfos},
            });
            return new Tuple<string, string, int, int, int>(buyInfos, productName, users, accountCount, queryaccountcount);
        }

        /// <summary>
        /// 将authid转化为tradeid
        /// </summary>
        private static string ConvertAuthIdToTradeId(string authid, int versionType)
        {
            // Picks the table column from the edition: 25 gives index 1, 20 gives index 2, and 30
            // or any other code gives index 0, e.g. UPfixedassets under edition 20 yields "KT".
            int i = 0;
            string strTradeId = string.Empty;
            switch (versionType)  //确定要取哪一个值
            {
                case 25: i = 1; break;
                case 20: i = 2; break;
                default: i = 0; break;
            }

            // The lookup is case-sensitive; keys not in the table pass through unchanged, so
            // "edition" stays "edition".
            if (AuthItemDic.ContainsKey(authid))
            {
                var tradeArray = AuthItemDic[authid];
                // An entry whose array does not hold exactly three ids yields an empty trade id.
                if (tradeArray != null && tradeArray.Length == 3)
                {
                    strTradeId = tradeArray[i];
                }
            }
            else
            {
                strTradeId = authid;
            }
            return strTradeId;
        }

        /// <summary>
        /// 将 HTTP API接口返回的产品权限标识 根据产品版本类型转换为内部数据 权益ID
        /// </summary>
        private static void AuthItemMapper()
        {
            // Each entry maps an auth item key to three trade ids, read by ConvertAuthIdToTradeId
            // at index 0 for edition 30 and other codes, 1 for edition 25 and 2 for edition 20; an
            // empty string means that edition has no trade id.
            var authcache = new ConcurrentDictionary<string, string[]>();

            authcache["EBpopularization"] = new[] { "", "", "EB" };
            authcache["EAinventory"] = new[] { "", "", "EA" };

            authcache["UMledger"] = new[] { "UM", "U7", "" };
            authcache["UNTUFO"] = new[] { "UN", "U8", "" };
            authcache["UOcashier"] = new[] { "UO", "U9", "" };
            authcache["UPfixedassets"] = new[] { "UP", "UA", "KT" };
            authcache["ELmcompanies"] = new[] { "EL", "EK", "" };
            authcache["UJsale"] = new[] { "UJ", "U4", "" };
            authcache["UKstock"] = new[] { "UK", "U5", "" };
            authcache["EIprocessing"] = new[] { "EI", "EH", "" };
            authcache["ERcustomer"] = new[] { "ER", "EQ", "EP" };

            authcache["UXmade"] = new[] { "UX", "UH", "" };
            authcache["UTretail"] = new[] { "UT", "UD", "" };
            authcache["UVpromotion"] = new[] { "UV", "UF", "" };
            authcache["UUmember"] = new[] { "UU", "UE", "" };
            authcache["UZPOS"] = new[] { "UZ", "UY", "" };
            authcache["USdistribution"] = new[] { "US", "", "" };

            authcache["EVmobilebin"] = new[] { "EV", "EU", "ET" };

            // Items such as EMbook, UseType and Queryaccount map to the same id under every
            // edition.
            authcache["EMbook"] = new[] { "EM", "EM", "EM" };

            authcache["HAsalary"] = new[] { "HA", "EZ", "" };
            authcache["newUZPOS"] = new[] { "HH", "HG", "" };

            authcache["SerialNum"] = new[] { "HN", "HJ", "HI" };
            authcache["runshop"] = new[] { "HX", "HU", "HR" };
            authcache["marketing"] = new[] { "HY", "K1", "HS" };
            authcache["logistics"] = new[] { "HQ", "HP", "HO" };

            //用户数
            authcache["UseType"] = new[] { "EW", "EW", "EW" };

            authcache["PieceRateWage"] = new[] { "K7", "K5", "" };
            authcache["AmoebaOperating"] = new[] { "K0", "K9", "" };
            authcache["ProcessManagement"] = new[] { "K8", "K6", "" };
            authcache["Queryaccount"] = new[] { "KG", "KG", "KG" };
            authcache["QCmanagemen"] = new[] { "KD", "KC", "" };
            authcache["Smartworkshop"] = new[] { "KF", "KE", "" };
            authcache["Materialplanner"] = new[] { "KB", "KA", "" };

            authcache["Minvoicing"] = new[] { "", "KH", "" };
            authcache["Franchiser"] = new[] { "", "KI", "" };
            authcache["delivery"] = new[] { "KM", "KL", "" };
            authcache["piecework"] = new[] { "KK", "KJ", "" };

            authcache["Fmagencyac"] = new[] { "", "KN", "" };
            authcache["Directstore"] = new[] { "", "KR", "" };
            authcache["Joinstore"] = new[] { "", "KS", "" };

            authcache["mergeform"] = new[] { "KV", "KU", "" };

            authcache["enquiry"] = new[] { "KZ", "J1", ""};

            //如果配置文件有，替换或者添加到缓存
            _mAuthItemDic = authcache;
            // The AuthItemDic app setting is read as a JSON object of key to three-id arrays, and
            // its keys are merged into the table after the fixed entries.
            var userAuthItemDic = ConfigurationManager.AppSettings["AuthItemDic"];
            var dic = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, string[]>>(userAuthItemDic);
            foreach (var item in dic)
            {
                _mAuthItemDic.AddOrUpdate(item.Key, item.Value, (m, o) => o);
            }
        }

        /// <summary>
        /// Lock object that serializes calls to AuthItemMapper.
        /// </summary>
        private static readonly object _obj = new object();

        /// <summary>
        /// Builds the table on first use: the backing field starts empty, so the first read calls
        /// AuthItemMapper under the lock, and later reads return the filled table.
        /// </summary>
        private static ConcurrentDictionary<string, string[]> AuthItemDic
        {
            get
            {
                if (_mAuthItemDic == null || _mAuthItemDic.Count == 0)
                {
                    lock (_obj)
                    {
                        AuthItemMapper();
                    }
                }

                return _mAuthItemDic;
            }
        }

        /// <summary>
        /// Shared by all threads and callers; AuthItemMapper replaces it with a newly built
        /// dictionary.
        /// </summary>
        static ConcurrentDictionary<string, string[]> _mAuthItemDic = new ConcurrentDictionary<string, string[]>();

        /// <summary>
        /// Builds the license JSON {companyName, productInfo:{productSN}, serviceInfo:{serviceCode,
        /// servicePeriod:{from, to}}} and returns it encrypted by CloudEncrypto2.
        /// </summary>
        private static string GetLicenseN(string companyName, string productSN, string startDate, string endDate)
        {
            Dictionary<string, object> productInfo = new Dictionary<string, object>()
            { { "productSN", productSN }
            };

            Dictionary<string, object> servicePeriod = new Dictionary<string, object>()
            {
                { "from",startDate },
                { "to", endDate }
            };

            Dictionary<string, object> serviceInfo = new Dictionary<string, object>()
            {
                { "serviceCode","" },
                { "servicePeriod",servicePeriod }
            };

            Dictionary<string, object> productConfig = new Dictionary<string, object>()
            {
                { "companyName",companyName },
                { "productInfo",productInfo },
                { "serviceInfo",serviceInfo }
            };

            // The nested dictionaries serialize to nested JSON objects, which gives the shape
            // shown above.
            System.Web.Script.Serialization.JavaScriptSerializer json_serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
            string licenseJson = json_serializer.Serialize(productConfig);

            TraceHelper.Log(new Dictionary<string, object>
            {
                { "name", "SaaSAuthenticationService.GetLicenseN"},
                {"licenseJson", licenseJson},
            });
            return CloudEncrypto2(licenseJson);
        }

        /// <summary>
        /// Encrypts the UTF-8 bytes of the text with the RSA helper's EncryptByPrivateKey, using a
        /// modulus and private exponent decoded from Base64 constants, and returns the cipher as
        /// Base64.
        /// </summary>
        private static string CloudEncrypto2(string str)
        {
            // Null or empty input is returned as is, with no encryption.
            if (string.IsNullOrEmpty(str))
            {
                return str;
            }
            try
            {
                byte[] content = Encoding.UTF8.GetBytes(str);
                byte[] M = Convert.FromBase64String(Consts.RSA_M2);
                byte[] D = Convert.FromBase64String(Consts.RSA_D2);
                byte[] cipher = RSA.EncryptByPrivateKey(content, M, D);
                return Convert.ToBase64String(cipher);
            }
            catch (Exception ex)
            {
                // Any failure is logged and replaced by a generic Exception, so callers get
                // neither the original type nor an inner exception.
                Log.Logger.Error(ex,"");
                throw new Exception("授权文件内容异常，解密出错");
            }
        }
    }
}
