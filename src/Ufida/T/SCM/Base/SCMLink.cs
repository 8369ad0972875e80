using Smart.Web.UI.WebControls;
using Ufida.T.EAP.WebControls.Grid;

namespace Ufida.T.SCM.Base
{
    /// <summary>
    /// 供应链表格的联查链接
    /// </summary>
    public static class SCMLink
    {
        /// <summary>
        /// Makes the grid's columns named in fields (separated by ',') link columns whose click
        /// calls the client function; names the grid does not hold are passed over.
        /// </summary>
        public static void SetLinkField(MelverelGrid grid, string fields, string clientFunction)
        {
            foreach (string field in (fields ?? string.Empty).Split(','))
            {
                SmartGridColumn column = grid.Columns.FromColumnName(field);
                if (column == null || column is LinkColumn)
                {
                    continue;
                }
                LinkColumn link = new LinkColumn(column.ColumnName, column.HeaderText) { OnClientClick = clientFunction };
                link.FieldName = column.FieldName;
                link.Width = column.Width;
                link.Visible = column.Visible;
                int index = grid.Columns.IndexOf(column);
                grid.Columns.RemoveAt(index);
                grid.Columns.AddAt(index, link);
            }
        }
    }
}
