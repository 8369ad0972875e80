/*
 * Defines the reserved identifiers that translation scripts use for the source object, the target
 * object, the list index variables and the runtime methods. It also maps each identifier to a
 * readable description through a static dictionary. PreKeyDesc looks that description up.
 */
using System.Collections.Generic;

namespace Lanmeria.TP.EAP.Translate.Service
{
    /// <summary>
    /// 转换脚本预置标识符类
    /// </summary>
    public class TranslatePreKey
    {
        /// <summary>
        /// 源数据对象标识符
        /// </summary>
        public static readonly string SrcKey = "src";

        /// <summary>
        /// 目标数据对象标识符
        /// </summary>
        public static readonly string DesKey = "des";

        /// <summary>
        /// 各列表索引变量标识符
        /// </summary>
        public static readonly string IndexKey = "idxs";

        /// <summary>
        /// 运行时方法标识符
        /// </summary>
        public static readonly string RuntimeKey = "runtime";

        /// <summary>
        /// 预置标识符说明
        /// </summary>
        private static Dictionary<string, string> _pre_key = new Dictionary<string, string>()
        {
            { SrcKey, "源数据对象" },
            { DesKey, "目标数据对象" },
            { IndexKey, "各列表索引变量" },
            { RuntimeKey, "运行时方法" }
        };

        /// <summary>
        /// 获取预置标识符的说明
        /// </summary>
        /// <param name="preKey"></param>
        /// <returns></returns>
        public static string PreKeyDesc(string preKey)
        {
            // A null preKey makes ContainsKey throw ArgumentNullException, so callers must pass a
            // non-null identifier.
            if (_pre_key.ContainsKey(preKey))
            {
                return _pre_key[preKey];
            }
            // An identifier that is not reserved gets an empty text, not an exception. For
            // example, "idxs" returns its description and "foo" returns "".
            return string.Empty;
        }
    }
}
