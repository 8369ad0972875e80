/*
 * Writes log lines to files under the configured log directory and offers zip helpers. A line from
 * LogImp reaches addLogToCache, which picks a file name and has checkFile create the file with a
 * header when it is absent. It then appends through the private singleton's writeToFile, which
 * serializes appends under writeLock. getPath builds every path and creates
 * LogConfiguration._LOGDIR on demand. Per-file queue state sits in HashcodeQueueDic, keyed by the
 * hash code of the file name. ZipFiles wraps a SharpZipLib ZipOutputStream that must be created
 * before entries are added and closed afterwards.
 */
using System;
using System.Threading;
using System.Collections;
using System.Text;
using SysIO = System.IO;
using Ufida.T.EAP.Stat;
using System.Collections.Concurrent;
using ICSharpCode.SharpZipLib.Zip;
using System.Collections.Generic;
using System.Web;


namespace Ufida.T.EAP.Logging
{
    /// <summary>
    /// 日志记录管理器
    /// </summary>
    /// <remarks>
    /// 此类是对客户端提供的操作接口。客户端应用程序不应该直接对日志记录模块调用。
    /// </remarks>
    public sealed partial class LogManager
    {
        /// <summary>
        /// Holds one open ZipOutputStream at a time: CreateZipFile opens it, ZipSingleFile adds
        /// entries, and CloseZipFile or Dispose releases it.
        /// </summary>
        public class ZipFiles : IDisposable
        {
            private ZipOutputStream m_ZipStream;
            /// <summary>
            /// ZipSingleFile resets and feeds it once per entry; CreateZipFile makes a new one and
            /// CloseZipFile clears it.
            /// </summary>
            private ICSharpCode.SharpZipLib.Checksum.Crc32 m_Crc;

            public void ZipFilesToOne(String m_FileNameZipped, ArrayList m_FileNamesToZIP)
            {
                // CreateZipFile runs unless an earlier CreateZipFile call left its stream open for
                // the existing target; that stream is used then.
                if (m_ZipStream == null || !SysIO.File.Exists(m_FileNameZipped)) CreateZipFile(m_FileNameZipped);
                // Each listed name becomes one entry; a missing file throws out of the loop before
                // CloseZipFile, so the stream stays open until Dispose.
                foreach (String file in m_FileNamesToZIP)
                {
                    ZipSingleFile(file);
                }
                CloseZipFile();
            }

            /// <summary>
            /// 创建ZIP文件到磁盘
            /// </summary>
            /// <param name="fileNameZipped">ZIP文件名</param>
            public void CreateZipFile(string fileNameZipped)
            {
                // File.Create truncates any existing file of that name.
                m_ZipStream = new ZipOutputStream(System.IO.File.Create(fileNameZipped));
                m_Crc = new ICSharpCode.SharpZipLib.Checksum.Crc32();
            }

            /// <summary>
            /// 关闭ZIP文件的磁盘
            /// </summary>
            public void CloseZipFile()
            {
                // Needs a prior CreateZipFile, since m_ZipStream is used here before any null
                // check. Finish writes the zip's central directory before the stream closes.
                m_ZipStream.Finish();
                m_ZipStream.Close();
                if (m_ZipStream != null) m_ZipStream.Dispose();
                // Clearing the field makes the next ZipFilesToOne call create a fresh archive.
                m_ZipStream = null;
                if (m_Crc != null) m_Crc = null;
            }
            /// <summary>
            /// ZIP单个文件
            /// </summary>
            /// <param name="fileNameToZip">被压缩的文件名</param>
            public void ZipSingleFile(string fileNameToZip)
            {
                if (System.IO.File.Exists(fileNameToZip))
                {
                    SysIO.FileStream objFileStream = System.IO.File.OpenRead(fileNameToZip);
                    // The entry name is the path string exactly as passed.
                    ZipEntry objZipEntry = new ZipEntry(fileNameToZip);
                    m_ZipStream.PutNextEntry(objZipEntry);
                    m_ZipStream.SetLevel(6);
                    // The whole file is buffered in memory at once, sized from its length; the
                    // chunked overload below reads in pieces instead.
                    byte[] bytes = new byte[objFileStream.Length];
                    objFileStream.Read(bytes, 0, bytes.Length);
                    m_Crc.Reset();
                    m_Crc.Update(bytes);
                    objZipEntry.Size = objFileStream.Length;
                    m_ZipStream.Write(bytes, 0, bytes.Length);
                    objFileStream.Close();
                }
                else
                {
                    // A missing source aborts with a plain Exception.
                    throw new Exception("指定文件不存在");
                }
            }

            /// <summary>
            /// Chunked variant: M is the buffer size in bytes, and the source file is deleted once
            /// it has been compressed.
            /// </summary>
            public void ZipSingleFile(string fileNameToZip,int M)
            {
                if (System.IO.File.Exists(fileNameToZip))
                {
                    SysIO.FileStream objFileStream = System.IO.File.OpenRead(fileNameToZip);
                    ZipEntry objZipEntry = new ZipEntry(fileNameToZip);
                    m_ZipStream.PutNextEntry(objZipEntry);
                    m_ZipStream.SetLevel(6);
                    // Example: a 2,500-byte file with M = 1024 is read as 1024, 1024 and 452
                    // bytes. M = 0 reads nothing, so an empty entry is written and the file is
                    // still deleted. A negative M throws when the array is made.
                    byte[] bytes = new byte[M];
                    int count;
                    m_Crc.Reset();
                    objZipEntry.Size = objFileStream.Length;
                    while ((count = objFileStream.Read(bytes, 0, bytes.Length)) > 0)
                    {
                        // Only the count bytes read in this pass feed the checksum and the zip.
                        m_Crc.Update(new ArraySegment<byte>(bytes, 0, count));
                        m_ZipStream.Write(bytes, 0, count);
                    }
                    objFileStream.Close();
                    // Delete runs after Close, so this stream no longer holds the file open.
                    System.IO.File.Delete(fileNameToZip);
                    objFileStream = null;
                }
                else
                {
                    throw new Exception("指定文件不存在");
                }
            }

            public void Dispose()
            {
                // After CloseZipFile the field is already null, so only the checksum reference is
                // cleared.
                if (m_ZipStream != null)
                {
                    m_ZipStream.Dispose();
                    m_ZipStream = null;
                }
                m_Crc = null;
            }
        }

        /// <summary>
        /// Configured default log file; when it is null or empty, addLogToCache(string) falls back
        /// to eap.log.
        /// </summary>
        private static string logFileName;
        private static string statFileName;
        private static ArrayList logList;
        /// <summary>
        /// Created on the first addStatToCache call, under addStatLock.
        /// </summary>
        private static ArrayList statList;
        /// <summary>
        /// Serializes appends in writeToFile across all threads and all files.
        /// </summary>
        private static object writeLock = new object();
        private static object addLogLock = new object();
        private static object addStatLock = new object();
        private static object queueLock = new object();
        /// <summary>
        /// Both ConfigureLogFile and ConfigureStatFile write this field, so the later call's value
        /// wins.
        /// </summary>
        private static int flushNum = 0;
        /// <summary>
        /// 1048576 bytes is 1024 × 1024, one MiB.
        /// </summary>
        private static int LIMITSIZE = 1048576;
        private static int RESERVEDAYS = 15;
        /// <summary>
        /// File-name timestamp pattern that uses underscores where a time would use colons, which
        /// Windows file names cannot contain.
        /// </summary>
        public const string format = "yyyy-MM-dd_HH_mm";

        /// <summary>
        /// 日志文件的最大大小，超1M则自动建立新的日志文件
        /// </summary>
        public static readonly int MaxLogSize;
        public static bool useConsoleOut;
        public static bool LogInfo;
        public static bool isMaintained;
        public static bool CanWriteLog = true;

        /// <summary>
        /// Per-file queue and write flag, keyed by the file name's GetHashCode rather than by the
        /// name itself.
        /// </summary>
        public static ConcurrentDictionary<int, LogFile> HashcodeQueueDic = new ConcurrentDictionary<int, LogFile>();

        /// <summary>
        /// 应用程序中全局唯一的LogManager实例
        /// 注意。构造器是Private型的，不可被外部调用
        /// </summary>
        private static LogManager CONSTANTS = new LogManager();

        /// <summary>
        /// 防止外部构建
        /// </summary>
        private LogManager()
        {

        }

        private void maintainWriteLog(object obj)
        {
        }

        private static IList<string> logFileNameList = null;
        
        private void writeLogs(string fileName)
        {
        }

        private void writeStats(string fileName)
        {
        }
        
        
        private static void checkFile(string logFile)
        {
            // getPath runs outside the try, so a failure creating the log directory propagates;
            // only errors while writing the header are swallowed.
            string path = getPath(logFile);
            // The header is written only when the file is absent, so this method leaves an
            // existing log as it is.
            if (!SysIO.File.Exists(path))
            {
                try
                {
                    StringBuilder builder = new StringBuilder();
                    builder.Append(LogInfoDescription.LogFileDescription);
                    builder.Append("文本说明：\r\n");
                    builder.Append(LogInfoDescription.LogInfoTitle);
                    string text = builder.ToString();
                    // Encoding.Unicode starts the new file with the UTF-16 byte order mark; later
                    // appends use the same encoding, so the file holds one text encoding.
                    SysIO.StreamWriter writer = new SysIO.StreamWriter(path, false, Encoding.Unicode);
                    writer.Write(text);
                    writer.Flush();
                    writer.Close();
                }
                catch
                {
                }
            }
        }

        private static string getPath(string fileName)
        {
            // A rooted fileName makes Path.Combine return it unchanged, so an absolute path
            // bypasses the log directory, though the directory is still created.
            if (!SysIO.Directory.Exists(LogConfiguration._LOGDIR))
            {
                SysIO.Directory.CreateDirectory(LogConfiguration._LOGDIR);
            }
            return SysIO.Path.Combine(LogConfiguration._LOGDIR, fileName);
        }

        /// <summary>
        /// 配置日志文件名
        /// </summary>
        /// <param name="fileName">日志文件名</param>
        /// <param name="flushNum">当日志为 flushNum 行时写到磁盘上</param>
        /// <param name="flushTime">当等待 flushTime 秒时写到磁盘上</param>
        public static void ConfigureLogFile(string fileName, int flushNum, int flushTime)
        {
            logFileName = fileName;
            LogManager.flushNum = flushNum;
        }

        /// <summary>
        /// 配置统计文件名
        /// </summary>
        /// <param name="fileName">统计文件名</param>
        /// <param name="flushNum">当日志为 flushNum 行时写到磁盘上</param>
        /// <param name="flushTime">当等待 flushTime 秒时写到磁盘上</param>
        public static void ConfigureStatFile(string fileName, int flushNum, int flushTime)
        {
            statFileName = fileName;
            LogManager.flushNum = flushNum;
        }

        public static void ConfigureDir()
        {
        }

        private static void CreateFile(string fileName)
        {
            // Files already configured as the log or stat file get no queue entry.
            if ((!string.IsNullOrEmpty(logFileName) && logFileName.Equals(fileName)) || (!string.IsNullOrEmpty(statFileName) && statFileName.Equals(fileName)))
            {
                return;
            }
            // TryAdd leaves an existing entry with the same key untouched, so a repeated call
            // keeps the first LogFile.
            HashcodeQueueDic.TryAdd(fileName.GetHashCode(),
                new LogFile() { safeQueue = new ConcurrentQueue<string>(), filename = fileName, CanWriteLog = true });
        }

        private static void SetCanWriteLogValue(string filename,bool b)
        {
            // Updates the flag in place when the entry exists; otherwise registers a new LogFile
            // with an empty queue that carries the flag.
            if(HashcodeQueueDic.TryGetValue(filename.GetHashCode(), out LogFile logFile))
            {
                logFile.CanWriteLog = b;
            }
            else
            {
                HashcodeQueueDic.TryAdd(filename.GetHashCode(), new LogFile
                {
                    safeQueue = new ConcurrentQueue<string>(),
                    filename = filename,
                    CanWriteLog = b
                });
            }
        }

        private bool? GetCanWriteLogValue(string filename)
        {
            // null means the file has no entry, which is distinct from a registered file whose
            // flag is false.
            if (HashcodeQueueDic.TryGetValue(filename.GetHashCode(), out LogFile logFile))
            {
                return logFile.CanWriteLog;
            }
            return null;
        }
        
        private static void initFiles(string fileName)
        {
            // 不进行初始化了。
            return;
        }
        private static void initFiles()
        {

        }
        private static string CopyAndRename(string fileName)
        {
            return null;
        }

        /// <summary>
        /// 系统审计相关。
        /// </summary>
        public static void maintainFiles(string dir)
        {
        }

        /// <summary>
        /// 系统审计相关。
        /// </summary>
        private static void maintainRun(Object state)
        {
        }

        #region Configure
        /// <summary>
        /// 配置日志文件名
        /// </summary>
        /// <param name="fileName">日志文件名</param>
        public static void ConfigureLogFile(string fileName)
        {
            LogManager.logFileName = fileName;
        }

        /// <summary>
        /// 配置统计文件名
        /// </summary>
        /// <param name="fileName">统计文件名</param>
        public static void ConfigureStatFile(string fileName)
        {
            LogManager.statFileName = fileName;
        }
        #endregion

        #region Cache
        /// <summary>
        /// 增加日志信息到日志队列
        /// </summary>
        /// <param name="logString">日志信息</param>
        public static void addLogToCache(string logString)
        {
            // The default is read at each call, so a logger created before ConfigureLogFile still
            // writes to the file configured later.
            addLogToCache(string.IsNullOrEmpty(logFileName) ? "eap.log" : logFileName, logString);
        }

        public static void addLogToCache(string filename, string logString)
        {
            // Each call checks for the file, then appends its single line at once through the
            // singleton.
            checkFile(filename);
            CONSTANTS.writeToFile(new ArrayList { logString }, filename);
        }
        
        /// <summary>
        /// 增加统计信息到统计队列
        /// </summary>
        /// <param name="logString">统计信息</param>
        public static void addStatToCache(string logString)
        {
            //新增日志结果
            lock (addStatLock)
            {
                if (LogManager.statList == null) LogManager.statList = new ArrayList();
                LogManager.statList.Add(logString);
            }
        }

        #endregion

        #region Logger

        public static ILog GetLogger(string name)
        {
            // The file name is copied when the logger is made; a null copy makes LogImp defer to
            // the default at write time.
            return new LogImp(LogManager.logFileName, name);
        }

        public static Ufida.T.EAP.Stat.IStat GetStater(string name)
        {
            return new Ufida.T.EAP.Stat.StatImp(name);
        }

        public static ILog GetLogger(Type type)
        {
            // Name is namespace, dot, type name; a type with no namespace yields ".Name", and a
            // nested type's name omits its outer type.
            return new LogImp(LogManager.logFileName, type.Namespace + "." + type.Name);
        }

        /// <summary>
        /// 将指定目录的文件压成zip
        /// </summary>
        /// <param name="FileToZip">要压缩的源文件夹</param>
        /// <param name="ZipedFile">生成的压缩文件全名(异常时不生成)</param>
        /// <param name="fileName">压缩文件的文件名</param>
        public static void ZipFile(string FileToZip, string ZipedFile, string fileName)
        {
            // ZipSetp1 is given the stream with the source folder and fileName; Finish completes
            // the archive before the using block disposes the stream.
            using (ZipOutputStream s = new ZipOutputStream(SysIO.File.Create(ZipedFile)))
            {
                ZipSetp1(FileToZip, s, "", fileName);
                s.Finish();
                s.Close();
            }
        }

        public static ILog GetLogger(string fileName, string name)
        {
            return new LogImp(fileName, name);
        }
        
        private void writeToFile_unlock(LogFile logFile)
        {
            // The path is used as stored in the LogFile, not resolved through getPath.
            var path = logFile.filename;

            SysIO.StreamWriter writer = new SysIO.StreamWriter(path, true, Encoding.Unicode);

            // The file is opened before this wait, so it stays open while the queue is empty; the
            // queue is polled every 50 ms.
            while (logFile.safeQueue.Count == 0)
            {
                Thread.Sleep(50);
            }
            //一条一条线写入。不要阻塞。
            if (logFile.safeQueue.TryDequeue(out string str))
            {
                // At most one line is written per call.
                writer.WriteLine(str);
            }
            writer.Close();
        }
        private void writeToFile(LogFile logFile)
        {
            // The loop has no exit. Each pass reopens the file, waits for a line, writes and
            // flushes it, then closes the file, so lines reach disk one at a time.
            while (true)
            {
                //开个线程，一直查，其他线程可以不停加东西进去。
                var path = logFile.filename;

                SysIO.StreamWriter writer = new SysIO.StreamWriter(path, true, Encoding.Unicode);
                while (logFile.safeQueue.Count == 0)
                {
                    Thread.Sleep(50);
                }
                //一条一条线写入。不要阻塞。
                if (logFile.safeQueue.TryDequeue(out string str))
                {
                    writer.WriteLine(str);
                    writer.Flush();
                }
                writer.Close();
            }
        }
        
        private void writeToFile_unlock(IList logs, string fileName)
        {
            // A null or empty list does nothing.
            if (logs != null && logs.Count > 0)
            {
                // Any failure, such as the file being held by another process, is swallowed, so
                // those lines are dropped without a report.
                try
                {
                    string path = getPath(fileName);
                    // Append mode with Encoding.Unicode matches the encoding checkFile used for
                    // the header.
                    using (SysIO.StreamWriter writer = new SysIO.StreamWriter(path, true, Encoding.Unicode))
                    {
                        foreach (string str in logs)
                        {
                            writer.WriteLine(str);
                        }
                        writer.Flush();
                        writer.Close();
                    }

                }
                catch
                {
                }
            }
        }


        private void writeToFile(IList logs, string fileName)
        {
            if (logs != null && logs.Count > 0)
            {
                // Holding writeLock keeps lines from concurrent callers in this process from
                // interleaving, and it serializes appends to every file, not just one.
                lock (writeLock)
                {
                    writeToFile_unlock(logs, fileName);
                }
            }
        }
        #endregion

        #region
        public static string GetFilePathMutexKey(string filePath)
        {
            // Maps a path to a non-negative decimal string; for example, a hash of -42 gives "42".
            // A hash of int.MinValue makes Math.Abs throw OverflowException.
            return Math.Abs(filePath.GetHashCode()).ToString();
        }

        #endregion
    }
}
