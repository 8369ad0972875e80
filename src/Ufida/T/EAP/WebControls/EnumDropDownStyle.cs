namespace Ufida.T.EAP.WebControls
{
    /// <summary>
    /// How a combo box's drop-down behaves: a box one may type in, a list one may type in, the
    /// plain drop-down, or a drop-down panel of the page's own (DropDownPanelID).
    /// </summary>
    public enum EnumDropDownStyle
    {
        Editable,
        EditableList,
        Dapper,
        CustomDropDown
    }
}
