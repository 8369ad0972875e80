namespace Ufida.T.EAP.DTS.DTO
{
    /// <summary>
    /// The list that asks for the templates: the template download (Import), the export (INPUT)
    /// and the import of local files (dtsLocal).
    /// </summary>
    public enum DTSTypeEnum
    {
        Import,
        INPUT,
        dtsLocal
    }
}
