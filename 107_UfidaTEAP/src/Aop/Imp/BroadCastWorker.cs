using Ufida.T.EAP.ErrorHandle;
using Ufida.T.EAP.Aop.Connection;
using Ufida.T.EAP.Aop.Handler;
using Ufida.T.EAP.Aop.Session;
using Ufida.T.EAP.Aop.Util;
namespace Ufida.T.EAP.Aop.Imp
{
    /// <summary>
    /// 广播工作者，通过INSTANCE提供的单例对象进行广播，
    /// 将广播事件加入到当前用户Session的事件列表中，并作为服务事件加入到当前上下文。
    /// </summary>

    public sealed class BroadCastWorker
    {
        private static readonly object BROADCAST_LOCK = new object();
        private static bool local = false;
        private static LocalBroadcastDelegate localBd;
        private static LocalBroadcastDelegateWithSessionCondition localBdWithSessionCondition;
        private static BroadCastWorker SC = null;
        /// <summary>
        /// 设置本地标识
        /// </summary>
        private void setLocal()
        {
            local = true;
        }
        /// <summary>
        /// 设置本地委托
        /// </summary>
        /// <param name="lbd">本地委托</param>
        /// <param name="lbdwsc">本地委托sessoin条件</param>
        private void setLocalBDAndLoaclBdWithSessionCondition(LocalBroadcastDelegate lbd, LocalBroadcastDelegateWithSessionCondition lbdwsc)
        {
            setLocal();
            localBd = lbd;
            localBdWithSessionCondition = lbdwsc;
        }
       /// <summary>
       /// 获取BroadCastWorker实例
       /// </summary>
       /// <returns>BroadCastWorker的单例对象</returns>
        public static BroadCastWorker INSTANCE()
        {
            // The instance is created in the static constructor, so this never returns null.
            return SC;
        }
        private BroadCastWorker() { }

        /// <summary>
        /// 带handler的实际的广播动作方法
        /// </summary>
        /// <param name="handler">执行代理逻辑的handler处理对象</param>
        /// <param name="info">广播信息</param>
        /// <param name="message">广播方法体的值</param>
        /// <param name="indentify">广播事件的目标处理对象</param>
        /// <param name="priority">是否是优先队列</param>
        private static void realbroadcast(LocalBroadcastDelegate handler, object info, string message, string indentify,bool priority)
        {
            // The event always lands in the session of the current global context. The handler and
            // priority arguments do not change where it goes.
            ContextClient context = GlobalContext.getContext();

            UserSession session = (UserSession)context.getUserSession();

            AddEventToSession(session, info, message, indentify, false, null, null);
        }
        /// <summary>
        /// 带handler的实际的广播动作方法（sessoin条件广播）
        /// </summary>
        /// <param name="handler">执行代理逻辑的handler处理对象</param>
        /// <param name="info">广播信息</param>
        /// <param name="message">广播方法体的值</param>
        /// <param name="indentify">广播事件的目标处理对象</param>
        /// <param name="sessionKey">session对象的key值</param>
        /// <param name="value">session 对象value</param>
        /// <param name="priority">是否是优先队列</param>
        private static void realbroadcast(LocalBroadcastDelegateWithSessionCondition handler, object info, string message, string indentify, object sessionKey, object value,bool priority)
        {
            ContextClient context = GlobalContext.getContext();

            UserSession session = (UserSession)context.getUserSession();

            // Same as the overload above, but the event carries the session key and value for
            // conditional delivery.
            AddEventToSession(session, info, message, indentify, true, sessionKey, value);
        }
        /// <summary>
        /// 广播事件通知逻辑 
        /// </summary>
        /// <param name="info">广播信息</param>
        /// <param name="message"> 广播方法体的值</param>
        /// <param name="indentify">广播事件的目标处理对象</param>
        /// <param name="target">广播目标事件类型</param>
        public static void broadcast(object info, string message, string indentify,BroadCastTarget target)
        {
            realbroadcast(localBd , info, message, indentify,false);
        }

        public static void broadcast(object info, string message, string indentify, BroadCastTarget target,bool priority)
        {
            realbroadcast(localBd, info, message, indentify, priority);
        }
        /// <summary>
        /// 广播事件通知逻辑（session命名匹配判断）
        /// </summary>
        /// <param name="info">广播信息</param>
        /// <param name="message">广播方法体的值</param>
        /// <param name="indentify">广播事件的目标处理对象</param>
        /// <param name="target">广播目标事件类型</param>
        /// <param name="sessionKey">session对象的key值</param>
        /// <param name="value">session 对象value</param>
        /// <param name="priority">是否是优先队列</param>
        public static void broadcastWithSessionCondition(object info, string message, string indentify, BroadCastTarget target, object sessionKey, object value,bool priority)
        {
            realbroadcast(localBdWithSessionCondition, info, message, indentify, sessionKey, value,priority);
        }
        private static void AddEventToSession(Ufida.T.EAP.Aop.Session.UserSession session, object info, string message, string indentify, bool sessionCondition, object sessionKey, object value)
        {
            ContextClient context = GlobalContext.getContext();
            int threadId = context.getThreadId();

            // One UEventInfo is kept per session and thread, under SESSION_KEY_PREFIX followed by
            // the thread id. It is created and stored on the first broadcast from that thread, and
            // again whenever info, message or target differ from the stored one. The
            // session's event list receives it on every broadcast, whether it was just created or
            // was already stored.
            UEventInfo eventinfo = session.GetSessionKeyValue<UEventInfo>(GlobalContext.SESSION_KEY_PREFIX + threadId);
            if (eventinfo == null || !object.Equals(eventinfo.Info, info) || eventinfo.Message != message || eventinfo.Indentify != indentify)
            {
                //创建新的对象并加入到set
                eventinfo = getEvent(info, message, indentify);
                setEventToSession(session, eventinfo);
            }
            //增加新的调用到session中
            session.getEventList().Add(eventinfo);
            //获取当前窗问上下文中得到对方的session
            context.setSessionToVmStack(session);
            // Session, thread id and cuid are pushed to the VM stack and to AyncListener's
            // statics, so code run for this event sees the broadcasting context.
            context.setThreadIdToVmStack(threadId);
            //调用广播方法执行的具体逻辑
            AyncListener.currentSession = session;
            AyncListener.currentSessionID = session.SessionID;
            AyncListener.currentTid = threadId;
            AyncListener.currentCuid = context.getCuid();

            // The ServiceEvent carries the condition flag with its key and value. For
            // unconditional broadcasts these are false, null and null.
            ServiceEvent se = new ServiceEvent();
            se.Message = message;
            se.Indentify = indentify;
           
            se.info = info;
            se.occupy = context;
            se.IsSendcondition = sessionCondition;
            se.SessionKey = sessionKey;
            se.Value = value;
            context.addEvent(se);
        }

        private static UEventInfo getEvent(object info, string message, string indentify)
        {
            UEventInfo eventinfo;
            eventinfo = new UEventInfo();
            // Persist is always false and Priority always 0 here, whatever priority the broadcast
            // was called with.
            eventinfo.CalleeApp = GlobalContext.getApplicationId();
            eventinfo.Info = info;
            eventinfo.Indentify = indentify;
            eventinfo.Message = message;
            eventinfo.Persist = false;
            eventinfo.Priority = 0;
            return eventinfo;
        }

        private static void setEventToSession(UserSession session, UEventInfo info)
        {
            // The thread id is read again from the global context; it must give the same key as
            // the lookup in AddEventToSession.
            int threadId = GlobalContext.getContext().getThreadId();
            string key = GlobalContext.SESSION_KEY_PREFIX + threadId;

            session.SetSessionKeyValue<UEventInfo>(key, info);
        }

        public static void broadcastWithSessionCondition(object info, string message, string indentify, BroadCastTarget target, object sessionKey, object value)
        {
            realbroadcast(localBdWithSessionCondition, info, message, indentify, sessionKey, value,false);
        }
        static BroadCastWorker()
        {
            SC = new BroadCastWorker();
        }
    }
}
