/*
 * Adds FindLast to the voucher and print-count services for PrintBusSettingDTO; totalCount comes
 * back as out.
 */
using Ufida.T.BAP.Base;
using Ufida.T.EAP.Domains;
using Ufida.T.EAP.Print.DTO;

namespace Ufida.T.EAP.Print.Interface
{
    public interface IPrintBusSetting : IVoucherService<PrintBusSettingDTO>, IPrintCount<PrintBusSettingDTO>
    {
        PrintBusSettingDTO FindLast(out int totalCount, PrintBusSettingDTO dto, string whereOql, int standandLevel);
    }
}
