/*
 * Defines serializable data classes for mini program requests and replies. RequestBase holds the
 * requester's mobile number and a voucher's type code, code and ID. Every reply type derives from
 * MiniProgramResponseBase, which holds lists of dynamic property keys and values.
 * MiniProgramResponse adds a status code and message, and each further subclass adds one result
 * field.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using Ufida.T.SCM.Base;
using Ufida.T.SM.VoucherSetting.DTO;
using Ufida.T.AA.DTO;

namespace Lanmeria.T.MiniProgram.Model
{
    [Serializable]
    public class RequestBase
    {
        public RequestBase()
        { }

        /// <summary>
        /// 请求人手机
        /// </summary>
        public string RequestMobile { get; set; }

        /// <summary>
        /// 单据类型编码
        /// </summary>
        public string VoucherTypeCode { get; set; }

        /// <summary>
        /// 单据编码
        /// </summary>
        public string VoucherCode { get; set; }

        /// <summary>
        /// 单据ID
        /// </summary>
        public string VoucherID { get; set; }
    }

    [Serializable]
    public class MiniProgramResponseBase
    {
        /// <summary>
        /// 动态属性key列表
        /// </summary>
        public ArrayList DynamicPropertyKeys { get; set; }

        /// <summary>
        /// 动态属性值列表
        /// </summary>
        public ArrayList DynamicPropertyValues { get; set; }

        /// <summary>
        /// The constructor creates neither list, so both stay null until a caller assigns them.
        /// </summary>
        public MiniProgramResponseBase()
        {
        }
    }


    /// <summary>
    /// 返回model的基类
    /// </summary>
    [Serializable]
    public class MiniProgramResponse : MiniProgramResponseBase
    {
        /// <summary>
        /// 响应状态码
        /// </summary>
        public string Code;

        /// <summary>
        /// 响应信息
        /// </summary>
        public string Message;

        /// <summary>
        /// Code and Message are public fields, not properties, unlike the members of the base
        /// class.
        /// </summary>
        public MiniProgramResponse()
        {
        }
    }

    [Serializable]
    public class MiniProgramGetCustomerMemoResponse : MiniProgramResponse
    {
        public string CustomerMemo;
    }

    [Serializable]
    public class MiniProgramGetIsEnabledLogisticsResponse : MiniProgramResponse
    {
        /// <summary>
        /// The flag is kept as a string rather than a bool.
        /// </summary>
        public string IsEnabledLogistics;
    }

    /// <summary>
    /// Params is null unless a caller assigns a dictionary.
    /// </summary>
    [Serializable]
    public class MiniProgramGetParamDicsResponse : MiniProgramResponse
    {
        /// <summary>
        /// 返回参数值
        /// </summary>
        public Dictionary<string, object> Params { get; set; }
    }


}
