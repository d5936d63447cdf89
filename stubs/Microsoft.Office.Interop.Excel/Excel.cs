// Stand-in for Microsoft Excel's COM interop (Microsoft.Office.Interop.Excel), working over ClosedXML.
// There is no Excel and no window: workbooks live in memory and are written as xlsx files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlWBATemplate { xlWBATWorksheet = -4167 }

    public enum XlDirection { xlDown = -4121 }

    public class Application
    {
        static int shown; // books written when shown: Book1, Book2, …
        bool visible;

        public Workbooks Workbooks { get; } = new Workbooks();
        public bool DisplayAlerts { get; set; } = true;

        // With no window, showing Excel writes each workbook never saved to BookN.xlsx in the working directory.
        public bool Visible
        {
            get => visible;
            set
            {
                visible = value;
                if (value)
                    foreach (var b in Workbooks.books.Where(b => b.path == null))
                        b.Save(Path.GetFullPath("Book" + ++shown + ".xlsx"));
            }
        }

        public void Quit() => Workbooks.books.Clear();
    }

    public class Workbooks
    {
        internal readonly List<Workbook> books = new List<Workbook>();

        public Workbook Add(object Template = null)
        {
            var book = new XLWorkbook();
            book.AddWorksheet("Sheet1");
            return Keep(new Workbook(this, book, null));
        }

        // The optional arguments (UpdateLinks … CorruptLoad) are ignored.
        public Workbook Open(string Filename, params object[] options) =>
            Keep(new Workbook(this, new XLWorkbook(Filename), Path.GetFullPath(Filename)));

        Workbook Keep(Workbook b) { books.Add(b); return b; }
    }

    public class Workbook
    {
        readonly Workbooks owner;
        internal readonly XLWorkbook book;
        internal string path;

        internal Workbook(Workbooks owner, XLWorkbook book, string path)
        {
            this.owner = owner; this.book = book; this.path = path;
        }

        public Sheets Sheets => new Sheets(this);

        internal void Save(string file) { book.SaveAs(file); path = file; }

        // Unsaved changes are dropped, as Excel does with alerts off.
        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            owner.books.Remove(this);
            book.Dispose();
        }
    }

    public class Sheets
    {
        readonly Workbook wb;
        internal Sheets(Workbook wb) { this.wb = wb; }

        // 1-based, returned as object like the COM collection.
        public object this[object Index] => new Worksheet(wb, wb.book.Worksheet(Convert.ToInt32(Index)));
    }

    public class Worksheet
    {
        readonly Workbook wb;
        readonly IXLWorksheet ws;
        internal Worksheet(Workbook wb, IXLWorksheet ws) { this.wb = wb; this.ws = ws; }

        public void Select(object Replace = null) => ws.SetTabActive();

        public Range Cells => new Range(ws, 1, 1, XLHelper.MaxRowNumber, XLHelper.MaxColumnNumber);

        // Range[cell1, cell2] is the indexer of the returned Range.
        public Range Range => Cells;

        public Range UsedRange
        {
            get
            {
                var r = ws.RangeUsed();
                return r == null ? new Range(ws, 1, 1, 1, 1) : new Range(ws,
                    r.RangeAddress.FirstAddress.RowNumber, r.RangeAddress.FirstAddress.ColumnNumber,
                    r.RangeAddress.LastAddress.RowNumber, r.RangeAddress.LastAddress.ColumnNumber);
            }
        }

        // The optional arguments (FileFormat … Local) are ignored; an existing file is replaced.
        public void SaveAs(string Filename, params object[] options) => wb.Save(Path.GetFullPath(Filename));
    }

    public class Range
    {
        readonly IXLWorksheet ws;
        readonly int r1, c1, r2, c2;

        internal Range(IXLWorksheet ws, int r1, int c1, int r2, int c2)
        {
            this.ws = ws; this.r1 = r1; this.c1 = c1; this.r2 = r2; this.c2 = c2;
        }

        public Range Cells => this;

        // Cells[r, c] counts from the range's top-left cell, 1-based.
        public Range this[int RowIndex, int ColumnIndex]
        {
            get { int r = r1 + RowIndex - 1, c = c1 + ColumnIndex - 1; return new Range(ws, r, c, r, c); }
        }

        public Range this[Range Cell1, Range Cell2] => new Range(ws, Math.Min(Cell1.r1, Cell2.r1),
            Math.Min(Cell1.c1, Cell2.c1), Math.Max(Cell1.r2, Cell2.r2), Math.Max(Cell1.c2, Cell2.c2));

        public int Row => r1;

        // Like Ctrl+Down: from a filled cell with a filled one below, to the last filled cell before
        // a blank; otherwise to the next filled cell below, or the sheet's last row.
        public Range End(XlDirection Direction)
        {
            var filled = new HashSet<int>(ws.Column(c1).CellsUsed(c => Filled(c.Value)).Select(c => c.Address.RowNumber));
            int r = r1;
            if (filled.Contains(r) && filled.Contains(r + 1))
                while (filled.Contains(r + 1)) r++;
            else
                r = filled.Where(x => x > r).DefaultIfEmpty(XLHelper.MaxRowNumber).Min();
            return new Range(ws, r, c1, r, c1);
        }

        static bool Filled(object v) => !(v is string s) || s.Length > 0;

        // Top-left cell: numbers as double, text as string, empty as null.
        // Setting a 2-D array (any lower bounds) writes it from the top-left cell; anything else fills the range.
        public object Value
        {
            get { var v = ws.Cell(r1, c1).Value; return Filled(v) ? v : null; }
            set
            {
                var a = value as Array;
                int rows = a == null ? r2 - r1 + 1 : Math.Min(a.GetLength(0), r2 - r1 + 1);
                int cols = a == null ? c2 - c1 + 1 : Math.Min(a.GetLength(1), c2 - c1 + 1);
                for (int i = 0; i < rows; i++)
                    for (int j = 0; j < cols; j++)
                        ws.Cell(r1 + i, c1 + j).Value = a == null ? value : a.GetValue(a.GetLowerBound(0) + i, a.GetLowerBound(1) + j);
            }
        }

        public object Value2 { get => Value; set => Value = value; }
    }
}
