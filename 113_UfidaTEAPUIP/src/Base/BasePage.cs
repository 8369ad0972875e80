/*
 * Serves as the base ASP.NET page that applies a per-session skin and offers per-user cache
 * helpers. The theme name is read from and written to the session under "Skin", and SkinPath
 * builds the theme folder from it; RegCtlCss uses that folder during OnPreLoad to add the common
 * stylesheet link to each page header. GetCache, SetCache and both RemoveCache overloads pass
 * their key through GenerateCacheKey, which scopes it to the current data source and user unless
 * firmKey is true. Under each full key CacheManager holds one Hashtable of items.
 */
using System;
using System.Collections;
using System.Runtime.Remoting.Messaging;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.ErrorInfo;
using Ufida.T.EAP.Logging;
using Ufida.T.EAP.VCache;


namespace Ufida.T.EAP.UIP.Base
{
    /// <summary>
    /// 页面基类
    /// </summary>
    public class BasePage : Page
    {
        /// <summary>
        /// Fallback theme, used while the session holds no string under "Skin".
        /// </summary>
        private string themeName = "Ufida";

        public string ThemeName
        {
            // A string in the session under "Skin" wins over the field and is copied into it. If
            // the session value is missing or not a string, the field's last value is returned.
            get
            {
                if (TPContext.Current.Session["Skin"] is string skin)
                {
                    this.themeName = skin;
                }

                return this.themeName;
            }
            set
            {
                themeName = value;
                // Writing the theme to the session lets later requests in the same session pick it
                // up through the getter.
                TPContext.Current.Session["Skin"] = this.themeName;
            }
        }

        /// <summary>
        /// 注册资源到
        /// </summary>
        /// <param name="p"></param>
        public void RegCtlCss(Page p)
        {
            if (p == null)
            {
                return;
            }

            // With the default theme this resolves to "~/App_Themes/Ufida/common.css".
            RegCtlCss(p, "common");
        }

        public string SkinPath
        {
            // For the theme "Ufida" this yields "~/App_Themes/Ufida/", so the theme folder is
            // always re-read from the session through ThemeName.
            get { return "~/App_Themes/" + ThemeName + "/"; }
        }

        /// <summary>
        /// Adds a stylesheet link for cssfile from the current skin folder to the page header, at
        /// most once per page type and file name.
        /// </summary>
        public void RegCtlCss(Page p, string cssfile)
        {
            if (p == null)
            {
                return;
            }
            // The empty client script block registered under "regcss_" plus the file name serves
            // only as a marker that this stylesheet was already added.
            if (this.Page.ClientScript.IsClientScriptBlockRegistered(p.GetType(), "regcss_" + cssfile))
            {
                return;
            }
            HtmlLink link = new HtmlLink();
            string fileName = (SkinPath + cssfile + ".css");
            link.Attributes.Add("type", "text/css");
            link.Attributes.Add("rel", "stylesheet");
            link.Attributes.Add("href", fileName);
            // A page without a runat="server" head has a null Header, so no link is added and no
            // marker is registered.
            if (p.Header != null && (!p.Header.Controls.Contains(link)))
            {
                p.Header.Controls.Add(link);
                p.ClientScript.RegisterClientScriptBlock(p.GetType(), "regcss_" + cssfile, "", false);
            }
        }

        protected override void OnPreLoad(EventArgs e)
        {
            base.OnPreLoad(e);
            // Registering during PreLoad places the common stylesheet in the header of every page
            // derived from this class before Load runs.
            RegCtlCss(this.Page);
        }
        #region CustomCacheKey

        /// <summary>
        /// Static, so all pages share one logger.
        /// </summary>
        public static ILog logSrv = LogManager.GetLogger("BasePage");

        protected UserSessionCache sessionCache = new UserSessionCache();

        /// <summary>
        /// 获取缓存
        /// </summary>
        /// <param name="cacheKey"></param>
        /// <param name="key"></param>
        /// <param name="firmKey">false则自动添加分厂</param>
        /// <returns></returns>
        public object GetCache(string cacheKey, string key, bool firmKey = false)
        {
            object data = null;
            try
            {
                // The item key is looked up inside the Hashtable stored under the full key, not
                // used as a cache key itself.
                cacheKey = GenerateCacheKey(cacheKey, firmKey);
                logSrv.Warn("GetCacheKey:" + cacheKey);
                if (CacheManager.HasCache(cacheKey))
                {
                    Hashtable h = new Hashtable();
                    h = CacheManager.getMemoryCache(cacheKey)[cacheKey] as Hashtable;
                    if (h.ContainsKey(key))
                    {
                        // A missing full key or item key leaves data null.
                        data = h[key];
                    }
                }
            }
            catch (Exception ex)
            {
                logSrv.Error(ex.Message);
                logSrv.Error(ex.StackTrace);
                // On any failure, including an expired session in GenerateCacheKey, the exception
                // message string is returned in place of the cached value.
                data = ex.Message;
            }
            return data;
        }

        /// <summary>
        /// 设置缓存
        /// </summary>
        /// <param name="cacheKey"></param>
        /// <param name="key"></param>
        /// <param name="data"></param>
        /// <param name="firmKey">false则自动添加分厂</param>
        public void SetCache(string cacheKey, string key, object data, bool firmKey = false)
        {
            try
            {
                // With data source "ds1", user "bob" and cacheKey "menu", fullKey becomes
                // "_____cacheKey__ds1bobmenu" with an underscore before "menu", that is
                // "_____cacheKey__ds1bob_menu".
                string fullKey = GenerateCacheKey(cacheKey, firmKey);
                logSrv.Warn("SetCacheKey:" + cacheKey);
                if (CacheManager.HasCache(fullKey))
                {
                    ICache cache = CacheManager.getMemoryCache(fullKey);
                    Hashtable h = cache[fullKey] as Hashtable;
                    // Adds the item or overwrites an existing value under the same key.
                    if (h.ContainsKey(key))
                    {
                        h[key] = data;
                    }
                    else
                    {
                        h.Add(key, data);
                    }

                    if (cache.Contains(fullKey))
                    {
                        // The entry is written back as a clone of the updated Hashtable and then
                        // handed to CacheManager again so the change is stored.
                        cache[fullKey] = h.Clone() as Hashtable;
                    }
                    else
                    {
                        cache.Add(fullKey, h.Clone() as Hashtable);
                    }

                    CacheManager.SetMemoryCache(fullKey, cache);
                }
                else
                {
                    // First item for this full key: a new Hashtable with just this entry is
                    // stored.
                    ICache cache = CacheManager.getMemoryCache(fullKey);
                    Hashtable h = new Hashtable();
                    h.Add(key, data);
                    cache.Add(fullKey, h.Clone() as Hashtable);
                    CacheManager.SetMemoryCache(fullKey, cache);
                }
            }
            catch (Exception ex)
            {
                // Failures, including an expired session, are only logged, so the caller is not
                // told the value was not stored.
                logSrv.Error(ex.Message);
                logSrv.Error(ex.StackTrace);
            }
        }


        /// <summary>
        /// Builds the full cache key; with firmKey false the data source and user name are joined
        /// directly, e.g. "ds1" and "bob" with subKey "menu" give "_____cacheKey__ds1bob_menu",
        /// while firmKey true gives "_____cacheKey__menu".
        /// </summary>
        private string GenerateCacheKey(string subKey, bool firmKey = false)
        {
            string cacheKey = string.Empty;
            try
            {
                if (!firmKey)
                {
                    string dataSource = TPContext.Current.User.DataSource;
                    string userName = TPContext.Current.User.UserName;
                    if (string.IsNullOrEmpty(dataSource) || string.IsNullOrEmpty(userName))
                    {
                        // The exception is logged below and passed on to the caller, so no key is
                        // built for an expired session.
                        throw new SessionException("会话已过期！");
                    }

                    cacheKey = "_____cacheKey__" + dataSource + userName + "_" + subKey;
                }
                else
                {
                    cacheKey = "_____cacheKey__" + subKey;
                }

                return cacheKey;
            }
            catch (Exception ex)
            {
                logSrv.Error(ex.Message);
                logSrv.Error(ex.StackTrace);
                throw;
            }

            return subKey;
        }

        private static bool IsWebServer() 
        {
            bool flag = false;
            if ((string)System.Runtime.Remoting.Messaging.CallContext.GetData("c_u_i_d") != null)
            {
                return false;
            }
            AppDomain domain = AppDomain.CurrentDomain;
            try
            {
                if (domain.ShadowCopyFiles)
                {
                    flag = HttpContext.Current != null;
                }
            }
            catch (Exception)
            {
            }
            return flag;
        }

        /// <summary>
        /// 清除缓存，再配置修改时如调用，则根据当前机构来清除指定缓存，若需要清除全部机构，请传入false
        /// </summary>
        /// <param name="cacheKey">若cacheKey相等则清除相关类型全部缓存，否则清除当前机构的指定缓存</param>
        /// <param name="firmKey">传入false则清除全部机构的指定缓存，true则根据当前机构来清除</param>
        public void RemoveCache(string cacheKey, bool firmKey = false)
        {
            // Drops the whole entry for the full key, with all its items. With firmKey false the
            // key is scoped to the current data source and user name.
            try
            {
                CacheManager.RemoveCache(GenerateCacheKey(cacheKey, firmKey));

            }
            catch (Exception ex)
            {
                // Errors are logged only, so a failed removal is silent to the caller.
                logSrv.Error(ex.Message);
            }
        }

        /// <summary>
        /// 清除当前机构的指定缓存
        /// </summary>
        /// <param name="cacheKey"></param>
        /// <param name="dataKey"></param>
        /// <param name="firmKey">传入false则清除全部机构的指定缓存，true则根据当前机构来清除</param>
        public void RemoveCache(string cacheKey, string dataKey, bool firmKey = false)
        {
            // Removes one item from the Hashtable under the full key and stores the rest back; a
            // missing full key changes nothing.
            try
            {
                cacheKey = GenerateCacheKey(cacheKey, firmKey);
                if (CacheManager.HasCache(cacheKey))
                {
                    ICache cache = CacheManager.getMemoryCache(cacheKey);
                    Hashtable h = cache[cacheKey] as Hashtable;
                    if (h.ContainsKey(dataKey))
                    {
                        h.Remove(dataKey);
                    }
                    if (cache.Contains(cacheKey))
                    {
                        // As in SetCache, a clone of the updated table is written back and passed
                        // to CacheManager so the removal is stored.
                        cache[cacheKey] = h.Clone() as Hashtable;
                    }
                    else
                    {
                        cache.Add(cacheKey, h.Clone() as Hashtable);
                    }
                    CacheManager.SetMemoryCache(cacheKey, cache);
                }
            }
            catch (Exception ex)
            {
                logSrv.Error(ex.Message);
                logSrv.Error(ex.StackTrace);
            }
        }
        #endregion

    }
}
