using Ufida.T.EAP.AopBase;

namespace Ufida.T.EAP.Rest
{
    /// <summary>
    /// Rest工具常量类
    /// </summary>
    public class RestConsts
    {


        #region Session（EXSM）
        /// <summary>session为空
        /// 线程内登录
        /// </summary>
        public const string EX_SM_0001 = "EXSM0001";

        /// <summary>账号不能为空
        /// 线程内登录
        /// </summary>
        public const string EX_SM_0002 = "EXSM0002";

        /// <summary>密码不能为空
        /// 线程内登录
        /// </summary>
        public const string EX_SM_0003 = "EXSM0003";

        /// <summary>拷贝会话失败
        /// 线程内登录
        /// </summary>
        public const string EX_SM_0004 = "EXSM0004";

        /// <summary>用户名和密码不匹配, 请重新输入。
        /// 线程内登录
        /// </summary>
        public const string EX_SM_0005 = "EXSM0005";

        /// <summary>该账号不存在,请重新输入
        /// 线程内登录
        /// </summary>
        public const string EX_SM_0006 = "EXSM0006";

        /// <summary>该账号尚未购买或已过期
        /// 线程内登录
        /// </summary>
        public const string EX_SM_0007 = "EXSM0007";

        /// <summary>请求数为空
        /// </summary>
        public const string EX_SM_0008 = "EXSM0008";


        /// <summary>参数"使用 SessionAliveTimeout 将该属性值限制为小于或等于 {0} 的值。
        /// </summary>
        public const string EX_SV_0001 = "EXSV0001";
        /// <summary>调用WCF服务出现异常
        /// </summary>
        public const string EX_SV_0011 = "EXSV0011";

        /// <summary>参数"使用 SessionAliveTimeout 将该属性值限制为小于或等于 {0} 的值。
        /// </summary>
        public const string EX_SV_0002 = "EXSV0002";
        #endregion




        #region MQ通讯（EXMQ）
        /// <summary>会话失败
        /// </summary>
        public const string EX_MQ_0001 = "EXMQ0001";
        #endregion
        #region 通用(EXERROR)

        /// <summary>无权限登录应用
        /// </summary>
        public const string EX_Error_0001 = "EXERROR0001";
        #endregion

    }
}
