using Ufida.T.EAP.ExpFramework;

namespace Lanmeria.TP.EAP.ExpressionEngine.DTO
{
    /// <summary>
    /// 表达式引擎向使用者回调的委托
    /// </summary>
    public class ExpressionDelegates
    {
        /// <summary>
        /// 取成员路径的类型
        /// </summary>
        public GetExpDelegate OnGetExp { get; set; }
    }
}
