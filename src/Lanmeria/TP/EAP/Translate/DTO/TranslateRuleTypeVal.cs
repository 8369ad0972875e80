namespace Lanmeria.TP.EAP.Translate.DTO
{
    /// <summary>
    /// 转换规则的方式(TranslateRuleInfo.TranslateRuleType)
    /// </summary>
    public static class TranslateRuleTypeVal
    {
        /// <summary>
        /// 复制源单字段
        /// </summary>
        public const int Copy = 1;
        /// <summary>
        /// 表达式
        /// </summary>
        public const int Expression = 2;
    }
}
