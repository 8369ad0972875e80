using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Web;
using Ufida.T.EAP.Aop;
using Ufida.T.EAP.Aop.Session;
using Ufida.T.EAP.DataStruct.Context;
using Ufida.T.SM.Login.Interface;
using Ufida.T.SM.VersionControl.Interface;
using Ufida.T.Tool.Sync.Interface;

namespace Ufida.T.Tool.Sync.Service
{
    /// <summary>
    /// 同步服务助手: GLSyncService 以 token (框架的会话号) 登录、退出与调用服务。登录由框架的
    /// 会话与登录服务完成; 版本检查即授权检查, 由版本控制服务回答。同步的源数据、文件与任务由
    /// 同步服务器提供, 不在本站点内。
    /// </summary>
    public class SyncServiceHelper : ISyncServiceHelper
    {
        private const string NOT_HERE = "同步服务器不在本站点内";

        private static readonly Regex injection = new Regex(@"'\s*(or|and|;)|;\s*(drop|delete|insert|update|exec|truncate|alter|create)\b|--|/\*", RegexOptions.IgnoreCase);

        public void InterceptCheck(string parameters)
        {
            if (parameters != null && injection.IsMatch(parameters))
            {
                throw new Exception("参数含有非法内容");
            }
        }

        public void VersionCheck()
        {
            IRoyalty royalty = ServiceFactory.getService<IRoyalty>();
            if (royalty.IsOverDue(TPContext.Current.User))
            {
                throw new Exception("当前版本未授权或已过期, 不能使用同步服务");
            }
        }

        public string GetCallContextCuid()
        {
            return UserTransaction.getSessionKey(null) as string;
        }

        public void SetToken(string token)
        {
            UserTransaction.setSessionKey(token);
        }

        public bool CheckIsLoginedEx(string accountNum, string userName, string passWord)
        {
            string cuid = GetCallContextCuid();
            if (string.IsNullOrEmpty(cuid) || SessionManager.getSession(cuid) == null)
            {
                return false;
            }
            UserInfo user = new UserInfo { UserID = userName, DataSource = accountNum };
            return ServiceFactory.getService<ILogin>().CheckUserOnLine(user, cuid);
        }

        public bool SimulateLoginEx(string acc, string userName, string passWord, string loginDate)
        {
            HttpContext http = HttpContext.Current;
            string fromIp = http == null ? null : http.Request.UserHostAddress;
            return ServiceFactory.getService<ILogin>().Login(GetCallContextCuid(), userName, acc.Trim('[', ']'), "webservice", fromIp, loginDate) != null;
        }

        public void LoginOut(string token)
        {
            SessionManager.ClearSessionByID(token);
        }

        /// <summary>
        /// 开放给外部调用的方法(无)
        /// </summary>
        public DataTable GetExternalMethodMapTable()
        {
            DataTable table = new DataTable("ExternalMethodMap");
            table.Columns.Add("module");
            table.Columns.Add("method");
            table.Columns.Add("name");
            table.Columns.Add("callmethod");
            return table;
        }

        /// <summary>
        /// 外部调用的服务配置(无)
        /// </summary>
        public DataTable GetServiceConfigTable()
        {
            DataTable table = new DataTable("ServiceConfig");
            table.Columns.Add("name");
            table.Columns.Add("loadFrom");
            table.Columns.Add("className");
            return table;
        }

        public byte[] GetSourceAccountDataTable(string versionType)
        {
            throw new NotSupportedException(NOT_HERE);
        }

        public bool SimulateLogin(string toAccountName, string adminPwd, string currentYear)
        {
            throw new NotSupportedException(NOT_HERE);
        }

        public bool SimulateLogin(string toAccountName, string userName, string adminPwd, string currentYear)
        {
            throw new NotSupportedException(NOT_HERE);
        }

        public byte[] GetSourceDataByService(string assemblyName, string className, string methodName, byte[] methodPara)
        {
            throw new NotSupportedException(NOT_HERE);
        }

        public byte[] GetSourceDataFileByService(string assemblyName, string className, string methodName, byte[] methodPara)
        {
            throw new NotSupportedException(NOT_HERE);
        }

        public byte[] DownLoadBlockFile(string fileName)
        {
            throw new NotSupportedException(NOT_HERE);
        }

        public bool UploadBlockFile(byte[] data, string fileName, string acc_num, string userName, string psw)
        {
            throw new NotSupportedException(NOT_HERE);
        }

        public byte[] ProxyGetSyncTask(string acc_num, string userName, string psw, int waitingSecond, string taskid, string currentYear)
        {
            throw new NotSupportedException(NOT_HERE);
        }

        public byte[] ExcuteMethodOfGLSyncService(string className, string methodName, byte[] methodPara)
        {
            throw new NotSupportedException(NOT_HERE);
        }
    }
}
