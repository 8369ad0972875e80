namespace Ufida.T.EAP.SystemObject
{
    /// <summary>
    /// Which user-defined fields of a voucher are asked for.
    /// </summary>
    public enum UserDefineFieldsEnum
    {
        /// <summary>
        /// Those of the voucher's header.
        /// </summary>
        BHeader
    }
}
