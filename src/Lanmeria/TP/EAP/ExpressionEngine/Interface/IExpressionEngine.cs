using System;
using System.Collections.Generic;
using Lanmeria.TP.EAP.ExpressionEngine.DTO;
using Ufida.T.EAP.ExpFramework;

namespace Lanmeria.TP.EAP.ExpressionEngine.Interface
{
    /// <summary>
    /// 表达式引擎：持有变量和函数，执行表达式
    /// </summary>
    public interface IExpressionEngine
    {
        /// <summary>
        /// 引擎的回调委托
        /// </summary>
        ExpressionDelegates Delegates();

        /// <summary>
        /// 设置函数名指定的函数
        /// </summary>
        void SetFunction(string funName, Delegate funDelegate);

        /// <summary>
        /// 设置(或替换)一个变量
        /// </summary>
        void SetVar(string varName, object varObject);

        /// <summary>
        /// 执行表达式，返回其值
        /// </summary>
        object ExecExpression(string expressionText);

        /// <summary>
        /// 表达式中以identifierIds之一开头的标识符成员(如“src.Details.Quantity”)
        /// </summary>
        IList<IdentifierInExpInfo> GetIdentifierMembers(string expressionText, List<string> identifierIds);

        /// <summary>
        /// 把表达式中的标识符替换成给定的表达式
        /// </summary>
        ReplaceIdentifierResult ReplaceIdentifierMember(ReplaceIdentifierParam param);
    }
}
