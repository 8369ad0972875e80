using System;
using System.Collections.Generic;
using Ufida.T.EAP.Aop.Session;
using System.Runtime.CompilerServices;
using System.Collections;

namespace Ufida.T.EAP.Aop.Imp
{
    /// <summary>
    /// All state is static and shared by every thread in the process.
    /// </summary>
    [Serializable]
    public sealed class GSDCContent
    {




        #region Fields
        private static Hashtable values;
        private static Object CONTEXT_LOCK = new Object();
        private static GSDCContent SC = null;
        public static Hashtable Values
        {
            get { return GSDCContent.values; }
        }
        #endregion
        private GSDCContent()
        {
        }
        /// <summary>
        /// 单例模式
        /// </summary>
        /// <returns>GSDCContent的单例对象</returns>
        public static GSDCContent INSTANCE()
        {
            return SC;
        }
        /// <summary>
        /// 此回调方法会在用户session失效的时候通过SessionContext.TriggerRemoveSessionEvent(s)触发
        /// </summary>
        /// <param name="cuid">调用上下文ID</param>
        /// <param name="us">失效的用户Session</param>
        public void SessionRemoveNotify(String cuid, UserSession us)
        {
            removeValues(cuid);
        }
        
        /// <summary>
        /// This method is only invoked by SessionRemoveNotify when sessions is timeout
        /// </summary>
        /// <param name="cuid">调用上下文ID</param>
        private void removeValues(String cuid)
        {
        }
        /// <summary>
        /// getAttributeFromShareData ByKey
        /// </summary>
        /// <param name="key">共享数据的键</param>
        /// <returns>共享数据的值</returns>
        public static Object getAttribute(Object key)
        {
            lock (CONTEXT_LOCK)
            {
                // Locks are taken in one order: CONTEXT_LOCK here first, then
                // GlobalShareHashtable's own lock. Every method in this class follows that order.
                return getAttributeNoLock(key);
            }
        }
        /// <summary>
        /// getAttribute From Share Data (不加锁)
        /// </summary>
        /// <param name="key">共享数据的键</param>
        /// <returns>共享数据的值</returns>
        public static Object getAttributeNoLock(Object key)
        {
            object _value = null;
            try
            {
            _value = values[key];
            //当value为空的时候会有以下2种可能
            //1.没有根据key放置过值
            //2.在放置值的时候服务端没有上下文ID
            if (_value == null)
            {
                    // The lookup falls back to the global table when the local one has no value,
                    // so string keys written by setAttribute are found either way.
                    _value = GlobalShareHashtable.getAttribute(key);
            }
            }
            catch (Exception ex)
            {
                if (ex is ArgumentNullException)
                {
                    // A null key surfaces as AOPBaseRuntimeException. Any other lookup failure
                    // does too, with the key in the message.
                    throw new AOPBaseRuntimeException("参数不能为空");
                }
                else
                {
                    throw new AOPBaseRuntimeException("数据在共享Context中没有找到，参数是：" + key);
                }
            }
            //对于使用了new Key()的情况直接使用key获取
            if (_value == null)
            {
                    _value = GlobalShareHashtable.getAttribute(key);
            }
            return _value;
        }
        /// <summary>
        /// 移除以自己线程为所有者的键值对
        /// </summary>
        /// <param name="key">共享数据的键</param>
        public static void removeAttributeByOwnerThread(Object key)
        {
            lock (CONTEXT_LOCK)
            {
                // The local entry is always removed. The global copy is removed only for string
                // keys, the only keys written there.
                values.Remove(key);
                string keystr = key as string;
                if (keystr != null)
                {
                    GlobalShareHashtable.removeAttribute(key);
                }
            }
        }
        /// <summary>
        /// 移除键值（指向复杂对象的移除）
        /// </summary>
        /// <param name="key">共享数据的键</param>
        public static void removeAttribute(Object key)
        {
            object _value;
            lock (CONTEXT_LOCK)
            {
                // The global table is touched when the local one has no value for the key, or when
                // the key is a string. Other keys with a local value are removed locally only.
                _value = values[key];
                //对象被移除
                if (_value == null)
                {
                        GlobalShareHashtable.removeAttribute(key);
                }
                else
                {
                    values.Remove(key);
                    if (key is string)
                    {
                        GlobalShareHashtable.removeAttribute(key);
                    }
                }
            }
        }
        /// <summary>
        /// 放值，将键和值放到共享Context中
        /// </summary>
        /// <param name="key">共享数据的键</param>
        /// <param name="value">共享数据的值</param>
        public static void setAttribute(Object key, Object value)
        {
            lock (CONTEXT_LOCK)
            {
                //当键是String类型的时候
                string keystr = key as string;
                // String keys are written to both tables, so lookups that fall back to the global
                // table see them. Other keys stay local.
                if (keystr != null)
                {
                    values[key] = value;
                    GlobalShareHashtable.setAttribute(key, value);
                    return;
                }
                //当键不是String类型的时候
                values[key] = value;
            }
        }
        /// <summary>
        /// 放置值（指向其他类型）
        /// </summary>
        /// <param name="key">共享数据的键</param>
        /// <param name="value">共享数据的值</param>
        public static void setAttributeByOwnerThread(Object key, Object value)
        {
            lock (CONTEXT_LOCK)
            {
                values[key] = value;
                string keystr = key as string;
                //当是String类型的键的时候
                if (keystr != null)
                {
                    GlobalShareHashtable.setAttribute(key, value);

                }
            }
        }
        /// <summary>
        /// 放置值（指向其他类型）
        /// </summary>
        /// <param name="key">共享数据的键</param>
        /// <param name="value">共享数据的值</param>
        public static void setAttributeByOwnerThreadNoLock(Object key, Object value)
        {

            // This runs without CONTEXT_LOCK. Hashtable allows only one writer at a time, so this
            // must not overlap other writes.
            values[key] = value;
            string keystr = key as string;
            //当是String类型的键的时候
            if (keystr != null)
            {
                GlobalShareHashtable.setAttribute(key, value);
            }

        }


        static GSDCContent()
        {
            SC = new GSDCContent();
            values = new Hashtable();
        }
    }
}
