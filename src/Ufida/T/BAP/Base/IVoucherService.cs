namespace Ufida.T.BAP.Base
{
    /// <summary>
    /// The generic voucher service (audit, unaudit and the other voucher operations) for one voucher DTO type.
    /// </summary>
    public interface IVoucherService<T>
    {
    }
}
