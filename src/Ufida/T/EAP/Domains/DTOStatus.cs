namespace Ufida.T.EAP.Domains
{
    /// <summary>
    /// What saving a DTO does with it. The callers name the new and the changed state each in
    /// more than one way; those names are the same state.
    /// </summary>
    public enum DTOStatus
    {
        /// <summary>
        /// Read and not changed.
        /// </summary>
        Unchanged = 0,
        Unchaged = Unchanged,
        UnChanged = Unchanged,
        /// <summary>
        /// New: saving creates it.
        /// </summary>
        New = 1,
        Added = New,
        AddNew = New,
        Created = New,
        /// <summary>
        /// Changed: saving updates it.
        /// </summary>
        Modified = 2,
        Updated = Modified,
        Changed = Modified,
        /// <summary>
        /// Saving deletes it.
        /// </summary>
        Deleted = 3
    }
}
