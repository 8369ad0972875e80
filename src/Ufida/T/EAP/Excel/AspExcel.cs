using Aspose.Cells;

namespace Ufida.T.EAP.Excel
{
    /// <summary>
    /// Excel 导出的公用样式: named cell styles that an export sets on its cells.
    /// </summary>
    public class AspExcel
    {
        private readonly Workbook styles = new Workbook();

        /// <summary>
        /// A new style of the name, with the default font.
        /// </summary>
        public Style AddStyle(string name)
        {
            Style style = styles.Styles[styles.Styles.Add()];
            style.Name = name;
            return style;
        }
    }
}
