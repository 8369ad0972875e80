using System.Data;

namespace Ufida.T.Tool.Sync.Interface
{
    /// <summary>
    /// 同步服务助手: GLSyncService 的登录、服务调用、源数据与文件传输
    /// </summary>
    public interface ISyncServiceHelper
    {
        /// <summary>
        /// 拦截检查: 传入的参数串中有非法内容时抛出异常
        /// </summary>
        void InterceptCheck(string parameters);

        /// <summary>
        /// 版本检查: 当前版本不可用时抛出异常
        /// </summary>
        void VersionCheck();

        /// <summary>
        /// 当前调用上下文的会话号, 无则为空
        /// </summary>
        string GetCallContextCuid();

        /// <summary>
        /// 以token(会话号)作为当前调用上下文的会话
        /// </summary>
        void SetToken(string token);

        /// <summary>
        /// 当前会话是否已以该账套、用户登录
        /// </summary>
        bool CheckIsLoginedEx(string accountNum, string userName, string passWord);

        /// <summary>
        /// 模拟登录: 在当前会话中以该账套([账套号])、用户登录
        /// </summary>
        bool SimulateLoginEx(string acc, string userName, string passWord, string loginDate);

        /// <summary>
        /// 退出token的会话
        /// </summary>
        void LoginOut(string token);

        /// <summary>
        /// 外部调用映射表(module, method, name, callmethod)
        /// </summary>
        DataTable GetExternalMethodMapTable();

        /// <summary>
        /// 服务配置表(name, loadFrom, className)
        /// </summary>
        DataTable GetServiceConfigTable();

        byte[] GetSourceAccountDataTable(string versionType);

        bool SimulateLogin(string toAccountName, string adminPwd, string currentYear);

        bool SimulateLogin(string toAccountName, string userName, string adminPwd, string currentYear);

        byte[] GetSourceDataByService(string assemblyName, string className, string methodName, byte[] methodPara);

        byte[] GetSourceDataFileByService(string assemblyName, string className, string methodName, byte[] methodPara);

        byte[] DownLoadBlockFile(string fileName);

        bool UploadBlockFile(byte[] data, string fileName, string acc_num, string userName, string psw);

        byte[] ProxyGetSyncTask(string acc_num, string userName, string psw, int waitingSecond, string taskid, string currentYear);

        byte[] ExcuteMethodOfGLSyncService(string className, string methodName, byte[] methodPara);
    }
}
