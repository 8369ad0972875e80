/*
 * Declares a mobile API whose members all return strings: generating invoices from an image or QR
 * code, listing, detail, deletion and auth.
 */
namespace Ufida.T.GL.Interface.AI
{
    /// <summary>
    /// Summary description for IGLAIVoucherMobileService
    /// </summary>
    public interface IGLAIVoucherMobileService
    {
        string GenerateInvoiceByImage(string Param);

        string GenerateInvoiceByQR(string Param);
        string FindList(string Param);

        string FindDetail(string Param);

        string Delete(string Param);

        string GetAuth();

		string GenerateInvoiceByQR(string Param, string importWay);
	}
}
