/*
 * Service contract over an option DTO type M, looked up by voucher type code, saved, and used by
 * GenerateAviable.
 */
using Ufida.T.MP.DTO;

namespace Ufida.T.MP.Interface
{
    public interface IAvailableOptionService<M> where M : AvailableOptionDTO, new()
    {
        string GetAvailableQuantityDate(string voucherTypeCode);

        M Save(M dto);
        M SelectCurrentOption(string voucherTypeCode);
        
        void GenerateAviable(string voucherTypeCode);
    }
}
