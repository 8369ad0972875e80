using System.Collections.Generic;
using System.IO;

namespace Ufida.T.EAP.ServerUtility
{
    /// <summary>
    /// The file system of the application server a page names (by host and port): the folders
    /// a page offers to choose from.
    /// </summary>
    public interface IServerUtility
    {
        /// <summary>
        /// The sub-folders of the given folder.
        /// </summary>
        IList<DirectoryInfo> GetDirectoryInfoList(string path);
    }
}
