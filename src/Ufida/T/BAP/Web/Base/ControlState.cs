namespace Ufida.T.BAP.Web.Base
{
    /// <summary>
    /// The edit state of a control of a card.
    /// </summary>
    public enum ControlState
    {
        Enable,
        Disable,
        ReadOnly,
        /// <summary>
        /// Editable while the card is being edited, read-only while it is only shown.
        /// </summary>
        CheckRead
    }
}
