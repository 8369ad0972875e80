/*
 * Wraps the kernel32 GetLastError export as a static method that returns the calling thread's last
 * Win32 error code.
 */
using System.Runtime.InteropServices;

public class MessageHandle
{
    /// <summary>
    /// 获取最后一次的系统错误代码
    /// </summary>
    /// <returns></returns>
    [DllImport("kernel32", EntryPoint = "GetLastError")]
    public extern static int GetLastError();
    

}
