using System.Runtime.InteropServices;

namespace Ufida.T.EAP.ServerUtility
{
    /// <summary>
    /// The server's drives, asked of kernel32 (Windows only).
    /// </summary>
    public class PlatformInvokeKernel32
    {
        /// <summary>
        /// 驱动器类型: 2 removable, 3 fixed (hard disk), 4 network, 5 CD-ROM, 6 RAM disk.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "GetDriveType")]
        public extern static int GetDriveType(string rootPathName);
    }
}
