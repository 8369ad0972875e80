namespace Ufida.T.SM.VoucherSetting.DTO
{
    /// <summary>
    /// The kind of an inventory unit of measure (IMPComm.GetInventoryUnitType).
    /// </summary>
    public enum UnitType
    {
    }
}
