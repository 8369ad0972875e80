using Ufida.T.MP.DTO;

namespace Ufida.T.MP.Interface
{
    /// <summary>
    /// These overloads add a solution id to the base lookups, so a caller holding a solution id
    /// should use these and not the inherited single-argument forms.
    /// </summary>
    public interface IMRPAvailableOption : IAvailableOptionService<CommonAvailableOptionDTO>
    {
        /// <summary>
        /// 根据单据类型编码和当前最新的可供量方案生成当前方案的可供量
        /// </summary>
        /// <param name="voucherTypeCode"></param>
        /// <param name="idSolution"></param>
        CommonAvailableOptionDTO SelectCurrentOption(string voucherTypeCode, int idSolution);

        /// <summary>
        /// 获取可供量截止日期
        /// </summary>
        /// <param name="voucherTypeCode"></param>
        /// <param name="idSolution"></param>
        /// <returns></returns>
        string GetAvailableQuantityDate(string voucherTypeCode, int idSolution);
    }
}
