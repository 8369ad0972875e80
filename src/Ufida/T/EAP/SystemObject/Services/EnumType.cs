namespace Ufida.T.EAP.SystemObject.Services
{
    /// <summary>
    /// The names of system enumerations: a member's name is the name IEnumService.getEnumByName takes.
    /// </summary>
    public enum EnumType
    {
        /// <summary>
        /// 采购发票类型 (收票方式)
        /// </summary>
        PurchaseInvoiceType
    }
}
