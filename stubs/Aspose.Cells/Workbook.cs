// Replacement for Aspose.Cells' Workbook (no free registry package; Aspose is paid): a workbook
// of sheets and styles that Save writes as an .xlsx file (Office Open XML spreadsheet).
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace Aspose.Cells
{
    public class Workbook
    {
        public Workbook()
        {
            Worksheets = new WorksheetCollection();
            Styles = new StyleCollection();
        }

        public WorksheetCollection Worksheets { get; private set; }

        public StyleCollection Styles { get; private set; }

        /// <summary>
        /// Writes the workbook to the file as an .xlsx package, replacing the file.
        /// </summary>
        public void Save(string fileName)
        {
            List<Font> fonts = new List<Font> { new Font() };
            using (FileStream stream = File.Create(fileName))
            using (ZipArchive package = new ZipArchive(stream, ZipArchiveMode.Create))
            {
                StringBuilder sheets = new StringBuilder();
                StringBuilder sheetRels = new StringBuilder();
                StringBuilder overrides = new StringBuilder();
                for (int i = 0; i < Worksheets.Count; i++)
                {
                    int n = i + 1;
                    sheets.Append("<sheet name=\"" + Xml.Escape(Worksheets[i].Name) + "\" sheetId=\"" + n + "\" r:id=\"rId" + n + "\"/>");
                    sheetRels.Append("<Relationship Id=\"rId" + n + "\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet" + n + ".xml\"/>");
                    overrides.Append("<Override PartName=\"/xl/worksheets/sheet" + n + ".xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/>");
                    Xml.Write(package, "xl/worksheets/sheet" + n + ".xml", Worksheets[i].ToXml(fonts));
                }
                sheetRels.Append("<Relationship Id=\"rId" + (Worksheets.Count + 1) + "\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/styles\" Target=\"styles.xml\"/>");

                Xml.Write(package, "[Content_Types].xml",
                    "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\">"
                    + "<Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/>"
                    + "<Default Extension=\"xml\" ContentType=\"application/xml\"/>"
                    + "<Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/>"
                    + "<Override PartName=\"/xl/styles.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.styles+xml\"/>"
                    + overrides + "</Types>");
                Xml.Write(package, "_rels/.rels",
                    "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">"
                    + "<Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/>"
                    + "</Relationships>");
                Xml.Write(package, "xl/workbook.xml",
                    "<workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\">"
                    + "<sheets>" + sheets + "</sheets></workbook>");
                Xml.Write(package, "xl/_rels/workbook.xml.rels",
                    "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">" + sheetRels + "</Relationships>");
                Xml.Write(package, "xl/styles.xml",
                    "<styleSheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\">"
                    + "<fonts count=\"" + fonts.Count + "\">" + string.Concat(fonts.Select(f => f.ToXml())) + "</fonts>"
                    + "<fills count=\"2\"><fill><patternFill patternType=\"none\"/></fill><fill><patternFill patternType=\"gray125\"/></fill></fills>"
                    + "<borders count=\"1\"><border><left/><right/><top/><bottom/><diagonal/></border></borders>"
                    + "<cellStyleXfs count=\"1\"><xf numFmtId=\"0\" fontId=\"0\" fillId=\"0\" borderId=\"0\"/></cellStyleXfs>"
                    + "<cellXfs count=\"" + fonts.Count + "\">"
                    + string.Concat(Enumerable.Range(0, fonts.Count).Select(i => "<xf numFmtId=\"0\" fontId=\"" + i + "\" fillId=\"0\" borderId=\"0\" xfId=\"0\"" + (i > 0 ? " applyFont=\"1\"" : "") + "/>"))
                    + "</cellXfs></styleSheet>");
            }
        }
    }
}
