// Stand-in for the XLSExport library: plain replacement so the program's code runs. Collects cells in memory and
// Save writes them as an Excel 97 (.xls) workbook with one sheet, through NPOI.
using System;
using System.Collections.Generic;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS;
using NPOI.SS.UserModel;

namespace XLSExport
{
    // General leaves the cell as Excel aligns it by default.
    public enum Alignment { General, Center, MiddleCenter }

    public class XlsCell
    {
        public object Value { get; set; }
        public Alignment Alignment { get; set; }
    }

    public class ExcelDocument
    {
        private readonly Dictionary<long, XlsCell> cells = new Dictionary<long, XlsCell>();
        private readonly Dictionary<int, int> widths = new Dictionary<int, int>();

        public string UserName { get; set; } = "";
        // Kept for the callers; BIFF8 stores text as Unicode, so the code page does not change the output.
        public int CodePage { get; set; }

        public XlsCell this[int row, int col] => Cell(row, col);

        public XlsCell Cell(int row, int col)
        {
            long key = ((long)row << 32) | (uint)col;
            XlsCell c;
            if (!cells.TryGetValue(key, out c)) cells[key] = c = new XlsCell();
            return c;
        }

        // Width in pixels.
        public void ColumnWidth(int col, int width) { widths[col] = width; }

        public void WriteCell(int row, int col, object value) { Cell(row, col).Value = value; }

        public void Save(Stream stream)
        {
            HSSFWorkbook wb = new HSSFWorkbook();
            wb.InternalWorkbook.WriteAccess.Username = UserName;
            wb.CreateInformationProperties();
            wb.SummaryInformation.Author = UserName;
            ISheet sheet = wb.CreateSheet("Sheet1");
            // Column width is counted in 1/256 of a character; a character of the default font is about 7 pixels.
            // An .xls sheet holds 256 columns and 65536 rows; cells and widths past them are left out.
            foreach (KeyValuePair<int, int> w in widths) if (w.Key <= SpreadsheetVersion.EXCEL97.LastColumnIndex) sheet.SetColumnWidth(w.Key, Math.Min(255 * 256, w.Value * 256 / 7));

            ICellStyle center = wb.CreateCellStyle();
            center.Alignment = HorizontalAlignment.Center;
            ICellStyle middleCenter = wb.CreateCellStyle();
            middleCenter.Alignment = HorizontalAlignment.Center;
            middleCenter.VerticalAlignment = VerticalAlignment.Center;

            foreach (KeyValuePair<long, XlsCell> kv in cells)
            {
                int r = (int)(kv.Key >> 32), c = (int)(uint)kv.Key;
                if (c > SpreadsheetVersion.EXCEL97.LastColumnIndex || r > SpreadsheetVersion.EXCEL97.LastRowIndex) continue;
                IRow row = sheet.GetRow(r) ?? sheet.CreateRow(r);
                ICell cell = row.CreateCell(c);
                object v = kv.Value.Value;
                if (v is string) cell.SetCellValue((string)v);
                else if (v is double || v is float || v is int) cell.SetCellValue(Convert.ToDouble(v));
                else if (v != null) cell.SetCellValue(v.ToString());
                if (kv.Value.Alignment == Alignment.Center) cell.CellStyle = center;
                else if (kv.Value.Alignment == Alignment.MiddleCenter) cell.CellStyle = middleCenter;
            }
            wb.Write(stream, true);
        }
    }
}
