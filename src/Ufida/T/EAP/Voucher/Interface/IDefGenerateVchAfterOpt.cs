namespace Ufida.T.EAP.Voucher.Interface
{
    /// <summary>
    /// 自定义单据生单后的操作：保存、修改、删除目标单据之后调用
    /// </summary>
    public interface IDefGenerateVchAfterOpt
    {
        void AfterCreateDto(Ufida.T.EAP.Domains.DTO voucherDTO);

        void AfterUpdateDto(Ufida.T.EAP.Domains.DTO voucherDTO);

        void AfterDeleteDto(Ufida.T.EAP.Domains.DTO voucherDTO);

        /// <summary>
        /// 单据是否已生成下游单据(有则不能弃审)
        /// </summary>
        bool DefVchHaveRelationData(string busiCode, Ufida.T.EAP.Domains.DTO dto);
    }
}
