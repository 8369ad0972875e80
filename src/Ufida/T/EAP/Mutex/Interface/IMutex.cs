namespace Ufida.T.EAP.Mutex.Interface
{
    /// <summary>
    /// 互斥服务: the locks that keep two users from working on the same function (task) at once.
    /// </summary>
    public interface IMutex
    {
        /// <summary>
        /// The id of the task of the function on the object (a page or a group), under the title.
        /// </summary>
        string GetTaskID(string taskObject, string title, string functionCode);

        /// <summary>
        /// Registers the function as held by the task, so leaving the function can clear it.
        /// </summary>
        void RegisterFunctionByTask(string groupCode, string functionCode, string taskID);

        /// <summary>
        /// Whether another task holds the function; a MutexException tells who does.
        /// </summary>
        void IsMutex(string taskID, string functionCode, out bool isMutex);

        void ClearMutex(string taskID, string functionCode);
    }
}
