// Stand-in for Microsoft.Office.Interop.Excel. Excel, the host program behind
// the interop, is not on these machines and no registry here serves the
// interop, so this holds only the members that Export_Data calls. It keeps the
// cells written and writes them to the file chosen: csv comma-separated, txt
// tab-separated, xls as tab-separated text, pdf as a plain one-page PDF that
// lists the rows as text lines.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlFileFormat { xlWorkbookNormal = -4143, xlCSVWindows = 23, xlTextWindows = 20 }

    public enum XlSaveAsAccessMode { xlExclusive = 3 }

    public enum XlFixedFormatType { xlTypePDF = 0 }

    public enum XlHAlign { xlHAlignRight = -4152 }

    public class Application
    {
        public Workbooks Workbooks { get; } = new Workbooks();

        /// <summary>
        /// Does nothing in this stub, whereas Excel's Quit shuts down the Excel application.
        /// </summary>
        public void Quit()
        {
        }
    }

    public class Workbooks
    {
        /// <summary>
        /// Ignores the template argument and always returns a workbook with one empty sheet, unlike
        /// Excel, which uses the template to choose the new workbook's sheets or source file.
        /// </summary>
        public Workbook Add(object template)
        {
            return new Workbook();
        }
    }

    public class Workbook
    {
        readonly Worksheet sheet = new Worksheet();

        public object ActiveSheet
        {
            get { return sheet; }
        }

        public void SaveAs(object fileName, object fileFormat, object password, object writeResPassword, object readOnlyRecommended, object createBackup,
            XlSaveAsAccessMode accessMode, object conflictResolution, object addToMru, object textCodepage, object textVisualLayout, object local)
        {
            string separator = (XlFileFormat)fileFormat == XlFileFormat.xlCSVWindows ? "," : "\t";
            File.WriteAllLines((string)fileName, sheet.Rows().Select(row => string.Join(separator, row.Select(cell => Quote(cell, separator)))));
        }

        public void ExportAsFixedFormat(XlFixedFormatType type, object fileName, object quality, object includeDocProperties, object ignorePrintAreas,
            object from, object to, object openAfterPublish, object fixedFormatExtClassPtr)
        {
            var text = new StringBuilder("BT /F1 10 Tf 40 800 Td 14 TL\n");
            foreach (string[] row in sheet.Rows())
            {
                string line = string.Join("    ", row);
                text.Append("(").Append(line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") Tj T*\n");
            }
            text.Append("ET");
            var objects = new[]
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>",
                "<< /Length " + Encoding.ASCII.GetByteCount(text.ToString()) + " >>\nstream\n" + text + "\nendstream",
            };
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objects.Length; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objects.Length + 1).Append("\n0000000000 65535 f \n");
            foreach (int offset in offsets)
            {
                pdf.Append(offset.ToString("D10")).Append(" 00000 n \n");
            }
            pdf.Append("trailer\n<< /Size ").Append(objects.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            File.WriteAllText((string)fileName, pdf.ToString(), Encoding.ASCII);
        }

        public void Close(object saveChanges, object fileName, object routeWorkbook)
        {
        }

        static string Quote(string cell, string separator)
        {
            if (separator == "," && (cell.Contains(",") || cell.Contains("\"")))
            {
                return "\"" + cell.Replace("\"", "\"\"") + "\"";
            }
            return cell;
        }
    }

    public class Worksheet
    {
        readonly Dictionary<Tuple<int, int>, object> cells = new Dictionary<Tuple<int, int>, object>();

        public Range Cells
        {
            get { return new Range(cells); }
        }

        /// <summary>
        /// Ignores both corner arguments and wraps every cell of the sheet, unlike Excel, which
        /// returns only the addressed block.
        /// </summary>
        public Range get_Range(object cell1, object cell2)
        {
            return new Range(cells);
        }

        internal IEnumerable<string[]> Rows()
        {
            if (cells.Count == 0)
            {
                yield break;
            }
            int rows = cells.Keys.Max(key => key.Item1);
            int columns = cells.Keys.Max(key => key.Item2);
            for (int row = 1; row <= rows; row++)
            {
                var line = new string[columns];
                for (int column = 1; column <= columns; column++)
                {
                    object value;
                    cells.TryGetValue(Tuple.Create(row, column), out value);
                    line[column - 1] = Convert.ToString(value);
                }
                yield return line;
            }
        }
    }

    public class Range
    {
        readonly Dictionary<Tuple<int, int>, object> cells;

        internal Range(Dictionary<Tuple<int, int>, object> cells)
        {
            this.cells = cells;
            Font = new Font();
        }

        public object this[int row, int column]
        {
            set { cells[Tuple.Create(row, column)] = value; }
        }

        public Font Font { get; private set; }

        /// <summary>
        /// Stored but never written to any output file, unlike Excel, where alignment and bold font
        /// are kept in a saved workbook.
        /// </summary>
        public object HorizontalAlignment { get; set; }

        public Range Columns
        {
            get { return this; }
        }

        /// <summary>
        /// Empty here; Excel widens the columns to fit their contents.
        /// </summary>
        public void AutoFit()
        {
        }
    }

    public class Font
    {
        public object Bold { get; set; }
    }
}
