using Smart.Web.UI.WebControls;

namespace Ufida.T.EAP.WebControls.Grid
{
    /// <summary>
    /// A grid column of text values.
    /// </summary>
    public class TextBoxColumn : SmartGridColumn
    {
        public TextBoxColumn()
        {
        }

        public TextBoxColumn(string columnName, string headerText)
            : base(columnName, headerText)
        {
        }
    }
}
