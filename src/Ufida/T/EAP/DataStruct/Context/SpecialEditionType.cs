namespace Ufida.T.EAP.DataStruct.Context
{
    /// <summary>
    /// The special edition a product build is (ProductBuildInfo.SpecialEdition).
    /// </summary>
    public enum SpecialEditionType
    {
        TplusCloud,
        MobileDemo,
        StandardEdition_SE,
        ExpSEPubCloudFour,
        MEITUANDSF
    }
}
