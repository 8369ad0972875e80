using System;
using System.Threading;

namespace Ufida.T.EAP.CommonInterface.BusinessStatus
{
    /// <summary>
    /// The progress of a long job that runs on a thread of its own while the page polls it: the
    /// step reached (Value of Max), the step's message and the error that stopped it.
    /// </summary>
    public class ProgressInfo
    {
        public string Name { get; set; }

        public int Value { get; set; }

        public int Max { get; set; }

        public string Message { get; set; }

        public Exception ErrorInfo { get; set; }

        /// <summary>
        /// The thread the job runs on.
        /// </summary>
        public Thread WorkThread { get; set; }

        /// <summary>
        /// Whether the job was told to stop.
        /// </summary>
        public bool IsCanceled { get; private set; }

        public void Cancel()
        {
            IsCanceled = true;
        }

        /// <summary>
        /// Ends the job's progress: its last step is reached.
        /// </summary>
        public void Finish()
        {
            Value = Max;
        }
    }
}
