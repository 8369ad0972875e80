/*
 * Offers a static Log method that hands each message straight to UIPExcLogManager.AddLog, plus
 * private helpers that make sure a log file and its folder exist. checkFile gets the folder from
 * getPath, creates that folder if it is absent, and then creates an empty file if the file is
 * absent.
 */
using System;
using System.IO;
using Ufida.T.UIP.Base.ExceptionHandler;

    /// <summary>
    /// Business异常处理日志类
    /// </summary>
    public  class UIPLogManager
    {
        /// <summary>
        /// 异常日志文件名（包括全路径）
        /// </summary>
        private  static  string logFileName;

        public UIPLogManager()
        {

        }

        /// <summary>
        /// 写入日志的方法
        /// </summary>
        public static void Log(string msg)
        {
            // Logging goes neither through checkFile nor through logFileName; the message is
            // passed on unchanged.
            UIPExcLogManager.AddLog(msg);
        }

        /// <summary>
        /// 创建文件
        /// </summary>
        /// <param name="fileName">文件名全称</param>
        private static void CreateFile(string fileName)
        {
            // FileMode.Create truncates an existing file to zero length, and the stream is closed
            // at once, so an empty file is left with no handle held open.
            FileStream fs = new FileStream(fileName,FileMode.Create);
            fs.Close();
        }

        private static void checkFile(string logFile)
        {
            // The folder has to exist before the file can be created in it, which is why the
            // folder step comes first.
            string logDir = getPath(logFile);
            //文件夹不存在创建文件夹
            if (!Directory.Exists(logDir))
            {
                Directory.CreateDirectory(logDir);
            }
            //文件不存在创建文件
            if (!File.Exists(logFile))
            {
                CreateFile(logFile);
            }

        }

        /// <summary>
        /// 获取文件所在文件夹的路径
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <returns>文件所在文件夹的路径</returns>
        private static string getPath(string fileName)
        {
            // Returns everything before the last separator, e.g. D:\Log\err.txt has its last
            // backslash at index 6 and yields D:\Log; a null name, or a name with no separator,
            // gives null.
            if (fileName == null) return null;

            // A forward slash is looked for before a backslash, so when any forward slash is
            // present it decides the split even if a backslash comes later.
            int pos = -1;
            //从右向左寻找第一次出现的左斜线
            if (pos == -1)
                pos = fileName.LastIndexOf("/");
            //从右向左寻找第一次出现的双左斜线
            if (pos == -1)
                pos = fileName.LastIndexOf("//");
            //从右向左寻找第一次出现的右斜线
            if (pos == -1)
                pos = fileName.LastIndexOf("\\");

            string dir = null;
            if (pos != -1)
                dir = fileName.Substring(0, pos);
            return dir;
        }
    }
