/*
 * Collects statistics lines in memory and hands out StatImp instances. addLogToCache appends under
 * addLogLock to a list created eagerly. ConfigureLogFile(string) builds a file name stamped with
 * the current time. getPath places files in a stat directory under the working directory and
 * creates that directory on demand.
 */
using System;
using System.Collections;
using SysIO = System.IO;
using Ufida.T.EAP.Stat;

namespace Ufida.T.EAP.Logging
{
    public sealed class StatManager
    {
        private static string logFileName;
        /// <summary>
        /// Created at type load, so addLogToCache never sees null.
        /// </summary>
        private static ArrayList logList = new ArrayList();
        private static object writeLock = new object();
        private static object addLogLock = new object();
        private static int flushTime = 1;
        private static int flushNum = 0;
        private static int LIMITSIZE = 1048576;
        private static int RESERVEDAYS = 12;
        public const string format = "yyyy-MM-dd";

        public static bool useConsoleOut;
        public static bool LogInfo;

        /// <summary>
		/// 应用程序中全局唯一的StatManager实例
        /// 注意。构造器是Private型的，不可被外部调用
        /// </summary>
        private static StatManager CONSTANTS = new StatManager();

        /// <summary>
        /// 防止外部构建
        /// </summary>
        private StatManager()
        {

        }

        private void maintainWriteLog(object obj)
        {
        }

        /// <summary>
        /// 写入日志信息到键入的日志队列
        /// </summary>
        /// <param name="logs">日志信息</param>
        private void writeLogToFile(IList logs)
        {
        }

        private static void checkFile()
        {
        }

        private static string getPath(string fileName)
        {
            // The path is relative, so it resolves against the process's current directory.
            if (!SysIO.Directory.Exists("stat"))
            {
                SysIO.Directory.CreateDirectory("stat");
            }
            return SysIO.Path.Combine("stat", fileName);
        }

        public static void ConfigureLogFile(string fileName, int flushNum, int flushTime)
        {
            StatManager.flushNum = flushNum;
            StatManager.flushTime = flushTime;
        }

        #region Configure
        /// <summary>
        /// 配置日志文件名
        /// </summary>
        /// <param name="fileName">日志文件名</param>
        public static void ConfigureLogFile(string fileName)
        {
            //以系统时间冲洗文件名
            StatManager.logFileName = "stat-" + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss") + ".txt";
        }

        #endregion

        #region Cache
        /// <summary>
        /// 增加日志信息到日志队列
        /// </summary>
        /// <param name="logString">日志信息</param>
        public static void addLogToCache(string logString)
        {
            //新增日志结果
            lock (addLogLock)
            {
                // addLogLock serializes Add, because ArrayList does not synchronize concurrent
                // writers.
                StatManager.logList.Add(logString);
            }
        }

        #endregion

        #region Logger
        public static IStat GetLogger(string name)
        {
            // Each call returns a new StatImp; nothing is cached.
            return new StatImp(name);
        }

        public static IStat GetLogger(Type type)
        {
            // Name built the same way as in LogManager.GetLogger(Type): namespace, dot, type name.
            return new StatImp(type.Namespace + "." + type.Name);
        }
        #endregion
    }
}
