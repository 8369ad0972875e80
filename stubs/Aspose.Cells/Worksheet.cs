// Replacement for Aspose.Cells' Worksheet (Aspose is paid): a named sheet of cells.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Aspose.Cells
{
    public class Worksheet
    {
        internal Worksheet(string name)
        {
            Name = name;
            Cells = new Cells();
        }

        public string Name { get; set; }

        public Cells Cells { get; private set; }

        private readonly Dictionary<long, double> widths = new Dictionary<long, double>();

        /// <summary>
        /// Sets each column's width to its longest text (a wide character, e.g. a Chinese one,
        /// counts twice).
        /// </summary>
        public void AutoFitColumns()
        {
            widths.Clear();
            foreach (KeyValuePair<long, List<KeyValuePair<long, Cell>>> column in Cells.All().GroupBy(c => c.Key % Cells.MaxColumns).ToDictionary(g => g.Key, g => g.ToList()))
            {
                int longest = column.Value.Max(c => TextWidth(c.Value.StringValue));
                widths[column.Key] = Math.Min(255, longest + 2);
            }
        }

        private static int TextWidth(string text)
        {
            return (text ?? string.Empty).Sum(ch => ch > 0xFF ? 2 : 1);
        }

        /// <summary>
        /// The sheet's part of the package; fonts collects the distinct cell fonts (their place is
        /// the cell's style index).
        /// </summary>
        internal string ToXml(List<Font> fonts)
        {
            StringBuilder xml = new StringBuilder("<worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\">");
            if (widths.Count > 0)
            {
                xml.Append("<cols>");
                foreach (KeyValuePair<long, double> width in widths.OrderBy(w => w.Key))
                {
                    xml.Append("<col min=\"" + (width.Key + 1) + "\" max=\"" + (width.Key + 1) + "\" width=\"" + width.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) + "\" customWidth=\"1\"/>");
                }
                xml.Append("</cols>");
            }
            xml.Append("<sheetData>");
            foreach (IGrouping<long, KeyValuePair<long, Cell>> row in Cells.All().OrderBy(c => c.Key).GroupBy(c => c.Key / Cells.MaxColumns))
            {
                xml.Append("<row r=\"" + (row.Key + 1) + "\">");
                foreach (KeyValuePair<long, Cell> cell in row)
                {
                    int font = fonts.FindIndex(f => f.SameAs(cell.Value.Style.Font));
                    if (font < 0)
                    {
                        fonts.Add(cell.Value.Style.Font.Copy());
                        font = fonts.Count - 1;
                    }
                    xml.Append("<c r=\"" + ColumnName(cell.Key % Cells.MaxColumns) + (row.Key + 1) + "\"" + (font > 0 ? " s=\"" + font + "\"" : "")
                        + " t=\"inlineStr\"><is><t xml:space=\"preserve\">" + Xml.Escape(cell.Value.StringValue) + "</t></is></c>");
                }
                xml.Append("</row>");
            }
            xml.Append("</sheetData></worksheet>");
            return xml.ToString();
        }

        /// <summary>
        /// The letters of a 0-based column: 0 is A, 26 is AA.
        /// </summary>
        internal static string ColumnName(long column)
        {
            string name = string.Empty;
            for (long n = column + 1; n > 0; n = (n - 1) / 26)
            {
                name = (char)('A' + (n - 1) % 26) + name;
            }
            return name;
        }
    }

    public class WorksheetCollection
    {
        private readonly List<Worksheet> sheets = new List<Worksheet> { new Worksheet("Sheet1") };

        public Worksheet this[int index]
        {
            get { return sheets[index]; }
        }

        public int Count
        {
            get { return sheets.Count; }
        }
    }
}
