namespace Ufida.T.EAP.Rest
{
    using System.Collections.Generic;
    using System.Web;
    using System.Web.SessionState;


    /// <summary>
    /// 调用方法
    /// </summary>
    public class RestContextCallInfo
    {
        private string methodParamValue;

        private string interfaceParamValue;

        private string resourceName;

        private string methodName;

        private string interfaceName;

        /// <summary>
        /// 接口参数
        /// </summary>
        private Dictionary<string, string> arguments;

        /// <summary>
        /// 是否获取Token
        /// </summary>
        private bool isGetToken;

        /// <summary>
        /// 是否注销
        /// </summary>
        private bool isLogout;

        /// <summary>
        /// 是否重登陆 
        /// </summary>
        private bool isRelogin;

        /// <summary>
        /// 是否是RESTService 调用
        /// </summary>
        private bool isRestService;

        /// <summary>
        /// 是否是加载元数据时调用连通。
        /// </summary>
        private bool isConnectTest;

        /// <summary>
        /// 是不是异步的接口
        /// </summary>
        private bool isAsyn;

        /// <summary>
        /// 机构ID
        /// </summary>
        private string orgId;

        /// <summary>
        /// 异步任务时候用的Task id
        /// </summary>
        private string taskId;
        /// <summary>
        /// 第三方应用的appkey
        /// </summary>
        private string openAppKey;


        /// <summary>
        /// 获取方式参数
        /// </summary>
        public string MethodParamValue
        {
            get { return this.methodParamValue; }
            set { this.methodParamValue = value; }
        }

        /// <summary>
        /// 接口方法参数
        /// </summary>
        public string InterfaceParamValue
        {
            get { return this.interfaceParamValue; }
            set { this.interfaceParamValue = value; }
        }

        /// <summary>
        /// 资源名称
        /// </summary>
        public string ResourceName
        {
            get { return this.resourceName; }
            set { this.resourceName = value; }
        }

        /// <summary>
        /// 方法名
        /// </summary>
        public string MethodName
        {
            get { return this.methodName; }
            set { this.methodName = value; }
        }

        /// <summary>
        /// 接口名字
        /// </summary>
        public string InterfaceName
        {
            get { return this.interfaceName; }
            set { this.interfaceName = value; }
        }

        /// <summary>
        /// 接口参数
        /// </summary>
        public Dictionary<string, string> Arguments
        {
            get { return this.arguments; }
            set { this.arguments = value; }
        }

        /// <summary>
        /// 是否获取Token
        /// </summary>
        public bool IsGetToken
        {
            get { return this.isGetToken; }
            set { this.isGetToken = value; }
        }
       
        /// <summary>
        /// 是否注销
        /// </summary>
        public bool IsLogout
        {
            get { return this.isLogout; }
            set { this.isLogout = value; }
        }

        /// <summary>
        /// 是否重登陆 
        /// </summary>
        public bool IsRelogin
        {
            get { return this.isRelogin; }
            set { this.isRelogin = value; }
        }

        /// <summary>
        /// 是否是RESTService 调用
        /// </summary>
        public bool IsRestService
        {
            get { return this.isRestService; }
            set { this.isRestService = value; }
        }

        /// <summary>
        /// 是否是加载元数据时调用连通。
        /// </summary>
        public bool IsConnectTest
        {
            get { return this.isConnectTest; }
            set { this.isConnectTest = value; }
        }

        /// <summary>
        /// 是不是异步的接口
        /// </summary>
        public bool IsAsyn
        {
            get { return this.isAsyn; }
            set { this.isAsyn = value; }
        }

        /// <summary>
        /// 机构ID
        /// </summary>
        public string OrgId
        {
            get { return this.orgId; }
            set { this.orgId = value; }
        }

        /// <summary>
        /// 异步任务时候用的Task id
        /// </summary>
        public string TaskId
        {
            get { return this.taskId; }
            set { this.taskId = value; }
        }

        /// <summary>
        /// 第三方应用的appkey
        /// </summary>
        public string OpenAppKey
        {
            get { return this.openAppKey; }
            set { this.openAppKey = value; }
        }

        /// <summary>
        /// 服务名
        /// </summary>
        public string Service { get; set; }

        /// <summary>
        /// 方法
        /// </summary>
        public string Method { get; set; }

        /// <summary>
        /// 请求参数
        /// </summary>
        public Dictionary<string, object> Args { get; set; }

        /// <summary>
        /// 接口版本
        /// </summary>
        public string Version { get; set; }
    }
}
