using Ufida.T.DI.UIP;


namespace Ufida.T.EAP.Formula
{
    /// <summary>
    /// 包括值的处理"CallType:表达式"
    /// 1:值为 "重新加载函数定义" ,表达式ID
    /// 2:值为 "搜索函数返回函数定义列表" ,表达式Name 
    /// 3:值为 "校验表达式" ,表达式内容
    /// </summary>
    public enum CallType : int
    {
        /// <summary>
        /// These values must match objCallType in tfguide.ascx (_Type 1, _Search 2, _Verify 3),
        /// since the page sends the callback argument as "number:payload". For example, "3:"
        /// followed by the formula text asks for verification.
        /// </summary>
        FuncType = 1,
        /// <summary>
        /// The search payload is the Name of the value chosen in the combo box, not its ID.
        /// </summary>
        Search = 2,
        Verify = 3
    }

    #region delegate
    /// <summary>
    /// 点击函数类型委托
    /// </summary>
    /// <param name="id">函数类型</param>
    /// <returns>函数功能列表组合的Json字符串</returns>
    public delegate string Formula_ClickFuncTypeEventHandler(object id);
    /// <summary>
    /// 搜索函数委托
    /// </summary>
    /// <param name="nameOrTitile">函数名</param>
    /// <returns>命中函数的函数功能列表</returns>
    public delegate string[] Formula_FuncSearchEventHandler(string nameOrTitile);

    /// <summary>
    /// 允许外部检验表达式委托
    /// </summary> 
    /// <param name="formula">对象实例</param>
    /// <returns>表达式校验信息</returns>
    public delegate string Formula_VerifyFormulaEventHandler(string formula);
   #endregion
    
   
}
