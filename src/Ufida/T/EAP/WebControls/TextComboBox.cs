using System.Web.UI.WebControls;

namespace Ufida.T.EAP.WebControls
{
    /// <summary>
    /// A text box whose drop-down offers the values of a query (e.g. the users' names) to pick
    /// from; any other text may be typed as well.
    /// </summary>
    public class TextComboBox : TextBox
    {
        /// <summary>
        /// The query whose first column gives the values offered; kept on the server.
        /// </summary>
        public string RefSql
        {
            get { return (string)ViewState["RefSql"]; }
            set { ViewState["RefSql"] = value; }
        }
    }
}
