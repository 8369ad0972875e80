namespace Ufida.T.EAP.CommonDTO
{
    /// <summary>
    /// How kept operation logs are cleared: deleted, or backed up first.
    /// </summary>
    public enum ClearMode
    {
        CLEARDATA,
        BAKDATA
    }
}
