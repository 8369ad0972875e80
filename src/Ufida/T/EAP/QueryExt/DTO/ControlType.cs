namespace Ufida.T.EAP.QueryExt.DTO
{
    /// <summary>
    /// The kind of control a search item's value is entered in.
    /// </summary>
    public enum ControlType
    {
        TextBox,
        CheckBox,
        BoolCheckBox,
        ComboBox,
        Combo,
        SimpleRefWithMultiSelect,
        DateDropDown,
        UserTextBox,
    }
}
