using System;
using Ufida.T.EAP.Aop.Util;
using System.Collections; 
using System.Collections.Generic;
using Ufida.T.EAP.Logging;
using Ufida.T.DataStruct;
using Ufida.T.Util.Pool;
using Ufida.T.BP;
using Ufida.T.DataStruct.UFJSON;
using Ufida.T.EAP.DataStruct.Entity;
using Ufida.T.EAP.DataStruct.IdoObj;
 
namespace Ufida.T.EAP.Aop.Client
{
    public sealed partial class ClientConstants
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(ClientConstants));
        #region constants
        private static int productCode = GetBuildInfoNo(ConstantParameter.ProductCode);
        private static int versionNo = GetBuildInfoNo("CurrentVersion");
        // protocol used by AOP 
        public static Protocol protocol;
        // if debug mode will output some information
        public static bool debug = false;
        // is  serverInterface,LocalCall:true;if closed web call , MutiProcess:true
        public static bool localCall;

        private static bool checkedHost = false;
        // the Host server address
        public static string host;
        // the Host server port
        public static int port;
        // if the DataBase is  developer or enduser 
        public static string useName;
        // if the  user is admin;
        public static string passWord;
        // if the NowUseHost value is null , then the system will connect the TaskUserHost; NowUseHost priority is higher than TaskUserHost
        public static string nowUseHost;
        // the special user DataBase  Serve address
        public static string taskUserHost;
        // the special newUser  Serve address
        public static int newUsePort ;
        // server mutiProcess pipename
        public static string serverPipeName;
        // the mutiProcess  pipe size;
        public static int clientPipeSize = GetInt(ConstantParameter.ClientPipeSize, 1);
        // the number of useConnPool;
        public static int clientTcpPoolSize = GetInt(ConstantParameter.ClientTcpPoolSize, 10);

        // internet Httptransfer address
        public static string httpcallUrl;
        //  the user name to check the conn
        public static string connUser;
        //  the user password to check the conn
        public static string connPassword;
        //  the BroardCast poll time;
        public static int broardcastPollTime = GetBuildInfoNo("BroardCastPollTime:IOC");
        // read time out
        public static int timeout= GetInt(ConstantParameter.Timeout, 3 * 60 * 60 * 1000);
        // is Compress;
        public static byte compress= (byte)GetInt(ConstantParameter.Compress, 0);
        // Encryption;
        public static bool engypt= GetBool(ConstantParameter.Engypt, true);
        //Multithreading
        public static bool mutiRutor= GetBool(ConstantParameter.MultiRutor, false);
        //Multithreading
        public static int mutiNum = GetInt(ConstantParameter.MultiNum, 40);
        // use ClientId
        public static Guid cuid;
        // use ClientId
        public static byte[] cuidBytes;
        // check the cluster port
        public static bool cluster;
        // linux cluster Server host set
        public static System.Collections.IList clusterHosts;
        // linux cluster Server Port set
        public static System.Collections.IList clusterPorts;
        /*port number*/
        public static int YWTPort = GetInt(ConstantParameter.AppPortNo, 0);
        public static int CGTPort = GetInt(ConstantParameter.ComPortNo, 0);
        public static int GMTPort = GetInt(ConstantParameter.GMTPortNo, 0);
        public static int CWTProPort= GetInt(ConstantParameter.CWTProPortNo, 0);
        public static int CWTPopPort= GetInt(ConstantParameter.CWTPopPortNo, 0);
        public static int DBPort= GetInt(ConstantParameter.DBPortNo, 0);
        public static int TaskPort= GetInt(ConstantParameter.TaskPortNo, 0);
        public static int AppPort= GetInt(ConstantParameter.AppPortNo, 0);
        public static int YYTPort= GetInt(ConstantParameter.YYTPortNo, 0);
        public static int WebPort= GetInt(ConstantParameter.WebPortNo, 0);
        public static int UpgradePort= GetInt(ConstantParameter.UPGRADEPortNo, 0);


        //TCP提供AOP服务时，传入的callid
        public static long callid = 0;
        /// <summary>
        /// 线程级别的参数扩展。Tcp请求服务端时，服务端根据此参数跨层获取对应参数。
        /// Http调用时，访问访问服务端时，服务端会根据此参数跨层获取对应参数。
        /// 同时，这个值将做为异常区对展示。（这个参数需要用安全的方式保存。）
        /// </summary>
        public static Hashtable dynamicParameters = new Hashtable();

        private static ClientConstants CONSTANTS = new ClientConstants();
        private static string ts;

        #endregion
    }
}
