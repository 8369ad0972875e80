namespace Ufida.T.EAP.Portal.DAC
{
    /// <summary>
    /// The menus of the retail shop.
    /// </summary>
    public static class CCRetailMenuDAC
    {
        /// <summary>
        /// The code of the query of the retail menus related to the portal's menus.
        /// </summary>
        public const string SQLCode_GetRelationCCMenu = "GetRelationCCMenu";
    }
}
