using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Mutex.Interface;

namespace Ufida.T.BAP.Web.Base
{
    /// <summary>
    /// The locks a page holds while it does an operation that must not run beside another (e.g.
    /// "05", the operation log): the mutex service throws a MutexException when another task
    /// holds the lock.
    /// </summary>
    public class MutexManager
    {
        private readonly string groupCode;
        private readonly string title;
        private readonly System.Collections.Generic.Dictionary<string, string> taskIDs = new System.Collections.Generic.Dictionary<string, string>();

        public MutexManager(string groupCode, string title)
        {
            this.groupCode = groupCode ?? string.Empty;
            this.title = title;
        }

        private static IMutex MutexService
        {
            get { return ServiceFactory.getService() as IMutex; }
        }

        /// <summary>
        /// Takes the lock of the function code for the page's task.
        /// </summary>
        public void RegisterMutex(string functionCode)
        {
            string taskID = MutexService.GetTaskID(groupCode, title, functionCode);
            MutexService.RegisterFunctionByTask(groupCode, functionCode, taskID);
            taskIDs[functionCode] = taskID;
        }

        /// <summary>
        /// Gives the lock of the function code back; a lock not taken is passed over.
        /// </summary>
        public void ClearMutex(string functionCode)
        {
            string taskID;
            if (taskIDs.TryGetValue(functionCode, out taskID))
            {
                MutexService.ClearMutex(taskID, functionCode);
                taskIDs.Remove(functionCode);
            }
        }
    }
}
