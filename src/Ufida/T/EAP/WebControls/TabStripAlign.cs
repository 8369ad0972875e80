namespace Ufida.T.EAP.WebControls
{
    /// <summary>
    /// Where a tab strip's tabs stand.
    /// </summary>
    public enum TabStripAlign
    {
        Left
    }
}
