using Lanmeria.TP.EAP.Translate.DTO;
using System;

namespace Lanmeria.TP.EAP.Translate.Service.Entitys
{
    /// <summary>
    /// 转换脚本生成时运行时实体属性
    /// </summary>
    public class TranslateRunStruExt
    {
        /// <summary>
        /// 索引变量
        /// </summary>
        public string IndexVarName { get; set; }
        /// <summary>
        /// 表达式路径
        /// </summary>
        public string ExpPath { get; set; }

        /// <summary>
        /// 表达式描述
        /// </summary>
        public string ExpPathDesc { get; set; }
        /// <summary>
        /// 规则信息
        /// </summary>
        public TranslateRuleInfo Rule { get; set; }

        /// <summary>
        /// 若为复制映射的源数据的实体类型的结构
        /// </summary>
        public EntityStruInfo CopySrcEntityStru { get; set; }

        public override string ToString()
        {
            return this.ExpPath + "   // " + this.ExpPathDesc;
        }

        /// <summary>
        /// 生成下标变量
        /// </summary>
        public string GenIndexVarName()
        {
            // Dots become underscores to form one identifier, for example "des.Items" gives
            // "des_Items_index". A null ExpPath throws.
            return this.ExpPath.Replace(".", "_") + "_index";
        }

    }
}
