namespace Lanmeria.EAP.TSystem.Web.UI.WebControls
{
    /// <summary>
    /// A radio button: a check box whose name is its group's, so one of the group is chosen.
    /// </summary>
    public class RadioButton : CheckBox
    {
        public string GroupName
        {
            get { return (string)this.ViewState["GroupName"] ?? string.Empty; }
            set { this.ViewState["GroupName"] = value; }
        }

        protected override string InputType
        {
            get { return "radio"; }
        }

        protected override string InputName
        {
            get { return this.GroupName.Length > 0 ? this.GroupName : this.UniqueID; }
        }

        protected override string InputValue
        {
            get { return this.ID; }
        }
    }
}
