namespace Ufida.T.EAP.DataStruct.Context
{
    /// <summary>
    /// The product version the account runs under (IPartnerService.GetVersionType).
    /// </summary>
    public enum VersionTypeEnum
    {
        YYT_SAAS,
        CWT_SAAS,
        TPlus2,
        TPlus1,
        TPlus3,
        TPlus4,
        CWT_SCBM,
        CWT_SCCT,
        SAAS,
        RT_SAAS,
        /// <summary>
        /// The edition the module diagram page knows by its name in lower case, "tpluspop".
        /// </summary>
        TPlusPOP,
        MBVersion,
        EnterpriseGovVersion,
        EnterpriseZyxVersion
    }
}
