using System.Web.UI.WebControls;

namespace Ufida.T.EAP.WebControls
{
    /// <summary>
    /// A text box whose value is picked from a reference dialog (the page's script opens it);
    /// made read-only where the value may only be picked.
    /// </summary>
    public class RefTextBox : TextBox
    {
    }
}
