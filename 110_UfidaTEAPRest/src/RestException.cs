/*
 * Carries a REST failure's code and HTTP status alongside its message, and turns them into the
 * objects that renderers serialize as error bodies. When an InnerException is present it supplies
 * the detail text and the type name; otherwise the exception describes itself. Three body shapes
 * are built: a flat V1 dictionary, a wrapped ErrorResult, and a status-plus-errors-array form for
 * debug output.
 */
namespace Ufida.T.EAP.Rest
{
    using System;
    using System.Collections.Generic;
    using System.Web;
    using System.Web.SessionState;
    using Ufida.T.EAP.AopBase;
    using NewJson = global::Newtonsoft.Json;

    /// <summary>
    /// 派生自Exception类，用于处理调用失败的情况。
    /// </summary>
    [Serializable]
    public class RestException : Exception
    {
        public RestException()
        {
        }

        public RestException(string message) : base(message)
        {
        }

        public RestException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// 异常详情
        /// </summary>
        public string ExceptionDetailMsg
        {
            // Falls back to Message when nothing is wrapped; otherwise InnerException.ToString()
            // supplies the wrapped exception's type, message and stack trace.
            get { return this.InnerException == null ? this.Message : this.InnerException.ToString(); }
        }

        /// <summary>
        /// 引起异常的异常类型
        /// </summary>
        public string ExceptionType
        {
            // Reports the wrapped exception's full type name, or RestException's own full type
            // name when nothing is wrapped.
            get { return (this.InnerException ?? this).GetType().FullName; }
        }

        /// <summary>
        /// 异常代码
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 返回HTTP状态码
        /// </summary>
        public int StatusCode { get; set; }

        /// <summary>
        /// 渲染异常
        /// </summary>
        /// <returns>返回渲染异常对象，格式为Dictionary</returns>
        public Dictionary<string, object> GetRenderContentV1()
        {
            Dictionary<string, object> result = new Dictionary<string, object>();
            // Code 55403 gets only a p_code entry, with no status or code keys; every other code,
            // including null, gets both. Either shape ends with the message under the error key.
            if (this.Code == "55403")
            {
                result.Add("p_code", this.Code);
            }
            else
            {
                result.Add("status", "Falile");
                result.Add("code", this.Code);
            }




            result.Add("error", this.Message);

            return result;
        }

        /// <summary>
        /// 渲染异常
        /// </summary>
        /// <returns>返回渲染异常对象</returns>
        public object GetRenderContent()
        {
            // Always takes the non-debug path of GetData, so callers receive an ErrorResult whose
            // Error holds Code and Message.
            return this.GetData();
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <returns>错误数据</returns>
        private object GetData(bool isDebug = false)
        {
            if (isDebug)
            {
                // Debug output wraps the single error in a one-element Errors array under a Failed
                // status.
                Errors errors = new Errors(this.Code, this.Message);


                Dictionary<string, object> ret = new Dictionary<string, object>();
                ret.Add("status", "Failed");
                ret.Add("errors", new Errors[] { errors });

                return ret;
            }
            else
            {
                Error error = new Error()
                {
                    ErrorCode = this.Code,
                    Message = this.Message
                };
                return new ErrorResult() {
                    Error =error
                };
            }
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <returns>错误数据</returns>
        private object GetDataV1(bool isDebug = false)
        {
            if (isDebug)
            {
                Errors errors = new Errors(this.Code, this.Message);

                Dictionary<string, object> ret = new Dictionary<string, object>();
                ret.Add("status", "Failed");
                ret.Add("errors", new Errors[] { errors });

                return ret;
            }
            else
            {
                // The non-debug V1 form is a flat dictionary with status, code and msg keys rather
                // than an errors array.
                Errors errors = new Errors(this.Code, this.Message);

                Dictionary<string, object> ret = new Dictionary<string, object>();
                ret.Add("status", "Failed");
                ret.Add("code", this.Code);
                ret.Add("msg", this.Message);

                return ret;
            }
        }

    }
}
