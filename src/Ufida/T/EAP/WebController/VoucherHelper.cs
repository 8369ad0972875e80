namespace Ufida.T.EAP.WebController
{
    /// <summary>
    /// The voucher templates as the pages use them.
    /// </summary>
    public static class VoucherHelper
    {
        /// <summary>
        /// Drops the page-side copy of the voucher's template, so its next use reads the changed
        /// template. The pages read templates from the voucher service each time they use one and
        /// keep no copy, so there is none to drop.
        /// </summary>
        public static void ResetVoucher(string voucherName)
        {
        }

        /// <summary>
        /// Drops the page-side copies of the templates the user's rights shaped, after the user's
        /// authorisation changed. As with ResetVoucher, the pages keep none.
        /// </summary>
        public static void ResetVoucherByUserID(string userId)
        {
        }
    }
}
