/*
 * Holds one file's name, its write-enabled flag and a concurrent line queue.
 */
using System.Collections.Concurrent;

namespace Ufida.T.EAP.Logging
{
    public class LogFile
    {
        public string filename;
        public volatile bool CanWriteLog;
        public volatile ConcurrentQueue<string> safeQueue;
    }
}
