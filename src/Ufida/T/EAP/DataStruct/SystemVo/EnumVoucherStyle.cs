namespace Ufida.T.EAP.DataStruct.SystemVo
{
    /// <summary>
    /// The kind of a voucher template (VoucherInfo.VoucherStyle). The voucher designer tests the
    /// styles 1 and 2 by number and a basic file (档案) by this name, after them.
    /// </summary>
    public enum EnumVoucherStyle
    {
        Basedoc = 3
    }
}
