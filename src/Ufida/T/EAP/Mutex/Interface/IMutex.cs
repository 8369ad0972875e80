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

        void ClearMutex(string taskID);

        /// <summary>
        /// Registers the function of the page (url) as held by the current user.
        /// </summary>
        void RegisterFunction(string url, string functionCode);

        /// <summary>
        /// Registers the function of the page (url) on the account (accNum) as held by the current
        /// user; a MutexException tells who holds it already.
        /// </summary>
        void RegisterFunction(string url, string accNum, string functionTag);

        /// <summary>
        /// Releases the function of the page (url) on the account (accNum).
        /// </summary>
        void LogoutFunction(string url, string accNum, string functionTag);

        /// <summary>
        /// Clears the current user's applications to work as another user (主从申请标志).
        /// </summary>
        void ClearApplyAsUser();

        /// <summary>
        /// Checks that the current user may still use the account's functions; a MutexException
        /// tells why not.
        /// </summary>
        void CheckUserFunction(string accNum);

        /// <summary>
        /// Releases the function of the page (url) the current user holds.
        /// </summary>
        void LogoutFunction(string url, string functionCode);

        /// <summary>
        /// Keeps the user's tasks on the account alive while a long work (an import or export)
        /// runs.
        /// </summary>
        void RefreshTaskTime(string accountNum, string userID, Ufida.T.EAP.DataStruct.Context.VersionTypeEnum versionType);
    }
}
