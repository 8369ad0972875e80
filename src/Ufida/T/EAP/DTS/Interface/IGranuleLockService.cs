namespace Ufida.T.EAP.DTS.Interface
{
    /// <summary>
    /// 细粒度锁: a lock of one kind of work (e.g. renaming the files of an import or export) that
    /// one session holds at a time.
    /// </summary>
    public interface IGranuleLockService
    {
        /// <summary>
        /// Whether a session holds the lock of the kind; sid gets the current session's id.
        /// </summary>
        bool IsLocked(string lockType, ref string sid);

        void AddLock(string lockType, string sid);

        void ReleaseLock(string lockType);
    }
}
