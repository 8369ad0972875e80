namespace Ufida.T.EAP.DataStruct.Context
{
    /// <summary>
    /// The product version the account runs under (IPartnerService.GetVersionType).
    /// </summary>
    public enum VersionTypeEnum
    {
    }
}
