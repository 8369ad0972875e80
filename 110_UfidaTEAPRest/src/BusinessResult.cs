/*
 * Carries the outcome of one service call: a success flag, the value the call returned, and, on
 * failure, a RestException. The handlers read IsSuccess first. When it is false they take Code and
 * Message from Exp for the error response, and use code 55401 when Exp is null.
 */
namespace Ufida.T.EAP.Rest
{
    using System.Web;
    using System.Web.SessionState;
    using Ufida.T.EAP.AopBase;

    /// <summary>
    /// 服务方法返回结果，用于返回方法的反应结果。
    /// </summary>
    public class BusinessResult
    {
        /// <summary>
        /// 方法是否执行成功
        /// </summary>
        private bool isSuccess;
        /// <summary>
        /// 方法执行完毕返回值
        /// </summary>
        private object returnValue;
        /// <summary>
        /// 异常类：当方法调用失败后，保存失败结果。
        /// </summary>
        private RestException exp;



        /// <summary>
        /// 方法是否执行成功
        /// </summary>
        public bool IsSuccess
        {
            get { return this.isSuccess; }
            set { this.isSuccess = value; }
        }

        /// <summary>
        /// 方法执行完毕返回值
        /// </summary>
        public object ReturnValue
        {
            get { return this.returnValue; }
            set { this.returnValue = value; }
        }

        /// <summary>
        /// 异常类：当方法调用失败后，保存失败结果。
        /// </summary>
        public RestException Exp
        {
            get { return this.exp; }
            set { this.exp = value; }
        }
    }
}
