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
        BHeader,

        /// <summary>
        /// Those shown in the query result's table (output mode 1).
        /// </summary>
        QueryResultTableOutputMode1,

        /// <summary>
        /// Those of character type.
        /// </summary>
        Char
    }
}
