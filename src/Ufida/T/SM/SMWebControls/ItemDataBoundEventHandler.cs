namespace Ufida.T.SM.SMWebControls
{
    /// <summary>
    /// Handles InitNavigationControl.ItemDataBound, raised for each node before its link is built.
    /// </summary>
    public delegate void ItemDataBoundEventHandler(object sender, ItemEventArgs e);
}
