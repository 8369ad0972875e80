/*
 * Gives components one entry point to services: lookups are delegated to the ObjectFactory
 * singleton, keyed by a session id that defaults to AopCommon.SessionId. It also manages the
 * listener list shared through AopCommon.BroadcastListeners, creating it lazily on the first add
 * and skipping duplicates.
 */
using System;
using System.Collections.Generic;
using Ufida.T.EAP.Aop.Imp;

namespace Ufida.T.EAP.Aop {
    /// <summary>
    /// 服务通道
    /// </summary>
    public sealed class ServiceChannel {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ServiceChannel() {

        }
        /// <summary>
        /// 获取服务
        /// </summary>
        public Object getService() {
            // The session id is read from AopCommon at each call, so a later change to it affects
            // later lookups.
            return ObjectFactory.getInstance().getObject(AopCommon.SessionId); ;
        }
        /// <summary>
        /// 获取服务
        /// </summary>
        public Object getService(String sessionid) {
            return ObjectFactory.getInstance().getObject(sessionid); ;
        }
        /// <summary>
        /// 获取异步服务
        /// </summary>
        public Object getAyncService(AyncListener ayncListener) {
            return ObjectFactory.getInstance().getAyncObject(ayncListener);
        }
        /// <summary>
        /// 添加广播服务；组件广播类从BroadcastListener继承
        /// </summary>
        public void addBroadcastListener(Imp.BroadcastListener broadcastlistener) {
            List<Aop.Imp.BroadcastListener> bList = AopCommon.BroadcastListeners;
            if (bList == null)
                bList = new List<Aop.Imp.BroadcastListener>();
            // Contains compares with Equals, so adding the same listener twice leaves one entry.
            if (!bList.Contains(broadcastlistener))
                bList.Add(broadcastlistener);
            // The write-back publishes a newly created list; when the list already existed, it
            // stores the same reference again.
            AopCommon.BroadcastListeners = bList;
        }
        /// <summary>
        /// 移除广播服务器对象
        /// </summary>
        public void removeBroadcastListener(Imp.BroadcastListener broadcastlistener) {
            List<Aop.Imp.BroadcastListener> bList = AopCommon.BroadcastListeners;
            // If nothing was ever added, the list is null and removal does nothing.
            if (bList != null)
                if (bList.Contains(broadcastlistener))
                    bList.Remove(broadcastlistener);
        }
    }
}
