using Lanmeria.TP.EAP.Translate.DTO;

namespace Lanmeria.TP.EAP.Translate.Service.Entitys
{
    /// <summary>
    /// 脚本运行时变量的值类
    /// </summary>
    public class RunVarInfo
    {
        /// <summary>
        /// 脚本运行值
        /// </summary>
        public object Value { get; set; }

        /// <summary>
        /// 脚本运行时名称
        /// </summary>
        public string VarName { get; set; }

        /// <summary>
        /// 脚本实体结构
        /// </summary>
        public EntityStruInfo Stru {get;set;}
    }
}
