/*
 * Two request-side holders: StatusRequestInfo pairs a position with an EnumInfo, and
 * VoucherTypeInfo carries a voucher type's code and name as strings.
 */
using System;
using Newtonsoft.Json;
using Ufida.T.SCM.Base;

namespace Lanmeria.T.MiniProgram.Model
{
    [Serializable]
    public class StatusRequestInfo
    {
        public int position;
        public EnumInfo StatusRequest;
    }

    [Serializable]
    public class VoucherTypeInfo
    {
        public VoucherTypeInfo() { }

        /// <summary>
        /// 单据类型编码
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 单据类型
        /// </summary>
        public string Name { get; set; }
    }
}
