/*
 * Implements IStat for one named source; only Stat does work, passing the message unchanged to
 * StatManager.addLogToCache, while MethodStat and Success do nothing.
 */
namespace Ufida.T.EAP.Stat {
    using Ufida.T.EAP.Logging;

    public class StatImp : IStat {
        private string name;
        private string title;
        public const string format = "yyyy-MM-dd HH:mm:ss";

        public StatImp(string name) {
            this.name = name;
            // Tab-separated column header text for statistics rows.
            this.title = "时间\t\t\t\t接收\t发送\t程序耗时\tContextId\t\t\t\t\t错误代码\t命名空间\t类名\t方法名\t服务耗时";
        }

        private string getLogString(string message) {
            // Prefixes the message with six spaces.
            return ("      " + message);
        }

        private string getMethodStatString(string cuid, string classFullName, string methodFullName, int rsize, int ssize, long usetime) {
            return string.Empty;
        }

        public void MethodStat(StatEntirely statEntry) {
        }

        public void Stat(string message) {
            StatManager.addLogToCache(message);
        }

        public void Success(string message) {
        }
    }
}
