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
        private const int PricePrecision = 2;
        private const int InvoicePricePrecision = 2;
        private const int TaxRatePrecision = 2;
        private const int ExchangeRatePrecision = 2;

        /// <summary>
        /// 数量按数量精度取舍，并控制有效小数位：只显示有效的小数（12.50 显示为 12.5）
        /// </summary>
        public static string FormatQuantityIsControlQuantityValidDecimal(decimal? quantity)
        {
            decimal value = Math.Round(quantity.GetValueOrDefault(), QuantityPrecision, MidpointRounding.AwayFromZero);
            return value.ToString("0." + new string('#', QuantityPrecision), CultureInfo.InvariantCulture);
        }

        public static string FormatQuantityIsControlQuantityValidDecimal(this decimal quantity)
        {
            return FormatQuantityIsControlQuantityValidDecimal((decimal?)quantity);
        }

        /// <summary>
        /// 金额按金额精度取舍
        /// </summary>
        public static decimal FormatAmount(decimal? amount)
        {
            return Math.Round(amount.GetValueOrDefault(), AmountPrecision, MidpointRounding.AwayFromZero);
        }

        public static decimal FormatAmount(this decimal amount)
        {
            return FormatAmount((decimal?)amount);
        }

        /// <summary>
        /// 单价按单价精度取舍
        /// </summary>
        public static decimal FormatPrice(decimal? price)
        {
            return FormatDecimal(price.GetValueOrDefault(), PricePrecision);
        }

        /// <summary>
        /// 发票单价按发票单价精度取舍
        /// </summary>
        public static decimal FormatInvoicePrice(decimal? price)
        {
            return FormatDecimal(price.GetValueOrDefault(), InvoicePricePrecision);
        }

        /// <summary>
        /// 单价按单价精度取舍，并只显示有效的小数（12.50 显示为 12.5）
        /// </summary>
        public static string FormatPriceIsControlPriceValidDecimal(this decimal? price)
        {
            return FormatPrice(price).ToString("0." + new string('#', PricePrecision), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 数量按数量精度取舍
        /// </summary>
        public static decimal FormatQuantity(decimal? quantity)
        {
            return FormatDecimal(quantity.GetValueOrDefault(), QuantityPrecision);
        }

        /// <summary>
        /// 税率按税率精度取舍
        /// </summary>
        public static decimal FormatTaxRate(decimal? taxRate)
        {
            return FormatDecimal(taxRate.GetValueOrDefault(), TaxRatePrecision);
        }

        /// <summary>
        /// 换算率按换算率精度取舍
        /// </summary>
        public static decimal FormatUnitExchangeRate(decimal? exchangeRate)
        {
            return FormatDecimal(exchangeRate.GetValueOrDefault(), ExchangeRatePrecision);
        }

        /// <summary>
        /// 按给定的小数位数四舍五入
        /// </summary>
        public static decimal FormatDecimal(decimal value, int precision)
        {
            return Math.Round(value, precision, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// 日期显示为 年-月-日（2024-01-31）
        /// </summary>
        public static string FormatDate(this DateTime date)
        {
            return date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }
    }
}
