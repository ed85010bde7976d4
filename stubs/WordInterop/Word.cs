// Stand-in for the Microsoft Word interop assembly (Microsoft.Office.Interop.Word): plain replacement so the
// program's code runs without Word. Holds the document in memory (paragraphs, tables, pictures) and SaveAs
// writes it as plain text. Only the members the program calls.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
    public enum WdParagraphAlignment { wdAlignParagraphLeft = 0, wdAlignParagraphCenter = 1, wdAlignParagraphRight = 2, wdAlignParagraphJustify = 3 }
    public enum WdColor { wdColorAutomatic = -16777216, wdColorBlack = 0, wdColorRed = 255 }
    public enum WdColorIndex { wdAuto = 0, wdBlack = 1, wdGray25 = 16 }
    public enum WdOutlineLevel { wdOutlineLevel1 = 1, wdOutlineLevelBodyText = 10 }

    public class Application
    {
        public Application() { Documents = new Documents(this); Selection = new Selection(); }
        public Documents Documents { get; }
        public Selection Selection { get; }
        public bool Visible { get; set; }
    }

    public class Documents
    {
        private readonly Application app;
        private readonly List<Document> docs = new List<Document>();
        internal Documents(Application app) { this.app = app; }
        public int Count => docs.Count;

        // The file is not read: the document opens with one empty paragraph, as a new Word document has.
        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible, ref object OpenAndRepair,
            ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
        {
            Document d = new Document(FileName as string);
            docs.Add(d);
            app.Selection.Place(d.Paragraphs[1]);
            return d;
        }
    }

    public class Document
    {
        internal Document(string name) { FullName = name; Paragraphs = new Paragraphs(this); Paragraphs.Add(); }
        public string FullName { get; private set; }
        public Paragraphs Paragraphs { get; }

        /// <summary>
        /// FileFormat and the other options are ignored: the paragraphs, the table rows
        /// (tab-separated) and the picture file names are always written as UTF-8 plain text, where
        /// Word saves in the requested format.
        /// </summary>
        public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding,
            ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 1; i <= Paragraphs.Count; i++)
            {
                Paragraph p = Paragraphs[i];
                foreach (InlineShape s in p.Range.Shapes) sb.AppendLine("[Picture: " + s.FileName + "]");
                if (p.Range.Table == null) { sb.AppendLine(p.Range.Text); continue; }
                Table t = p.Range.Table;
                if (t.Cell(1, 1).Range != p.Range) continue; // the table is written once, at its first cell
                for (int r = 1; r <= t.RowCount; r++)
                {
                    string[] row = new string[t.ColumnCount];
                    for (int c = 1; c <= t.ColumnCount; c++) row[c - 1] = t.Cell(r, c).Range.Text;
                    sb.AppendLine(string.Join("\t", row));
                }
            }
            FullName = (string)FileName;
            File.WriteAllText(FullName, sb.ToString(), System.Text.Encoding.UTF8);
        }
    }

    public class Paragraphs
    {
        private readonly Document doc;
        internal readonly List<Paragraph> items = new List<Paragraph>();
        internal Paragraphs(Document doc) { this.doc = doc; }

        public int Count => items.Count;
        // Word counts from 1.
        public Paragraph this[int Index] => items[Index - 1];

        public WdOutlineLevel OutlineLevel
        {
            get { return items.Count > 0 ? items[0].OutlineLevel : WdOutlineLevel.wdOutlineLevelBodyText; }
            set { foreach (Paragraph p in items) p.OutlineLevel = value; }
        }

        // A new empty paragraph at the end of the document.
        public Paragraph Add(ref object Range) => Add();

        internal Paragraph Add()
        {
            Paragraph p = new Paragraph(doc);
            items.Add(p);
            return p;
        }
    }

    public class Paragraph
    {
        internal Paragraph(Document doc) { Range = new Range(doc, this); }
        public Range Range { get; }
        public WdParagraphAlignment Alignment { get; set; }
        public WdOutlineLevel OutlineLevel { get; set; } = WdOutlineLevel.wdOutlineLevelBodyText;
    }

    public class Range
    {
        internal readonly Document doc;
        internal readonly Paragraph paragraph;
        internal Table Table;
        internal readonly List<InlineShape> Shapes = new List<InlineShape>();
        internal Range(Document doc, Paragraph paragraph) { this.doc = doc; this.paragraph = paragraph; Tables = new Tables(this); }

        /// <summary>
        /// Starts empty and holds only what is set; in Word a paragraph's range text ends with the
        /// paragraph mark.
        /// </summary>
        public string Text { get; set; } = "";
        public Font Font { get; } = new Font();
        public Tables Tables { get; }
    }

    public class Font
    {
        public int Bold { get; set; }
        public float Size { get; set; } = 12;
        public WdColor Color { get; set; } = WdColor.wdColorAutomatic;
        public WdColorIndex ColorIndex { get; set; } = WdColorIndex.wdAuto;
    }

    public class Tables
    {
        private readonly Range owner;
        internal Tables(Range owner) { this.owner = owner; }
        public int Count => owner.Table == null ? 0 : 1;
        // The table that holds the range.
        public Table this[int Index] => Index == 1 && owner.Table != null ? owner.Table : throw new System.ArgumentOutOfRangeException(nameof(Index));

        // The range's paragraph becomes the first cell; each further cell is a paragraph after it, and a table at the
        // end of the document is followed by an empty paragraph.
        public Table Add(Range Range, int NumRows, int NumColumns, ref object DefaultTableBehavior, ref object AutoFitBehavior)
        {
            List<Paragraph> ps = Range.doc.Paragraphs.items;
            int at = ps.IndexOf(Range.paragraph);
            Cell[,] cells = new Cell[NumRows, NumColumns];
            Table t = new Table(cells);
            for (int r = 0; r < NumRows; r++)
                for (int c = 0; c < NumColumns; c++)
                {
                    Paragraph p = r == 0 && c == 0 ? Range.paragraph : new Paragraph(Range.doc);
                    if (p != Range.paragraph) ps.Insert(++at, p);
                    p.Range.Table = t;
                    cells[r, c] = new Cell(p.Range);
                }
            if (at == ps.Count - 1) ps.Add(new Paragraph(Range.doc));
            return t;
        }
    }

    public class Table
    {
        private readonly Cell[,] cells;
        internal Table(Cell[,] cells) { this.cells = cells; }
        internal int RowCount => cells.GetLength(0);
        internal int ColumnCount => cells.GetLength(1);
        public Borders Borders { get; } = new Borders();
        public Cell Cell(int Row, int Column) => cells[Row - 1, Column - 1];
    }

    public class Cell
    {
        internal Cell(Range range) { Range = range; }
        public Range Range { get; }
    }

    public class Borders
    {
        public int Enable { get; set; }
        public WdColor OutsideColor { get; set; } = WdColor.wdColorAutomatic;
    }

    // The insertion point: the start of the document when it opens.
    public class Selection
    {
        internal Paragraph paragraph;
        internal void Place(Paragraph p) { paragraph = p; }
        public InlineShapes InlineShapes => new InlineShapes(this);
        public void Select() { }
    }

    public class InlineShapes
    {
        private readonly Selection sel;
        internal InlineShapes(Selection sel) { this.sel = sel; }

        /// <summary>
        /// The Range, LinkToFile and SaveWithDocument arguments are ignored, and the picture always
        /// goes to the paragraph the selection was placed on at Open; Word inserts it at the given
        /// range.
        /// </summary>
        public InlineShape AddPicture(string FileName, ref object LinkToFile, ref object SaveWithDocument, ref object Range)
        {
            if (!File.Exists(FileName)) throw new FileNotFoundException("The picture file was not found.", FileName);
            InlineShape s = new InlineShape(FileName);
            sel.paragraph.Range.Shapes.Add(s);
            return s;
        }
    }

    public class InlineShape
    {
        internal InlineShape(string fileName) { FileName = fileName; }
        internal string FileName { get; }
    }
}
