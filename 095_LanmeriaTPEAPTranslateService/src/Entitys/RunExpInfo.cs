/*
 * Models one generated script line, which is either an expression with a description or a variable
 * definition. The RunExpType value picks which of these ToString renders. DefVar builds the
 * definition kind, and the constructor without arguments leaves the kind as Run.
 */
namespace Lanmeria.TP.EAP.Translate.Service.Entitys
{
    /// <summary>
    /// The two kinds of script line that a RunExpInfo can hold. Run is fixed at 0, so it is also
    /// the enum's default value.
    /// </summary>
    internal enum RunExpType
    {
        /// <summary>
        /// 运行表达式
        /// </summary>
        Run=0,
        /// <summary>
        /// 定义变量
        /// </summary>
        DefineVar
    }

    /// <summary>
    /// 运行实体信息
    /// </summary>
    public class RunExpInfo
    {
        /// <summary>
        /// Starts as Run, so an instance built with the constructor without arguments renders as an
        /// expression unless RunType is changed.
        /// </summary>
        private RunExpType _runType= RunExpType.Run;

        internal RunExpInfo()
        {
        }

        internal RunExpInfo(RunExpType runType)
        {
            _runType = runType;
        }

        /// <summary>
        /// 生成的表达式文本
        /// </summary>
        internal string ExpressionText { get; set; }

        /// <summary>
        /// 表达式说明
        /// </summary>
        internal string ExpressionDesc { get; set; }

        /// <summary>
        /// 定义变量名称
        /// </summary>
        public string VarName { get; set; }

        /// <summary>
        /// 定义变量的值,为NULL时，用VarInit替代
        /// </summary>
        public object VarValue { get; set; }

        /// <summary>
        /// 脚本运行表达式类型
        /// </summary>
        internal RunExpType RunType {
            get {
                return _runType;
            }
            set {
                _runType = value;
            }
        }

        public override string ToString()
        {
            if (this.RunType == RunExpType.DefineVar)
            {
                // Renders the variable definition, for example DefVar("a", 5) gives "var a = 5". A
                // null VarValue interpolates as an empty text, giving "var a = ".
                return $"var {this.VarName} = {this.VarValue}";
            } else
            {
                // ExpressionText "x = 1" with ExpressionDesc "set x" gives "x = 1   // set x",
                // with three spaces before the slashes.
                return this.ExpressionText + "   // " + this.ExpressionDesc;
            }
         }

        /// <summary>
        /// 定义变量
        /// </summary>
        /// <param name="varName"></param>
        /// <param name="varValue"></param>
        /// <returns></returns>
        public static RunExpInfo DefVar(string varName, object varValue)
        {
            return new RunExpInfo(RunExpType.DefineVar) { VarName = varName, VarValue = varValue };
        }
    }
}
