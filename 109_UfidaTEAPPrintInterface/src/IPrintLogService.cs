/*
 * Saves print log entries and deletes them by voucher ID.
 */
using Ufida.T.EAP.Print.DTO;

namespace Ufida.T.EAP.Print.Interface
{
    public interface IPrintLogService
    {
        void Save(PrintLogDTO dto);

        void Delete(string voucherId);
    }
}
