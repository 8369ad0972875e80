using System.IO;

namespace Ufida.T.EAP.ServerUtility
{
    /// <summary>
    /// The server's drives, as kernel32's GetDriveType answers them.
    /// </summary>
    public class PlatformInvokeKernel32
    {
        /// <summary>
        /// 驱动器类型: 2 removable, 3 fixed (hard disk), 4 network, 5 CD-ROM, 6 RAM disk. DriveInfo asks
        /// kernel32 on Windows and the mount table elsewhere, with the same numbers.
        /// </summary>
        public static int GetDriveType(string rootPathName)
        {
            return (int)new DriveInfo(rootPathName).DriveType;
        }
    }
}
