// Stand-in for Microsoft Word, which Form1 drives through Microsoft.Office.Interop.Word. Word is a
// host program that does not run here and no interop package is served, so this file holds only the
// types and members that Form1 calls. It keeps the document as Form1 builds it: paragraphs, tables
// and page breaks, in order. SaveAs writes the document's text as UTF-8: each paragraph a line, each
// table row a line with its cells' text separated by tabs, each page break a form-feed line.
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Office.Interop.Word
{
    public enum WdParagraphAlignment { wdAlignParagraphLeft = 0, wdAlignParagraphCenter = 1, wdAlignParagraphRight = 2 }
    public enum WdCellVerticalAlignment { wdCellAlignVerticalTop = 0, wdCellAlignVerticalCenter = 1 }
    public enum WdUnderline { wdUnderlineNone = 0, wdUnderlineThick = 6 }
    public enum WdUnits { wdStory = 6 }
    public enum WdBreakType { wdPageBreak = 7 }

    public class ApplicationClass : _Application
    {
    }

    public class _Application
    {
        public _Application()
        {
            Documents = new Documents();
            Selection = new Selection(Documents);
        }

        public Documents Documents { get; private set; }
        public Selection Selection { get; private set; }
        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument) { }
    }

    public class Documents
    {
        internal _Document Active;

        public _Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
        {
            Active = new _Document();
            return Active;
        }
    }

    public class Selection
    {
        private readonly Documents documents;

        internal Selection(Documents documents)
        {
            this.documents = documents;
            ParagraphFormat = new ParagraphFormat();
        }

        public ParagraphFormat ParagraphFormat { get; private set; }
        public Range Range { get; private set; }

        /// <summary>
        /// Moves the selection to the end of the active document, that is into its last paragraph.
        /// </summary>
        public void EndKey(ref object Unit, ref object Extend)
        {
            Range = documents.Active.Paragraphs.Last.Range;
        }
    }

    public class _Document
    {
        // The document body in order: Paragraph, Table or WdBreakType items. It always ends with a
        // paragraph, because tables and breaks go in before a paragraph.
        private readonly List<object> body = new List<object>();

        public _Document()
        {
            Paragraphs = new Paragraphs(body);
            Tables = new Tables();
            // A new document holds one empty paragraph.
            body.Add(new Paragraph(body));
        }

        public Paragraphs Paragraphs { get; private set; }
        public Tables Tables { get; private set; }

        public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password, ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts, ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding, ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks)
        {
            List<string> lines = new List<string>();
            foreach (object item in body)
            {
                if (item is Paragraph) lines.Add(((Paragraph)item).Range.Text);
                else if (item is Table) lines.AddRange(((Table)item).Lines());
                else lines.Add("\f");
            }
            File.WriteAllLines(FileName.ToString(), lines);
        }

        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument) { }
    }

    public class Paragraphs
    {
        private readonly List<object> body;

        internal Paragraphs(List<object> body)
        {
            this.body = body;
        }

        public Paragraph Last { get { return (Paragraph)body[body.Count - 1]; } }

        /// <summary>
        /// Appends an empty paragraph at the end of the document.
        /// </summary>
        public Paragraph Add(ref object Range)
        {
            Paragraph paragraph = new Paragraph(body);
            body.Add(paragraph);
            return paragraph;
        }
    }

    public class Paragraph
    {
        internal Paragraph(List<object> body)
        {
            Range = new Range(body, this);
        }

        public Range Range { get; private set; }
    }

    /// <summary>
    /// The range of a paragraph, which belongs to the document body, or of a table or a cell.
    /// </summary>
    public class Range
    {
        private readonly List<object> body;
        private readonly Paragraph paragraph;
        private string text = "";

        internal Range(List<object> body, Paragraph paragraph)
        {
            this.body = body;
            this.paragraph = paragraph;
            Font = new Font();
            ParagraphFormat = new ParagraphFormat();
            Cells = new Cells();
        }

        public Font Font { get; private set; }
        public ParagraphFormat ParagraphFormat { get; private set; }
        public Cells Cells { get; private set; }

        /// <summary>
        /// In a paragraph, each "\r" ends the paragraph and starts a new one after it. A cell keeps
        /// its text, paragraph marks and all.
        /// </summary>
        public string Text
        {
            get { return text; }
            set
            {
                if (paragraph == null)
                {
                    text = value;
                    return;
                }
                string[] parts = value.Split('\r');
                text = parts[0];
                int at = body.IndexOf(paragraph);
                for (int i = 1; i < parts.Length; i++)
                {
                    Paragraph next = new Paragraph(body);
                    next.Range.text = parts[i];
                    body.Insert(at + i, next);
                }
            }
        }

        /// <summary>
        /// The page break goes in just before this range's paragraph, so its text follows the break.
        /// </summary>
        public void InsertBreak(ref object Type)
        {
            InsertBefore(Type);
        }

        internal void InsertBefore(object item)
        {
            body.Insert(body.IndexOf(paragraph), item);
        }
    }

    public class Tables
    {
        /// <summary>
        /// The table goes in where the range is, before its paragraph. At the selection after
        /// EndKey(wdStory) that is the last paragraph, so text set on Paragraphs.Last lands below
        /// the table.
        /// </summary>
        public Table Add(Range Range, int NumRows, int NumColumns, ref object DefaultTableBehavior, ref object AutoFitBehavior)
        {
            Table table = new Table(NumRows, NumColumns);
            Range.InsertBefore(table);
            return table;
        }
    }

    public class Table
    {
        private readonly Cell[,] cells;

        internal Table(int rows, int columns)
        {
            cells = new Cell[rows, columns];
            for (int r = 0; r < rows; r++)
                for (int c = 0; c < columns; c++)
                    cells[r, c] = new Cell();
            Borders = new Borders();
            Range = new Range(null, null);
        }

        public Borders Borders { get; private set; }
        public Range Range { get; private set; }

        /// <summary>
        /// Rows and columns count from 1, as in Word.
        /// </summary>
        public Cell Cell(int Row, int Column)
        {
            return cells[Row - 1, Column - 1];
        }

        /// <summary>
        /// One line per row, cells separated by tabs; a cell's paragraphs are kept on the row's line,
        /// separated by spaces.
        /// </summary>
        internal IEnumerable<string> Lines()
        {
            for (int r = 0; r < cells.GetLength(0); r++)
            {
                string[] texts = new string[cells.GetLength(1)];
                for (int c = 0; c < texts.Length; c++)
                    texts[c] = cells[r, c].Range.Text.Replace('\r', ' ');
                yield return string.Join("\t", texts);
            }
        }
    }

    public class Cell
    {
        internal Cell()
        {
            Range = new Range(null, null);
        }

        public Range Range { get; private set; }
    }

    public class Font
    {
        public int Bold { get; set; }
        public float Size { get; set; }
        public WdUnderline Underline { get; set; }
    }

    public class ParagraphFormat
    {
        public WdParagraphAlignment Alignment { get; set; }
        public float FirstLineIndent { get; set; }
    }

    public class Cells
    {
        public WdCellVerticalAlignment VerticalAlignment { get; set; }
    }

    public class Borders
    {
        public int Enable { get; set; }
    }
}
