/*
 * Implements ISession over GSMCContent. Values live in the shared map under "key.field" names
 * scoped to the current cuid, and the indexer, Add and Remove all use the field "value". Timeout
 * reads and writes the ASP.NET session of the current request. Get returns string.Empty when the
 * cuid is not active or the read fails, and Set writes any failure to the console instead of
 * throwing.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Collections;
using Timer = System.Timers.Timer;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.EAP.Logging;
using Ufida.T.EAP.Aop.Log.SM;

namespace Ufida.T.EAP.Aop.Imp
{
    public class Session :  ISession
    {
        private static readonly object syncObj = new object();
        private static volatile ISession _instance;

        public static ISession Instance
        {
            get
            {
                // Every read of Instance calls GetSession again; nothing is cached here.
                return Session.GetSession();
            }
        }

        public int Timeout
        {
            get
            {
                // This needs a current request with session state; without one,
                // HttpContext.Current or its Session is null and the access throws
                // NullReferenceException.
                return System.Web.HttpContext.Current.Session.Timeout;

            }
            set
            {
                System.Web.HttpContext.Current.Session.Timeout = value;

            }
        }

        /// <summary>
        /// unity  容器中的 接口对于属性为 GetSession() 
        /// </summary>
        /// <returns></returns>
        public static ISession GetSession()
        {            
            ISession current = null;
            if (System.Web.HttpContext.Current != null)
            {
                current = SessionKeeper<Session>.GetSession();
            }
            else
            {
                // Outside a request the shared map is built if it does not exist yet, but the
                // method still returns null.
                var gm = GSMCContent.INSTANCE();
            }
            return current;
        }


        private static Ufida.T.EAP.Logging.ILog log = Ufida.T.EAP.Logging.LogManager.GetLogger(typeof(Session));
        #region 添加读取属性

        public void Add(string key, object o)
        {
            Session.Set(key, "value", o);
        }

        public object this[string key]
        {
            get
            {
                return Session.Get(key, "value");
            }
            set
            {
                Session.Set(key, "value", value);
            }
        }

        public void Remove(string key)
        {
            // This is the same "key.value" name that Add and the indexer write, so Remove(key)
            // undoes Add(key, o).
            GSMCContent.removeAttribute(key + ".value");
        }

        public bool CanBeUsed()
        {
            return true;
        }



        public static void Set(string key, string field,object value)
        {
            try
            {
                GSMCContent.setAttribute(key + "." + field, value);
            }
            catch (Exception exception)
            {
                Console.Out.WriteLine("load content exception in " + Ufida.T.EAP.Portal.GSMCUtil.GetCuId() + ",point:Set", exception);
            }
        }

        public static object Get(string key, string field)
        {
            object objTmp = string.Empty;
            // An inactive cuid returns string.Empty at once, the same value returned when the
            // lookup throws.
            if (!GSMCContent.INSTANCE().activate(Ufida.T.EAP.Portal.GSMCUtil.GetCuId()))
            {
                return objTmp;
            }
            try
            {
                objTmp = GSMCContent.getAttributeByOwnerThread(key + "." + field);
            }
            catch (Exception exception)
            {
                Console.Out.WriteLine("load content exception in " + Ufida.T.EAP.Portal.GSMCUtil.GetCuId() + ",point:Get", exception);
            }
            return objTmp;
        }
		
        public static ICollection GetKeys(string key)
        {
            //null which no reference instance
            ArrayList list = new ArrayList();
            try
             {
                 GSMCContent content = GSMCContent.INSTANCE();
                 string name = Ufida.T.EAP.Portal.GSMCUtil.GetCuId();
                 IEnumerator enumerator = content.objects().GetEnumerator();
                 while (enumerator.MoveNext())
                 {
                     if (enumerator.Current is string)
                     {
                         // Keeps entries whose text starts with cuid + key + "." and returns what
                         // follows the last dot; with cuid "c1" and key "cart", the entry
                         // "c1cart.value" gives "value".
                         if (((string)enumerator.Current).StartsWith(name + key + "."))
                         {
                             list.Add(((string)enumerator.Current).Substring(((string)enumerator.Current).LastIndexOf('.') + 1));
                         }
                     }
                 }
             }
             catch
             {
             }
            return list;
		}

        public void Clear()
        {
            // Clearing drops every attribute stored under the current cuid.
            GSMCContent.INSTANCE().SessionRemoveNotify(Ufida.T.EAP.Portal.GSMCUtil.GetCuId(), null);
        }

        #endregion

        public ICollection Keys
        {
            get
            {
                return GSMCContent.INSTANCE().objects();
            }
        }

    }
}
