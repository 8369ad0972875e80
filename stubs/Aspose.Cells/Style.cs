// Replacement for Aspose.Cells' Style, Font, StyleCollection and StyleFlag (Aspose is paid):
// the font part of a cell style.
using System.Collections.Generic;
using System.Globalization;

namespace Aspose.Cells
{
    public class Style
    {
        public Style()
        {
            Font = new Font();
        }

        public string Name { get; set; }

        public Font Font { get; private set; }

        internal Style Copy()
        {
            return new Style { Name = Name, Font = Font.Copy() };
        }
    }

    public class Font
    {
        public Font()
        {
            Name = "Calibri";
            Size = 11;
        }

        public string Name { get; set; }

        public int Size { get; set; }

        public bool IsBold { get; set; }

        internal Font Copy()
        {
            return new Font { Name = Name, Size = Size, IsBold = IsBold };
        }

        internal bool SameAs(Font other)
        {
            return Name == other.Name && Size == other.Size && IsBold == other.IsBold;
        }

        internal string ToXml()
        {
            return "<font>" + (IsBold ? "<b/>" : "") + "<sz val=\"" + Size.ToString(CultureInfo.InvariantCulture) + "\"/><name val=\"" + Xml.Escape(Name) + "\"/></font>";
        }
    }

    /// <summary>
    /// The styles of a workbook: Add makes a new one and returns its index.
    /// </summary>
    public class StyleCollection
    {
        private readonly List<Style> styles = new List<Style>();

        public int Add()
        {
            styles.Add(new Style());
            return styles.Count - 1;
        }

        public Style this[int index]
        {
            get { return styles[index]; }
        }
    }

    /// <summary>
    /// Which parts of a style Cells.ApplyStyle applies; none unless set.
    /// </summary>
    public class StyleFlag
    {
        public bool FontName { get; set; }

        public bool FontSize { get; set; }

        public bool FontBold { get; set; }
    }
}
