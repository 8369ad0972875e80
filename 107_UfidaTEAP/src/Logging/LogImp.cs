/*
 * Formats log entries and hands them to LogManager for writing. Each level method (Debug, Error,
 * Fatal, Info, Warn) builds one line with getLogString. That line carries a timestamp from
 * ClockItem and a level tag, and FilterSensitiveData strips credential and token text from it.
 * addLogToCache then routes the line to this instance's file or to LogManager's default file. Out
 * skips the file path and writes to the console without filtering. Only the constructors set the
 * filename and name fields.
 */
using System;
using SysIO = System.IO;
using System.Text.RegularExpressions;

namespace Ufida.T.EAP.Logging
{
    /// <summary>
    /// EAP运行平台日志记录LogImp继承ILOG接口.
    /// </summary>
    /// <remarks>
    /// EAP运行平台日志记录LogImp继承ILOG接口。
    /// </remarks>
    /// <format>                                                                          
    /// [name]       类名（空间名+类名)      
    /// [filename]   日志文件名                          
    /// </format>     
    public partial class LogImp : ILog, Ufida.T.EAP.Stat.IStat
    {
        private const string LOGINFLAG = "login_938DA3E3-DD41-4B9D-B9B7-8C7CC1479219";
        /// <summary>
        /// Logger name; only getStatString and getTraceString read it, not the level methods.
        /// </summary>
        private string name;
        /// <summary>
        /// Target log file; null or empty sends entries to LogManager's configured file or its
        /// fallback.
        /// </summary>
        private string filename;
        /// <summary>
        /// Timestamp pattern with millisecond precision, the same pattern the formatting methods
        /// pass to ToString.
        /// </summary>
        public const string format = "yyyy-MM-dd HH:mm:ss.fff";

        /// <summary>
        /// 初始一个日志记录对象
        /// </summary>
        /// <param name="filename">日志文件名</param>
        /// <param name="name">类的格式化名字</param>
        /// <example>例如：
        /// <code>
        /// LogImp logger = new Ufida.T.EAP.Logging.LogImp("constants", "Ufida.T.EAP.Logging.LogImp");
        /// logger.Debug("Something here to debug it!");
        /// </code>
        /// </example>
        public LogImp(string filename, string name)
        {
            this.filename = filename;
            this.name = name;
        }

        /// <summary>
        /// 初始一个日志记录对象
        /// </summary>
        /// <param name="name">类的格式化名字</param>
        public LogImp(string name)
        {
            // filename stays null here, so every entry from this instance goes to LogManager's
            // default file.
            this.name = name;
        }

        private string getLogString(string style, object message, Exception exception = null)
        {
            // Entry shape: Debug("x") yields "[<time>] [Debug] x" plus CRLF; the writer's
            // WriteLine adds another line break, so each stored entry is followed by an empty
            // line.
            string str = string.Format("[{0}] [{1}] {2}\r\n", ClockItem.getLastClock().ToString("yyyy-MM-dd HH:mm:ss.fff"), style, FilterSensitiveData(message));
            if (exception != null)
            {
                // Only the stack trace is appended, not the exception's message or type; an
                // exception that was never thrown has a null StackTrace, which concatenates as
                // empty and leaves just the extra CRLF.
                return (str + exception.StackTrace + "\r\n");
            }
            return str;
        }

        private string getOutString(string style, string message)
        {
            // Same layout as getLogString, but the message is not passed through
            // FilterSensitiveData and there is no exception part.
            return string.Format("[{0}] [{1}] {2}\r\n", ClockItem.getLastClock().ToString("yyyy-MM-dd HH:mm:ss.fff"), style, message);
        }

        public void Success(string message)
        {
        }

        private void addLogToCache(string str)
        {
            string filename = this.filename;
            // An empty filename leaves the choice to LogManager, which reads its configured
            // logFileName at write time and falls back to eap.log.
            if (string.IsNullOrEmpty(filename))
            {
                LogManager.addLogToCache(str);
            }
            else
            {
                LogManager.addLogToCache(filename, str);
            }
        }

        private string getStatString(string message)
        {
            // Tab-separated name and message, with no timestamp or line break.
            return (this.name + '\t' + message);
        }

        private string getTraceString(string message)
        {
            // Name, timestamp and message separated by tabs, ended by LogInfoDescription.NewLine.
            return (this.name + '\t' + ClockItem.getLastClock().ToString("yyyy-MM-dd HH:mm:ss.fff") + '\t' + message + LogInfoDescription.NewLine);
        }

        public void Stat(string message)
        {
        }

        public void Trace(string message)
        {
        }

        /// <summary>
        /// 写入'DEBUG'级别的日志
        /// </summary>
        /// <param name="message">日志信息</param>
        public void Debug(object message)
        {
            this.addLogToCache(this.getLogString("Debug", message, null));
        }

        /// <summary>
        /// 写入'DEBUG'级别的日志
        /// </summary>
        /// <param name="message">日志信息</param>
        /// <param name="exception">执行过程中产生的异常</param>
        public void Debug(object message, Exception exception)
        {
            this.addLogToCache(this.getLogString("Debug", message, exception));
        }

        /// <summary>
        /// 写入'ERROR'级别的日志
        /// </summary>
        /// <param name="message">日志信息</param>
        public void Error(object message)
        {
            this.addLogToCache(this.getLogString("Error", message, null));
        }

        /// <summary>
        /// 写入'ERROR'级别的日志
        /// </summary>
        /// <param name="message">日志信息</param>
        /// <param name="exception">执行过程中产生的异常</param>
        public void Error(object message, Exception exception)
        {
            this.addLogToCache(this.getLogString("Error", message, exception));
        }

        /// <summary>
        /// 写入'FATAL'级别的日志
        /// </summary>
        /// <param name="message">日志信息</param>
        public void Fatal(object message)
        {
            this.addLogToCache(this.getLogString("Fatal", message, null));
        }

        /// <summary>
        /// 写入'FATAL'级别的日志
        /// </summary>
        /// <param name="message">日志信息</param>
        /// <param name="exception">执行过程中产生的异常</param>
        public void Fatal(object message, Exception exception)
        {
            this.addLogToCache(this.getLogString("Fatal", message, exception));
        }

        /// <summary>
        /// 写入'INFO'级别的日志
        /// </summary>
        /// <param name="message">日志信息</param>
        public void Info(object message)
        {
            // The trailing space pads the tag to five characters so it lines up with Debug, Error
            // and Fatal.
            this.addLogToCache(this.getLogString("Info ", message, null));
        }

        /// <summary>
        /// 写入'INFO'级别的日志到标准输出
        /// </summary>
        /// <param name="message">日志信息</param>
        public void Out(string message)
        {
            // Console.WriteLine adds a line break after the CRLF already in the string, so console
            // entries are followed by an empty line; the tag is padded to five characters.
            Console.WriteLine(this.getOutString("Out  ", message));
        }

        /// <summary>
        /// 写入'INFO'级别的日志
        /// </summary>
        /// <param name="message">日志信息</param>
        /// <param name="exception">执行过程中产生的异常</param>
        public void Info(object message, Exception exception)
        {
            this.addLogToCache(this.getLogString("Info", message, exception));
        }

        /// <summary>
        /// 写入'WARN'级别的日志
        /// </summary>
        /// <param name="message">日志信息</param>
        public void Warn(object message)
        {
            this.addLogToCache(this.getLogString("Warn ", message, null));
        }

        /// <summary>
        /// 写入'WARN'级别的日志
        /// </summary>
        /// <param name="message">日志信息</param>
        /// <param name="exception">执行过程中产生的异常</param>
        public void Warn(object message, Exception exception)
        {
            this.addLogToCache(this.getLogString("Warn ", message, exception));
        }

        /// <summary>
        /// 过滤敏感信息用
        /// </summary>
        private string FilterSensitiveData(object message)
        {
            // A null message becomes an empty string, so a null entry still produces a timestamped
            // line.
            if (message == null)
            {
                return "";
            }
            string str = message.ToString();
            //过滤所有的"--jdbc password:" 和 与下一个空格之间的信息
            //过滤所有的"--JdbcUser:" 和 与下一个空格之间的信息
            //过滤所有的<Token>内容
            Regex jdbcPasswordRegex = new Regex(@"jdbc password:[^ ]*");
            // Each pattern removes its marker together with the text after it; [^ ]* stops at the
            // next space, so "--jdbc password:abc next" becomes "-- next". The regexes are built
            // anew on every call.
            Regex jdbcUserRegex = new Regex(@"JdbcUser:[^ ]*");
            // [^<]* stops at the first '<', so the element is removed only when its content holds
            // no '<'; "<Token>abc</Token>" disappears along with its tags.
            Regex tokenRegex = new Regex(@"<Token>[^<]*</Token>");
            // Replacements run in order on the running result, and each removes every match, not
            // just the first.
            str = jdbcPasswordRegex.Replace(str, "");
            str = jdbcUserRegex.Replace(str, "");
            str = tokenRegex.Replace(str, "");
            return str;
        }
    }
}
