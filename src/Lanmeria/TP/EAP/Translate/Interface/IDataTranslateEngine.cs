using System;

namespace Lanmeria.TP.EAP.Translate.Interface
{
    /// <summary>
    /// 单据转换引擎：按转换规则把源单据转换到目标单据
    /// </summary>
    public interface IDataTranslateEngine
    {
        /// <summary>
        /// 设置表达式中可用的函数
        /// </summary>
        void SetFunction(string funName, Delegate funDelegate);

        /// <summary>
        /// 设置表达式中可用的变量
        /// </summary>
        void SetVar(string varName, object varObject);

        /// <summary>
        /// 设置创建目标对象的代理
        /// </summary>
        void SetCreateObjDelegate(CreateObjectDelegate createDelegate);

        /// <summary>
        /// 按规则编码转换单据
        /// </summary>
        void TranslateVoucher(string translateRuleCode, Ufida.T.EAP.Domains.DTO oriVoucher, Ufida.T.EAP.Domains.DTO targetVoucher);
    }
}
