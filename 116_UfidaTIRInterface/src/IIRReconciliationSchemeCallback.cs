/*
 * Three notification hooks that receive a voucher name and voucher ID on audit, unaudit or delete.
 */
namespace Ufida.T.IR.Interface
{
    public interface IIRReconciliationSchemeCallback
    {
        void CallbackForAudit(string voucherName, string voucherID);
        void CallbackForUnAudit(string voucherName, string voucherID);
        void CallbackForDelete(string voucherName, string voucherID);
    }
}
