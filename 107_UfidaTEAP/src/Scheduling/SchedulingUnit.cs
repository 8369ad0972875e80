/*
 * Base class for a timed job. A subclass supplies run(), and a System.Timers.Timer stored in Timer
 * raises Elapsed into OnTimedEvent. OnTimedEvent then calls run() through NoThrowRun, so failures
 * are logged rather than thrown. Cancel only sets a flag, which OnTimedEvent checks before the run
 * and again after it, disposing the timer in the second case. In Task run mode with a Redis tool
 * configured, each firing also records the handling thread and a marker through
 * TaskVersionManager, and a closing marker is written in finally. The rest of the class holds job
 * settings and builds SQL text for choosing rows from the card table through chained rule
 * providers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Timers;
using Ufida.T.EAP.Logging;

namespace Ufida.T.EAP.Scheduling
{
    /// <summary>
    /// 计划单元
    /// </summary>
    public abstract class SchedulingUnit
    {
        /// <summary>
        /// Holds a web process id and a task server id with no checks on either; GetTaskClusterInfo
        /// returns the single static instance kept in cluster.
        /// </summary>
        public class ClusterInfo
        {
            private string webProcessId;
            public string WebProcessId
            {
                get
                {
                    return this.webProcessId;
                }
                set
                {
                    this.webProcessId = value;
                }
            }
            private int taskServerId;

            public int TaskServerId
            {
                get
                {
                    return this.taskServerId;
                }
                set
                {
                    this.taskServerId = value;
                }
            }
            public ClusterInfo()
            { }
        }
        /// <summary>
        /// Protected and empty, so only subclasses create instances, and every setting starts from
        /// the field initializers.
        /// </summary>
        protected SchedulingUnit()
        {
        }

        /// <summary>
        /// The log.
        /// </summary>
        private static ILog log = LogManager.GetLogger(typeof(SchedulingUnit));
        /// <summary>
        /// The timer.
        /// </summary>
        private System.Timers.Timer timer = null;
        /// <summary>
        /// Cancelled flag.
        /// </summary>
        private bool canceled = false;
        /// <summary>
        /// The run count.
        /// </summary>
        private volatile int runCount = 0;
        /// <summary>
        /// The name.
        /// </summary>
        private string name = null;

        /// <summary>
        /// synObj and cluster are static, so one lock object and one ClusterInfo are shared by
        /// every SchedulingUnit in the process.
        /// </summary>
        private static object synObj = new object();
        private static ClusterInfo cluster = null;
        private static object o;
        /// <summary>
        /// Starts empty. While it stays null or empty, OnTimedEvent in Task mode with a Redis tool
        /// present makes an extra VersionTask call with 0 before running the job.
        /// </summary>
        private string versionNo = "";
        public string VersionNo
        {
            get
            {
                return versionNo;
            }
            set
            {
                versionNo = value;
            }
        }
        /// <summary>
        /// Set by OnTimedEvent, in Task mode with a Redis tool present, to the thread handling
        /// Elapsed; it is not cleared when the run ends.
        /// </summary>
        public System.Threading.Thread curThread = null;

        /// <summary>
        /// 任务id，统计用
        /// </summary>
        public string scheduleId = null;

        /// <summary>
        /// 1000*60*60*24*10 = 864,000,000 ms, which is ten days; the product stays below
        /// 2,147,483,647, so the int arithmetic fits before the value is stored as double.
        /// </summary>
        private double timeIntervalBeforeRemedy = 1000 * 60 * 60 * 24 * 10;
        /// <summary>
        /// 偏离当前系统时间的超时时间，大于此时间的超时任务将放弃执行
        /// </summary>
        public double TimeIntervalBeforeRemedy
        {
            get { return timeIntervalBeforeRemedy; }
            set { timeIntervalBeforeRemedy = value; }
        }
        /// <summary>
        /// 是否是补漏任务
        /// </summary>
        private bool isRemedySchedule = false;
        public bool IsRemedySchedule
        {
            get { return isRemedySchedule; }
            set { isRemedySchedule = value; }
        }

        private string serviceName = "";
        public string ServiceName
        {
            set
            {
                serviceName = value;
            }
            get
            {
                return serviceName;
            }
        }

        /// <summary>
        /// Defaults to TaskServer, so the thread and version recording in OnTimedEvent is skipped
        /// unless a caller sets Task.
        /// </summary>
        private Ufida.T.EAP.Aop.Util.RunMode runMode = Ufida.T.EAP.Aop.Util.RunMode.TaskServer;

        public Ufida.T.EAP.Aop.Util.RunMode RunMode
        {
            get
            {
                return runMode;
            }
            set
            {
                runMode = value;
            }
        }

        /// <summary>
        /// 执行状态
        /// </summary>
        private volatile bool running = false;
        /// <summary>
        /// Job body supplied by subclasses. The timer path calls it through NoThrowRun, so anything
        /// it throws is logged and dropped there.
        /// </summary>
        public abstract void run();
        /// <summary>
        /// 锁对象
        /// </summary>
        private object lockObject = new object();
        /// <summary>
        /// Settable so that several units can share one lock object; nothing in this class locks on
        /// it.
        /// </summary>
        public object Lock
        {
            get { return lockObject; }
            set { lockObject = value; }
        }

        public bool Running
        {
            get { return running; }
        }

        /// <summary>
        /// The name.
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// The start time.
        /// </summary>
        private DateTime startTime;
        /// <summary>
        /// The end time.
        /// </summary>
        private DateTime endTime;
        public DateTime StartTime
        {
            get
            {
                return startTime;
            }

            set
            {
                startTime = value;
            }
        }

        public DateTime EndTime
        {
            get
            {
                return endTime;
            }

            set
            {
                endTime = value;
            }
        }
        /// <summary>
        /// 运行状态
        /// </summary>
        private int runStutus = 0;
        public int RunStutus
        {
            get
            {
                return runStutus;
            }

            set
            {
                runStutus = value;
            }
        }
        /// <summary>
        /// The run count.
        /// </summary>
        public int RunCount
        {
            get { return runCount; }
            set { runCount = value; }
        }
        /// <summary>
        /// Written by Cancel and read by OnTimedEvent both before and after the run.
        /// </summary>
        public bool Canceled
        {
            get { return canceled; }
            set { canceled = value; }
        }

        /// <summary>
        /// The timer.
        /// </summary>
        public System.Timers.Timer Timer
        {
            get { return timer; }
            set { timer = value; }
        }

        /// <summary>
        /// On .NET Framework 4 and later, this attribute lets the catch below also receive
        /// corrupted-state exceptions such as access violations. Every failure from run() ends here
        /// and is written to the log.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        public void NoThrowRun()
        {
            try
            {
                run();
            }
            catch (Exception ex)
            {
                // The job name and the full exception text go into the message, and the exception
                // itself is also passed to the logger, so nothing reaches the caller.
                log.error("任务 " + name + " 执行发生异常" + ex.ToString(), ex);
                return;
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        public void OnTimedEvent(object source, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                // Disabled before anything else so that Elapsed is not raised again while this
                // firing is handled; TaskTimer also sets AutoReset to false.
                timer.Enabled = false;
                if (RunMode == Ufida.T.EAP.Aop.Util.RunMode.Task)
                {
                    if (Ufida.T.EAP.AopBase.RedisConfig.RedisTool != null)
                    {
                        curThread = System.Threading.Thread.CurrentThread;
                        // Thread id, name and state are joined by commas; an unnamed thread leaves
                        // the middle part empty.
                        string threadName = curThread.ManagedThreadId.ToString() + "," + curThread.Name + "," + curThread.ThreadState;
                        //记录对应的线程名称，以便排查问题
                        Ufida.T.EAP.Aop.Util.TaskVersionManager.VersionTask(name, threadName, false);
                        if (string.IsNullOrEmpty(VersionNo))
                        {
                            Ufida.T.EAP.Aop.Util.TaskVersionManager.VersionTask(name, "", true, 0);
                        }
                    }
                }
                // A unit cancelled before its timer fired returns here without running, and the
                // finally block still runs.
                if (Canceled)
                {
                    timer.Enabled = false;
                    return;
                }
                // Assigned 1 on each firing rather than incremented, so RunCount shows only that a
                // run has started.
                runCount = 1;
                this.NoThrowRun();
                // A Cancel that arrived during run() disposes the timer and clears Timer, so this
                // timer cannot fire again; TaskTimer.reschedule would assign a new one.
                if ((Canceled) && (timer != null))
                {
                    timer.Enabled = false;
                    timer.Dispose();
                    timer = null;
                }
            }
            catch
            {
                // Exceptions from the Redis and version calls, or from a null timer, are dropped
                // here. Failures inside run() never reach this point because NoThrowRun catches
                // them.
                return;
            }
            finally
            {
                // Runs on every exit, including the cancel return and the catch, so each firing in
                // Task mode with a Redis tool present ends with the VersionTask call with 1.
                if(RunMode == Ufida.T.EAP.Aop.Util.RunMode.Task)
                {
                    if(Ufida.T.EAP.AopBase.RedisConfig.RedisTool != null)
                        Ufida.T.EAP.Aop.Util.TaskVersionManager.VersionTask(name, "", true, 1);
                }
            }
        }

        /// <summary>
        /// Only sets the flag. A run already in progress is not interrupted, and a pending timer
        /// still fires but returns without running.
        /// </summary>
        public void Cancel()
        {
            this.Canceled = true;
        }
        private static void LoadCluster()
        {
            lock (synObj)
            {
                if (cluster != null)
                    return;

            }
        }
        private string GenerateLimitWhere()
        {
            ILimitServerGenerateRulesProvider hwRulesProvider = LimitServerGenerateRulesFactoryProvider.GetHWRulesProviderFactory();
            ILimitServerGenerateRulesProvider yyRulesProvider = LimitServerGenerateRulesFactoryProvider.GetYYRulesProviderFactory();
            ILimitServerGenerateRulesProvider ksRulesProvider = LimitServerGenerateRulesFactoryProvider.GetKSRulesProviderFactory();
            // The three providers are chained hw, then yy, then ks through
            // SetUnderlyingRuleProvider, and only the head is asked for rules here, so the other
            // two are reached only through that chain.
            hwRulesProvider.SetUnderlyingRuleProvider(yyRulesProvider);
            yyRulesProvider.SetUnderlyingRuleProvider(ksRulesProvider);


            return hwRulesProvider.GenerateRules();
        }
        /// <summary>
        /// cluster is checked without the lock first, so LoadCluster takes synObj only while it is
        /// null.
        /// </summary>
        public static ClusterInfo GetTaskClusterInfo()
        {
            if (cluster == null)
            {
                LoadCluster();
            }

            return cluster;
        }
        private static string WebProcessID
        {
            get
            {
                return null;
            }
        }
        private static int TaskServerID
        {
            get
            {
                return 0;
            }
        }
        public DataTable GetCurentServerDataBaseWithQuery()
        {
            return null;
        }
        public DataTable GetCurentServerDataBaseWithCardInfo()
        {
            return null;
        }
        /// <summary>
        /// 依据本机配置信息，获取需要扫描的账套信息
        /// 如果服务器在集群中，则依据负载均衡策略，获取需要扫描的账套信息
        /// </summary>
        /// <returns></returns>
        protected DataTable GetCurentServerDataBase()
        {
            return null;
        }

        protected DataTable GetCurentServerDataBase(string optionName)
        {
            return null;
        }

        /// <summary>
        /// Builds OR-joined LIKE tests that match duty_code_code by suffix, with single quotes
        /// doubled and null items turned into empty strings. For example, {"01", "a'b"} gives:
        /// duty_code_code LIKE '%01' or duty_code_code LIKE '%a''b'. An empty list gives an empty
        /// string, and an empty item gives LIKE '%', which matches any non-null value.
        /// </summary>
        private string ListToInSQL(List<string> list)
        {
            StringBuilder builder = new StringBuilder();
            int i = 0;
            foreach (string s in list)
            {
                if (i > 0)
                {
                    builder.Append(" or ");
                }
                builder.Append("duty_code_code LIKE '%" + (s ?? string.Empty).Replace("'", "''") + "'");
                i++;
            }
            return builder.ToString();
        }
        private List<string> GetAccountNumByOption(string optionName)
        {
            List<string> list = new List<string>();
            return list;
        }

        /// <summary>
        /// 生成负载均衡的查询语句
        /// </summary>
        /// <returns></returns>
        private string GenerateSelectSQL()
        {
            string whereStrPrefix = " where ";
            string limitTaskServerWhere = GenerateLimitWhere();
            // Blank rules (after Trim) add no where clause, so the query covers the whole card
            // table; otherwise the untrimmed rules follow " where ". For example, rules "x = 1"
            // give: select code,wrenchID,testPlanID from card where x = 1.
            if (limitTaskServerWhere.Trim().Length > 0)
            {
                limitTaskServerWhere = whereStrPrefix+ limitTaskServerWhere;
            }
            return "select code,wrenchID,testPlanID from card" + limitTaskServerWhere;
        }

        public Dictionary<string, string> GetCurentServerDataBaseAsDict()
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
                        DataTable dt = GetCurentServerDataBase();
            return dict;
        }
        /// <summary>
        /// 返回所有正式账套新版
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> GetCurentServerDataBaseAsDict2()
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            return dict;
        }

        /// <summary>
        /// 返回所有正式账套
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> GetCurentServerDataBaseAsDict3()
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            return dict;
        }

        /// <summary>
        /// 返回负载均衡的当前服务器扫描的正式账套
        /// </summary>
        /// <param name="optionName">可选的进行过滤的可选参数名称</param>
        /// <returns></returns>
        protected Dictionary<string, string> GetCurentServerDataBaseAsDict(string optionName)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            return dict;
        }
    }
}
