using System;

namespace Ufida.T.EAP.ExpFramework
{
    /// <summary>
    /// 表达式引擎解析时取成员路径(如“src.Details.Quantity”)的类型
    /// </summary>
    public delegate Type GetExpDelegate(string memberPath);
}
