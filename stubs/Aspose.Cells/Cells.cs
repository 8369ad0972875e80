// Replacement for Aspose.Cells' Cells and Cell (Aspose is paid): the cells of a sheet, made
// when first used, each with a text value and a style.
using System.Collections.Generic;
using System.Linq;

namespace Aspose.Cells
{
    public class Cells
    {
        /// <summary>
        /// The columns of a sheet (as in an .xlsx file); a cell's key is row * MaxColumns + column.
        /// </summary>
        internal const long MaxColumns = 16384;

        private readonly Dictionary<long, Cell> cells = new Dictionary<long, Cell>();

        public Cell this[int row, int column]
        {
            get
            {
                long key = row * MaxColumns + column;
                Cell cell;
                if (!cells.TryGetValue(key, out cell))
                {
                    cell = new Cell();
                    cells[key] = cell;
                }
                return cell;
            }
        }

        /// <summary>
        /// Applies the parts of the style that the flag names to every cell of the sheet.
        /// </summary>
        public void ApplyStyle(Style style, StyleFlag flag)
        {
            foreach (Cell cell in cells.Values)
            {
                if (flag.FontName)
                {
                    cell.Style.Font.Name = style.Font.Name;
                }
                if (flag.FontSize)
                {
                    cell.Style.Font.Size = style.Font.Size;
                }
                if (flag.FontBold)
                {
                    cell.Style.Font.IsBold = style.Font.IsBold;
                }
            }
        }

        internal IEnumerable<KeyValuePair<long, Cell>> All()
        {
            return cells.Where(c => c.Value.StringValue != null);
        }
    }

    public class Cell
    {
        internal Cell()
        {
            Style = new Style();
        }

        internal Style Style { get; private set; }

        /// <summary>
        /// The cell's text; null while nothing was put in it.
        /// </summary>
        public string StringValue { get; private set; }

        public void PutValue(string value)
        {
            StringValue = value ?? string.Empty;
        }

        /// <summary>
        /// Gives the cell a copy of the style.
        /// </summary>
        public void SetStyle(Style style)
        {
            Style = style.Copy();
        }
    }
}
