namespace Ufida.T.BAP.Base
{
    /// <summary>
    /// The generic voucher find service (list and search) for one voucher DTO type.
    /// </summary>
    public interface IVoucherFindService<T>
    {
    }
}
