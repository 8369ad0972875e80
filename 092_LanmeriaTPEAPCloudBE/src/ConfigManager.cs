/*
 * Loads name/value settings from an XML file once and serves them through a singleton backed by a
 * shared memory cache. The first GetInstance call runs the constructor, which reads the file text
 * through ConfigContent, parses it in LoadConfig and stores each Synchronize element through Set.
 * Set and Get share one Hashtable kept in the cache under baseConfigKey. Each copies the table out
 * with GetData, and Set writes it back with Update, all under the same class lock.
 */
using System;
using System.Text;
using System.Xml;
using System.IO;
using System.Security.Permissions;
using System.Collections;
using Ufida.T.EAP.VCache;
using Ufida.T.EAP.Aop.Util;

namespace Lanmeria.TP.EAP.Cloud.BE
{
    public class ConfigManager
    {
        private static ConfigManager _ConfigManager = null;

        /// <summary>
        /// Guards instance creation and every cache read-modify-write; the lock is reentrant, so
        /// Set calls made from the constructor inside GetInstance's lock do not block.
        /// </summary>
        private static object _ClassLock = typeof(ConfigManager);

        /// <summary>
        /// Used both as the memory cache name and as the entry key inside that cache.
        /// </summary>
        private const string baseConfigKey = "LanmeriaCloudConfig_B40A276E-285A-4863-84F9-9C96881542F1";

        private ConfigManager()
        {
            LoadConfig();
        }

        public static ConfigManager GetInstance()
        {
            lock (_ClassLock)
            {
                if (_ConfigManager == null)
                {
                    _ConfigManager = new ConfigManager();
                }
            }
            return _ConfigManager;
        }

        public string GetConfigItem(string itemName)
        {
            return Get(itemName);
        }

        private void LoadConfig()
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                string configContent = this.ConfigContent();
                xmlDoc.LoadXml(configContent);

                XmlNode obj = xmlDoc.DocumentElement;

                // Only direct children of the root named Synchronize are read, and node.Name is
                // the key, so every value lands under "synchronize"; with two elements holding "a"
                // and "b", Get("Synchronize") returns "b".
                XmlNodeList nodeList = obj.SelectNodes("Synchronize");
                foreach (XmlNode node in nodeList)
                {
                    if (string.IsNullOrEmpty(node.InnerText) || string.IsNullOrEmpty(node.Name))
                    {
                        continue;
                    }
                    Set(node.Name, node.InnerText.Trim());
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private string path = string.Empty;
        private string GetConfigFile()
        {
            if (string.IsNullOrEmpty(path))
            {
                path = Constants.getAbsolutePath(@"/config/CloudConfig.xml");
            }
            return path;
        }

        private string configContent = string.Empty;
        private string ConfigContent()
        {
            // The file is read only while configContent is empty, so an empty file is read again
            // on each call.
            if (string.IsNullOrEmpty(this.configContent))
            {
                try
                {
                    path = this.GetConfigFile();

                    StringBuilder builder = new StringBuilder(256);
                    using (StreamReader streamReader = new StreamReader(path, Encoding.UTF8))
                    {
                        string line = null;
                        // 读取
                        while ((line = streamReader.ReadLine()) != null)
                        {
                            // Lines are joined without separators, so text split over lines "a"
                            // and "b" becomes "ab".
                            builder.Append(line);
                        }
                    }
                    this.configContent = builder.ToString();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            return this.configContent;
        }

        private static bool Set(string key, string value)
        {
            // Keys are lower-cased and trimmed here and in Get, so " Foo " and "foo" address one
            // entry.
            key = key.ToLower().Trim();
            string cacheName = baseConfigKey;
            //并发锁
            try
            {
                lock (_ClassLock)
                {
                    // GetData hands back a copy, so other readers see the change only after Update
                    // stores it.
                    Hashtable table = GetData(cacheName);
                    if (!table.ContainsKey(key))
                    {
                        table.Add(key, value);
                    }
                    else
                    {
                        table[key] = value;
                    }
                    Update(table, cacheName);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return true;
        }

        private static string Get(string key)
        {
            key = key.ToLower().Trim();
            string cacheName = baseConfigKey;
            //并发锁
            try
            {
                lock (_ClassLock)
                {
                    Hashtable table = GetData(cacheName);
                    if (!table.ContainsKey(key))
                    {
                        // A missing key yields an empty string, while a stored non-string value
                        // yields null through the as cast.
                        return string.Empty;
                    }
                    return table[key] as string;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private static Hashtable GetData(string cacheName)
        {
            ICache cache = CacheManager.getMemoryCache(cacheName);
            // With no table cached yet an empty one is returned, so the first Set starts from
            // nothing.
            if (cache.Contains(cacheName))
            {
                return cache[cacheName].Clone() as Hashtable;
            }
            return new Hashtable();
        }

        private static void Update(Hashtable table, string cacheName)
        {
            // Both branches put the table into the cache and register the cache object again; this
            // branch replaces an existing entry instead of adding a second one.
            if (CacheManager.HasCache(cacheName))
            {
                ICache cacheObj = CacheManager.getMemoryCache(cacheName);
                if (cacheObj.Contains(cacheName))
                {
                    cacheObj[cacheName] = table;
                }
                else
                {
                    cacheObj.Add(cacheName, table);
                }
                CacheManager.SetMemoryCache(cacheName, cacheObj);
            }
            else
            {
                ICache cacheObj = CacheManager.getMemoryCache(cacheName);
                cacheObj.Add(cacheName, table);
                CacheManager.SetMemoryCache(cacheName, cacheObj);
            }
        }
    }
}
