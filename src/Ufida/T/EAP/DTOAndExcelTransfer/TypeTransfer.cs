using System;

namespace Ufida.T.EAP.DTOAndExcelTransfer
{
    /// <summary>
    /// Turns a template's DisposalType into its VoucherType.
    /// </summary>
    public static class TypeTransfer
    {
        /// <summary>
        /// The VoucherType of the number; a number of no kind of its own (6, a user-defined
        /// article) is a record.
        /// </summary>
        public static VoucherType GetTypebyNum(int num)
        {
            return Enum.IsDefined(typeof(VoucherType), num) ? (VoucherType)num : VoucherType.dtNormal;
        }
    }
}
