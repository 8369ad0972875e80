using Smart.Web.UI.WebControls;

namespace Ufida.T.EAP.WebControls.Grid
{
    /// <summary>
    /// A column of the platform's grids, laid out from a column set.
    /// </summary>
    public class MelverelColumn : SmartGridColumn
    {
        public MelverelColumn(string columnName, string headerText)
            : base(columnName, headerText)
        {
        }

        /// <summary>
        /// An editable column whose cells are edited with the given editor markup.
        /// </summary>
        public static MelverelColumn CreateColumn(string columnName, string headerText, string htmlEditor)
        {
            MelverelColumn column = new MelverelColumn(columnName, headerText);
            column.HtmlEditor = htmlEditor;
            return column;
        }
    }
}
