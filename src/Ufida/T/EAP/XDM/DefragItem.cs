using System;

namespace Ufida.T.EAP.XDM
{
    /// <summary>
    /// One index of a database and its fragmentation, as read for defragmenting (IManagement.IndexFragmentation).
    /// </summary>
    [Serializable]
    public class DefragItem
    {
    }
}
