namespace Ufida.T.SM.Domain
{
    /// <summary>
    /// The voucher state at which a message is sent (IVoucherMessageRule.SendMessage).
    /// </summary>
    public enum SendState
    {
    }
}
