using System;
using System.Globalization;

namespace Ufida.T.SCM.Base
{
    /// <summary>
    /// 供应链的显示格式：数量、金额按账套精度取舍后给界面显示。
    /// The account's precision options (UA QuantityPrecision and the like) are read through the
    /// account option service, which nothing in this build implements; the default precisions
    /// below stand for them.
    /// </summary>
    public static class SCMFormat
    {
        private const int QuantityPrecision = 2;
        private const int AmountPrecision = 2;

        /// <summary>
        /// 数量按数量精度取舍，并控制有效小数位：只显示有效的小数（12.50 显示为 12.5）
        /// </summary>
        public static string FormatQuantityIsControlQuantityValidDecimal(decimal? quantity)
        {
            decimal value = Math.Round(quantity.GetValueOrDefault(), QuantityPrecision, MidpointRounding.AwayFromZero);
            return value.ToString("0." + new string('#', QuantityPrecision), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 金额按金额精度取舍
        /// </summary>
        public static decimal FormatAmount(decimal? amount)
        {
            return Math.Round(amount.GetValueOrDefault(), AmountPrecision, MidpointRounding.AwayFromZero);
        }
    }
}
