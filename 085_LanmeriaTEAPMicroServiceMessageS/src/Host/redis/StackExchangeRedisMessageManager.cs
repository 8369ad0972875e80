/*
 * Provides Redis helpers built on StackExchange.Redis that delete keys and publish cache-refresh
 * messages on a fixed pub/sub channel. The static constructor runs once before first use,
 * decrypting the connection string from the redis app setting and fixing the channel name. Each
 * public method then opens its own connection for its single operation.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using StackExchange.Redis;
using Newtonsoft.Json;
using Lanmeria.T.EAP.MicroService.MessageSubscribe.infrastructure;
using Serilog;
using Lanmeria.T.EAP.MicroService.MessageSubscribe.Host.redis;

namespace Lanmeria.T.EAP.MicroService.MessageSubscribe.Host.redis
{
    public class StackExchangeRedisMessageManager
    {
        //Redis缓存处理过的id
        static ConcurrentDictionary<string, string> _handledMsgs;

        /// <summary>
        /// Connection string after DES decryption; every Connect call uses it.
        /// </summary>
        static string _redisConfig;
        //Redis中缓存信息发布通道。SR.消息服务在tplus中硬编码
        static string _channelName;
        static StackExchangeRedisMessageManager()
        {
            // Maps a message id to its createtime and is filled by PubRefreshMsg; TryAdd keeps the
            // first createtime seen for an id.
            _handledMsgs = new ConcurrentDictionary<string, string>();
            _redisConfig = EncryptHelper.DecryptDES(ConfigurationManager.AppSettings["redis"],"CHANGEME");
            _channelName = "CacheMessageChannel";
        }

        public static void RemoveKey(RedisKey[] keys)
        {
            // A new multiplexer is connected on every call and disposed afterwards.
            using (var _redis = ConnectionMultiplexer.Connect(_redisConfig))
            {
                var db = _redis.GetDatabase();
                db.KeyDelete(keys);
            }
        }
        [Obsolete]
        public static long PubRefreshMsg(List<MsgBody> msgs)
        {
            // Nothing is published for a null or empty list, and 0 is returned, the same value as
            // for a failure.
            if (msgs == null || msgs.Count == 0)
                return 0;
            string msg = string.Empty;
            try
            {
                // The whole list goes out as one JSON array message, not one message per item.
                msg = JsonConvert.SerializeObject(msgs);
                foreach (MsgBody item in msgs)
                {
                    // Only items that have both an id and a createtime are remembered.
                    if (String.IsNullOrEmpty(item.ID) == false && string.IsNullOrEmpty(item.Createtime) == false)
                        _handledMsgs.TryAdd(item.ID, item.Createtime);
                }
                using (var connection = ConnectionMultiplexer.Connect(_redisConfig))
                {
                    ISubscriber subscriber = connection.GetSubscriber();
                    // Publish returns how many subscribers received the message, and that count
                    // becomes the result. Any exception yields 0 after logging.
                    var receiverCount = subscriber.Publish(_channelName, msg, CommandFlags.None);
                    Log.Logger.Warning($"[Published messages success]:messages:{msg}");
                    return receiverCount;
                }
            }
            catch (JsonSerializationException ex)
            {
                Log.Logger.Error(ex , $"PubRefreshMsg failed,error:{ex.Message}");
                return 0;
            }
            catch (Exception ex)
            {
                Log.Logger.Error(ex, $"PubRefreshMsg failed,error:{ex.Message},msgs:{msg}");
                return 0;
            }
        }
    }
}
