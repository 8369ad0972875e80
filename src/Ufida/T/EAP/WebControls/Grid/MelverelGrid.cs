using System;
using Smart.Web.UI.WebControls;

namespace Ufida.T.EAP.WebControls.Grid
{
    /// <summary>
    /// The platform's data grid on the generic pages: the SmartGrid, its columns laid out from the
    /// user's column set (ColumnSetHelp.SetGridColumns).
    /// </summary>
    public class MelverelGrid : SmartGrid
    {
        /// <summary>
        /// The folder of the grid's client files.
        /// </summary>
        public string ClientPath { get; set; }

        /// <summary>
        /// The script function called when the user resizes a column.
        /// </summary>
        public string OnColumnResize { get; set; }

        /// <summary>
        /// The client function called when a cell's value changes (sent with the grid's attributes).
        /// </summary>
        public string OnValueChange
        {
            get { return this.Attributes["onValueChange"] ?? string.Empty; }
            set { this.Attributes["onValueChange"] = value; }
        }

        /// <summary>
        /// The client function that checks a cell's value.
        /// </summary>
        public string OnCellDataCheck
        {
            get { return this.Attributes["onCellDataCheck"] ?? string.Empty; }
            set { this.Attributes["onCellDataCheck"] = value; }
        }

        /// <summary>
        /// Empties the grid of its data.
        /// </summary>
        public void Clear()
        {
            this.DataSource = null;
        }

        protected override void OnPreRender(EventArgs e)
        {
            if (!string.IsNullOrEmpty(OnColumnResize))
            {
                Attributes["onColumnResize"] = OnColumnResize;
            }
            base.OnPreRender(e);
        }
    }
}
