/*
 * Generates audit confirmation letters as Word documents from a Jet database, one letter per
 * distinct confirmation row. There are two layouts, enterprise and bank, and each can be built
 * through Word automation or through the NPOI library. Form1_Load reads the output folder and
 * file-name prefix from HZ2021.ini, picks a generator from the first command-line argument via
 * MakeLetters, then opens the folder in Explorer and exits; button2_Click runs the bank NPOI
 * generator directly. Each generator opens the shared Cnn with DB_Open, queries through
 * dataRecord, writes per-letter progress to the INI, saves and opens the document, and closes Cnn
 * with DB_Close.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using NPOI.XWPF.UserModel;
using System.Data.OleDb;
using Microsoft.Office.Interop.Word;
using NPOI.OpenXmlFormats.Wordprocessing;
namespace MakeConfirmation
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Win32 INI writer. It creates the file, section or key when needed and replaces the value
        /// of an existing key, so repeated writes to one key keep only the last value. CharSet.Ansi
        /// marshals every string through the system ANSI code page, so the section names, values
        /// and file path must be representable in that code page.
        /// </summary>
        [DllImport("kernel32", CharSet = CharSet.Ansi)]
        private static extern long WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFileName);

        /// <summary>
        /// Win32 INI reader. It copies at most nSize - 1 characters of the value into
        /// lpReturnedString plus a terminator, and falls back to lpDefault when the section or key
        /// is absent. Every caller here passes an empty default and ignores the returned character
        /// count, reading the result from the StringBuilder instead.
        /// </summary>
        [DllImport("kernel32", CharSet = CharSet.Ansi)]
        private static extern int GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, int nSize, string lpFileName);

        /// <summary>
        /// Holds the command-line arguments. Only arguments[0] is read, by MakeLetters.
        /// </summary>
        private List<string> arguments = new List<string>();
        /// <summary>
        /// Connection shared by all queries. DB_Open replaces it with a freshly opened connection
        /// and DB_Close closes it, while dataRecord only reads it, so every dataRecord call must
        /// fall between a DB_Open and the matching DB_Close.
        /// </summary>
        private OleDbConnection Cnn = null;
        /// <summary>
        /// Full path of HZ2021.ini next to the executable. The same file supplies the [File] Path
        /// and NameStart settings and receives the [process] keys Start, pro, HZOK, End and
        /// ErrorInf written during and after generation.
        /// </summary>
        string path = Application.StartupPath + "\\HZ2021.ini";

        /// <summary>
        /// Copies the command-line arguments in their original order; MakeLetters later reads only
        /// the first. InitializeComponent runs first, which creates the controls and attaches
        /// Form1_Load, where the actual generation starts.
        /// </summary>
        public Form1(string[] args)
        {
            InitializeComponent();            
            foreach (string a in args)
            {
                arguments.Add(a);
            }
        }
        #region 企业询证函（MicroSoft.Office.Interop.Word方式）
        /// <summary>
        /// Builds one Word document holding one 企业询证函 per distinct header row, by driving a Word
        /// instance through COM. All letters share the document and are separated by page breaks;
        /// the file is saved once after the last letter and then opened. When the header query
        /// returns no rows, Word is never started, no folder or file is created, and only DB_Close
        /// runs.
        /// </summary>
        private void MakeEnterpriseWord(string savepath, string sn)
        {
            string sSql = "";
            DB_Open();
            // DISTINCT gives one row per unique combination of these eleven columns, and each row
            // becomes one letter. Two source rows with the same 函证号 that differ in any of these
            // columns yield two letters with the same number. Index map used below: 0 函证号, 1
            // 往来单位名称, 2 事务所名, 3 事务所地址, 4 事务所收件人, 5 事务所邮编, 6 事务所电话, 7 事务所传真, 8 事务所EMAIL, 9 被审单位, 10
            // 发函日期.
            sSql = "SELECT distinct [函证号],[往来单位名称],[事务所名],[事务所地址],[事务所收件人],[事务所邮编],[事务所电话],[事务所传真],[事务所EMAIL],[被审单位],[发函日期] FROM [往来函证]";
            DataTable dt = dataRecord(sSql);
            if (dt.Rows.Count > 0)
            {
                // The folder is created only once there is at least one letter to save.
                if (!Directory.Exists(savepath)) Directory.CreateDirectory(savepath);
                // The parts are joined with no separator, so savepath needs a trailing backslash
                // for the file to land inside that folder: savepath out\ with sn ABC gives
                // out\ABC询证函 plus ten stamp digits and .doc, whereas out without the backslash
                // gives outABC询证函… beside it. The stamp has minute precision, so two runs in the
                // same minute produce the same name. It is typed object because SaveAs takes its
                // file name by ref object.
                object filename = savepath + sn + "询证函" + DateTime.Now.ToString("yyMMddHHmm") + ".doc";
                // Missing.Value is passed for every optional COM parameter below, so Word applies
                // its own default for each of them; the one variable serves all the ref arguments.
                object Nothing = System.Reflection.Missing.Value;
                //首先创建Application对象
                Microsoft.Office.Interop.Word._Application wordApp = new Microsoft.Office.Interop.Word.ApplicationClass();
                // An exception from any letter is not caught here: after the finally quits Word it
                // propagates, so the SaveAs, Process.Start and DB_Close calls that follow are
                // skipped and the caller's catch records the message.
                try
                {
                // A new blank document; its single empty paragraph is the first Paragraphs.Last
                // that the loop writes into.
                Microsoft.Office.Interop.Word._Document wordDoc = wordApp.Documents.Add(ref Nothing, ref Nothing, ref Nothing, ref Nothing);
                // One pass per header row j. Each block of lines writes text and formatting into
                // the document's current last paragraph, then Paragraphs.Add appends an empty
                // paragraph that becomes the target of the next block, so the order of the blocks
                // is the order on the page.
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    // Title block: centred, bold, 16 points. Every block below sets alignment,
                    // bold and size again, so none depends on the formatting left by the paragraph
                    // before it.
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 1;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 16;
                    // Setting Range.Text on the last paragraph replaces its text; that paragraph
                    // is the empty one at the end of the document, either the initial one or the
                    // one left after the previous letter's page break.
                    wordDoc.Paragraphs.Last.Range.Text = "企业询证函";
                    wordDoc.Paragraphs.Add(ref Nothing);
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphRight;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 0;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 11;
                    // Confirmation number from column 0, right aligned under the title.
                    wordDoc.Paragraphs.Last.Range.Text = "发函号：" + dt.Rows[j][0];
                    wordDoc.Paragraphs.Add(ref Nothing);
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphLeft;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 0;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 11;
                    // Salutation to the counterparty named in column 1, followed by a full-width
                    // colon.
                    wordDoc.Paragraphs.Last.Range.Text = dt.Rows[j][1] + "：";
                    wordDoc.Paragraphs.Add(ref Nothing);
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphLeft;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 0;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 11;
                    // A first-line indent of 22 points is twice the 11-point font size, i.e. two
                    // characters of indent for each body paragraph.
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.FirstLineIndent = 22F;
                    // Column 2 (事务所名) appears twice in this sentence: once as the firm carrying
                    // out the audit and once as the place the reply is sent to.
                    wordDoc.Paragraphs.Last.Range.Text = "本公司聘请的" + dt.Rows[j][2] + "正在对本公司会计报表进行审计。按照中国注册会计师审计准则的要求，应当询证本公司与贵单位的往来账项。下表所列数据出自本公司账簿记录，如与贵单位记录相符，请在本函下端“数据证明无误”处签章证明，如有不符，请在“数据不符”的下端列明不符金额。贵单位在填好本函后请直接回寄至" + dt.Rows[j][2] + "。";
                    wordDoc.Paragraphs.Add(ref Nothing);
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphLeft;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 0;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 11;
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.FirstLineIndent = 22F;
                    wordDoc.Paragraphs.Last.Range.Text = "回函地址：";
                    wordDoc.Paragraphs.Add(ref Nothing);
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphLeft;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 0;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 11;
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.FirstLineIndent = 22F;
                    // Column 3 is converted by string concatenation and column 4 by ToString; both
                    // turn a DBNull value into an empty string, so a blank address or recipient
                    // prints as an empty field rather than failing.
                    wordDoc.Paragraphs.Last.Range.Text = "地址：" + dt.Rows[j][3] + "      收件人：" + dt.Rows[j][4].ToString();
                    wordDoc.Paragraphs.Add(ref Nothing);
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphLeft;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 0;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 11;
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.FirstLineIndent = 22F;
                    // The trailing \r inside Text ends this paragraph and leaves an empty one
                    // after it, giving a blank line before item 1.
                    wordDoc.Paragraphs.Last.Range.Text = "邮编：" + dt.Rows[j][5].ToString() + "      联系电话：" + dt.Rows[j][6].ToString() + "      传真：" + dt.Rows[j][7].ToString() + "\r";
                    wordDoc.Paragraphs.Add(ref Nothing);
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphLeft;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 0;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 11;
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.FirstLineIndent = 22F;
                    wordDoc.Paragraphs.Last.Range.Text = "1. 本公司与贵公司的往来账项列示如下：";
                    wordDoc.Paragraphs.Add(ref Nothing);
                    // wdStory makes Selection.EndKey move to the end of the whole document, which
                    // is where each table of this letter is inserted.
                    object unit;
                    unit = Microsoft.Office.Interop.Word.WdUnits.wdStory;
                    Microsoft.Office.Interop.Word.Table newTable;
                    newTable = null;
                    // Detail rows for this letter: every row of 往来函证 with the same 函证号, without
                    // DISTINCT, in whatever order Jet returns them. The four selected columns
                    // match the four table columns one to one.
                    sSql = "SELECT [日期],[贵公司欠],[欠贵公司],[备注] FROM [往来函证] WHERE [函证号]=?";
                    // dataRecord binds the value of dt.Rows[j][0] to the single ? placeholder, so
                    // the number keeps the type it was read with.
                    DataTable dtTable = dataRecord(sSql, dt.Rows[j][0]);
                    // The selection is moved to the document end before the insertion; the table
                    // is created at that point, in the empty paragraph added just before.
                    wordApp.Selection.EndKey(ref unit, ref Nothing);
                    wordApp.Selection.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                    // One header row plus one row per detail record, with at least one body row: 3
                    // records give a 4-row, 4-column table, and no records give a 2-row table
                    // whose second row stays empty.
                    newTable = wordDoc.Tables.Add(wordApp.Selection.Range, dtTable.Rows.Count == 0 ? 2 : dtTable.Rows.Count + 1, 4, ref Nothing, ref Nothing);
                    // Borders.Enable = 1 switches on the borders of the whole table.
                    newTable.Borders.Enable = 1;
                    // Every cell's text is centred horizontally here and vertically on the next
                    // line.
                    newTable.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                    newTable.Range.Cells.VerticalAlignment = WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                    // Word table cells are addressed 1-based; row 1 holds the four headers in
                    // 10-point regular text.
                    newTable.Cell(1, 1).Range.Font.Bold = 0;
                    newTable.Cell(1, 1).Range.Font.Size = 10;
                    newTable.Cell(1, 1).Range.Text = "截止日期";
                    newTable.Cell(1, 2).Range.Font.Bold = 0;
                    newTable.Cell(1, 2).Range.Font.Size = 10;
                    newTable.Cell(1, 2).Range.Text = "贵公司欠";
                    newTable.Cell(1, 3).Range.Font.Bold = 0;
                    newTable.Cell(1, 3).Range.Font.Size = 10;
                    newTable.Cell(1, 3).Range.Text = "欠贵公司";
                    newTable.Cell(1, 4).Range.Font.Bold = 0;
                    newTable.Cell(1, 4).Range.Font.Size = 10;
                    newTable.Cell(1, 4).Range.Text = "备注";
                    // Record Row, column Col goes to Cell(Row + 2, Col + 1): one step for the
                    // 1-based index and one more to skip the header row, so record 0 column 0
                    // lands in Cell(2, 1) and record 2 column 3 in Cell(4, 4).
                    for (int Row = 0; Row < dtTable.Rows.Count; Row++)
                    {
                        for (int Col = 0; Col < dtTable.Columns.Count; Col++)
                        {
                            newTable.Cell(Row + 2, Col + 1).Range.Font.Bold = 0;
                            newTable.Cell(Row + 2, Col + 1).Range.Font.Size = 10;
                            // ToString turns a DBNull value into an empty cell; numbers and dates
                            // print in their default text form.
                            newTable.Cell(Row + 2, Col + 1).Range.Text = dtTable.Rows[Row][Col].ToString();
                        }
                    }
                    // After a table is inserted, the document's last paragraph is the one
                    // following the table, so this 2. heading appears below it.
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphLeft;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 0;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 11;
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.FirstLineIndent = 22F;
                    wordDoc.Paragraphs.Last.Range.Text = "2. 其他事项";
                    wordDoc.Paragraphs.Add(ref Nothing);
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphLeft;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 0;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 11;
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.FirstLineIndent = 22F;
                    // The two \r characters add two empty paragraphs as space before the sender
                    // lines.
                    wordDoc.Paragraphs.Last.Range.Text = "本函仅为复核账目之用，并非催款结算。若款项在上表截止日期前后已经付清，仍请及时函复为盼，并注明付款的情况，以便查对。\r\r";
                    wordDoc.Paragraphs.Add(ref Nothing);
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphRight;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 0;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 11;
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.FirstLineIndent = 22F;
                    // Sender from column 9 (被审单位) here and date from column 10 on the next line;
                    // column 8 is selected but not printed in this letter.
                    wordDoc.Paragraphs.Last.Range.Text = "发函单位：" + dt.Rows[j][9];
                    wordDoc.Paragraphs.Add(ref Nothing);
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphRight;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 0;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 11;
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.FirstLineIndent = 22F;
                    wordDoc.Paragraphs.Last.Range.Text = "日期：" + dt.Rows[j][10];
                    wordDoc.Paragraphs.Add(ref Nothing);
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphLeft;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 0;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 11;
                    // Indent reset to 0 so the 结论 label starts at the margin; its trailing \r
                    // leaves an empty paragraph above the signature table.
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.FirstLineIndent = 0F;
                    wordDoc.Paragraphs.Last.Range.Text = "结论：\r";
                    wordDoc.Paragraphs.Add(ref Nothing);
                    // The selection is moved to the end again so the signature table goes after
                    // everything written so far.
                    wordApp.Selection.EndKey(ref unit, ref Nothing);
                    wordApp.Selection.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                    // A single-row, two-column table: the left cell for confirming the figures,
                    // the right for listing differences.
                    newTable = wordDoc.Tables.Add(wordApp.Selection.Range, 1, 2, ref Nothing, ref Nothing);
                    newTable.Borders.Enable = 1;
                    newTable.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    newTable.Range.Cells.VerticalAlignment = WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                    newTable.Cell(1, 1).Range.Font.Bold = 0;
                    newTable.Cell(1, 1).Range.Font.Size = 10;
                    // Eight \r characters create the blank lines for the counterparty's stamp; the
                    // leading spaces on the last three lines push the seal, date and handler
                    // labels to the right.
                    newTable.Cell(1, 1).Range.Text = "1.数据证明无误。\r\r\r\r\r\r\r\r                      （公司盖章）                     \r                         日期：\r                        经办人：              ";
                    newTable.Cell(1, 2).Range.Font.Bold = 0;
                    newTable.Cell(1, 2).Range.Font.Size = 10;
                    newTable.Cell(1, 2).Range.Text = "2．数据不符，请列明不符金额及说明：\r\r\r\r\r\r\r\r                      （公司盖章）                     \r                         日期：\r                        经办人：              ";
                    // A page break follows every letter except the last, so each letter starts on
                    // a new page and no break is added after the final one.
                    if (j != dt.Rows.Count - 1)
                    {
                        // InsertBreak replaces the range it is given; that range is the empty
                        // paragraph just appended, so no written text is overwritten.
                        Microsoft.Office.Interop.Word.Range wrdRng = wordDoc.Paragraphs.Last.Range;
                        object oPageBreak = Microsoft.Office.Interop.Word.WdBreakType.wdPageBreak;
                        wrdRng.InsertBreak(ref oPageBreak);
                    }
                    // Progress: [process] pro becomes done/total after each letter, for example
                    // 1/3, 2/3 and then 3/3 for three letters, each write replacing the previous
                    // value.
                    WritePrivateProfileString("process", "pro", (j + 1) + "/" + dt.Rows.Count, path);
                    // Pauses 100 milliseconds per letter, so 50 letters add five seconds to the
                    // run.
                    Thread.Sleep(100);
                }
                // Save, then close the document, then quit Word. Save and close happen only after
                // the last letter; Quit runs in finally, so Word also quits when a letter fails.
                wordDoc.SaveAs(ref filename, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing);
                wordDoc.Close(ref Nothing, ref Nothing, ref Nothing);
                }
                finally
                {
                    wordApp.Quit(ref Nothing, ref Nothing, ref Nothing);
                }
                // Reached only when the save succeeded; the saved file's path is handed to
                // Process.Start so it opens once Word has quit.
                System.Diagnostics.Process.Start(filename.ToString());
            }
            // Runs when the header query returned no rows as well as after a successful save.
            DB_Close();
        }
        #endregion
        #region 企业询证函（NPOI方式）
        /// <summary>
        /// Builds a detached paragraph for one table cell: a new CT_P wrapped in an XWPFParagraph
        /// owned by the table's body, holding one run of str in 10-point 宋体, raised by 13
        /// half-points and vertically centred. iAlign 0 centres, 1 left-aligns and 2 right-aligns;
        /// any other value leaves the alignment unset. The result joins the document only when the
        /// caller passes it to a cell's SetParagraph.
        /// </summary>
        private XWPFParagraph SetCellText(XWPFDocument doc, XWPFTable t1, string str, bool IsBold = false, int iAlign = 0)
        {
            CT_P row0P = new CT_P();
            XWPFParagraph row0Paragraph = new XWPFParagraph(row0P, t1.Body);
            if (iAlign == 0) row0Paragraph.Alignment = ParagraphAlignment.CENTER;
            else if (iAlign == 1) row0Paragraph.Alignment = ParagraphAlignment.LEFT;
            else if (iAlign == 2) row0Paragraph.Alignment = ParagraphAlignment.RIGHT;
            row0Paragraph.VerticalAlignment = TextAlignment.CENTER;
            XWPFRun row0Run = row0Paragraph.CreateRun();
            row0Run.SetText(str);
            row0Run.IsBold = IsBold;
            row0Run.FontSize = 10;
            row0Run.FontFamily = "宋体";
            row0Run.SetTextPosition(13);
            return row0Paragraph;
        }
        /// <summary>
        /// One line for SetCellLineText: its text, the alignment code with the same 0/1/2 meaning
        /// as in SetCellText, and whether the run is bold. The constructor takes text, bold and
        /// then alignment, which differs from the field order.
        /// </summary>
        struct LineText
        {
            public string Text;
            public int iAlign;
            public bool IsBold;
            public LineText(string Text, bool IsBold, int iAlign)
            {
                this.Text = Text;
                this.IsBold = IsBold;
                this.iAlign = iAlign;
            }
        }
        /// <summary>
        /// Fills one cell with several lines, one paragraph per sList entry, each in 10-point 宋体
        /// with its own bold and alignment. Entry 0 becomes a detached paragraph returned to the
        /// caller, as in SetCellText; entries 1 onward are appended directly to cell (row, col)
        /// with AddParagraph. sList[0] is read unconditionally, so an empty list throws
        /// ArgumentOutOfRangeException. Entries with empty text give blank lines; a 12-entry list
        /// yields one returned and eleven appended paragraphs.
        /// </summary>
        private XWPFParagraph SetCellLineText(XWPFDocument doc, XWPFTable t1, int row, int col, List<LineText> sList)
        {
            CT_P row0P = new CT_P();
            XWPFParagraph row0Paragraph = new XWPFParagraph(row0P, t1.Body);
            if (sList[0].iAlign == 0) row0Paragraph.Alignment = ParagraphAlignment.CENTER;
            else if (sList[0].iAlign == 1) row0Paragraph.Alignment = ParagraphAlignment.LEFT;
            else if (sList[0].iAlign == 2) row0Paragraph.Alignment = ParagraphAlignment.RIGHT;
            row0Paragraph.VerticalAlignment = TextAlignment.CENTER;
            XWPFRun row0Run = row0Paragraph.CreateRun();
            row0Run.IsBold = sList[0].IsBold;
            row0Run.FontSize = 10;
            row0Run.FontFamily = "宋体";
            row0Run.SetTextPosition(13);
            row0Run.SetText(sList[0].Text);
            if (sList.Count > 1)
            {
                for(int x = 1; x < sList.Count; x++)
                {
                    // row and col must name the same cell that the caller later passes the
                    // returned paragraph to; otherwise the first line and the rest end up in
                    // different cells.
                    XWPFParagraph row0Paragraph1 = t1.GetRow(row).GetCell(col).AddParagraph();
                    if (sList[x].iAlign == 0) row0Paragraph1.Alignment = ParagraphAlignment.CENTER;
                    else if (sList[x].iAlign == 1) row0Paragraph1.Alignment = ParagraphAlignment.LEFT;
                    else if (sList[x].iAlign == 2) row0Paragraph1.Alignment = ParagraphAlignment.RIGHT;
                    row0Paragraph1.VerticalAlignment = TextAlignment.CENTER;
                    XWPFRun row0Run1 = row0Paragraph1.CreateRun();
                    row0Run1.IsBold = sList[x].IsBold;
                    row0Run1.FontSize = 10;
                    row0Run1.FontFamily = "宋体";
                    row0Run1.SetTextPosition(13);
                    row0Run1.SetText(sList[x].Text);
                }
            }
            return row0Paragraph;
        }
        /// <summary>
        /// NPOI version of the enterprise letter: same header and detail queries, same section
        /// order, page-break and progress rules as MakeEnterpriseWord, but built in memory as an
        /// XWPFDocument and written through a FileStream instead of through Word. Formatting uses
        /// NPOI properties, so the indent and table sizes are in the library's own units.
        /// </summary>
        private void MakeEnterpriseNPOI(string savepath, string sn)
        {
            string sSql = "";
            // The whole document lives in memory and reaches disk only at the FileStream write
            // after the loop, so an exception in any letter leaves no file.
            XWPFDocument doc = new XWPFDocument();
            DB_Open();
            sSql = "SELECT distinct [函证号],[往来单位名称],[事务所名],[事务所地址],[事务所收件人],[事务所邮编],[事务所电话],[事务所传真],[事务所EMAIL],[被审单位],[发函日期] FROM [往来函证]";
            DataTable dataTable = dataRecord(sSql);
            // Unlike the Word version, the folder and file name are prepared before the row count
            // is checked, so the folder is created even when the query finds no letters.
            if (!Directory.Exists(savepath)) Directory.CreateDirectory(savepath);
            string filePath = savepath + sn + "询证函" + DateTime.Now.ToString("yyMMddHHmm") + ".doc";
            if (dataTable.Rows.Count > 0)
            {
                if (!Directory.Exists(savepath)) Directory.CreateDirectory(savepath);
                // A file of the same name, possible after an earlier run in the same minute, is
                // removed so the write below starts from an empty file.
                if (File.Exists(filePath)) File.Delete(filePath);
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    // Every CreateParagraph and CreateTable appends at the end of the body, so the
                    // creation order is the order on the page.
                    XWPFParagraph p2 = doc.CreateParagraph();
                    p2.Alignment = ParagraphAlignment.CENTER;
                    XWPFRun r2 = p2.CreateRun();
                    r2.IsBold = true;
                    r2.FontSize = 16;
                    r2.SetText("企业询证函");
                    XWPFParagraph p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.RIGHT;
                    XWPFRun r3 = p3.CreateRun();
                    r3.FontSize = 11;
                    // The number line is labelled 函证号 here, whereas the Word version prints 发函号.
                    r3.SetText("函证号：" + dataTable.Rows[i][0]);
                    p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.LEFT;
                    r3 = p3.CreateRun();
                    r3.FontSize = 11;
                    r3.SetText(dataTable.Rows[i][1] + "：");
                    p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.LEFT;
                    // FirstLineIndent 400 plays the role of the 22-point first-line indent used by
                    // the Word version.
                    p3.FirstLineIndent = 400;
                    r3 = p3.CreateRun();
                    r3.FontSize = 11;
                    r3.SetText("本公司聘请的" + dataTable.Rows[i][2] + "正在对本公司会计报表进行审计。按照中国注册会计师审计准则的要求，应当询证本公司与贵单位的往来账项。下表所列数据出自本公司账簿记录，如与贵单位记录相符，请在本函下端“数据证明无误”处签章证明，如有不符，请在“数据不符”的下端列明不符金额。贵单位在填好本函后请直接回寄至" + dataTable.Rows[i][2] + "。");
                    p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.LEFT;
                    r3 = p3.CreateRun();
                    r3.FontSize = 11;
                    r3.SetText("回函地址：");
                    p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.LEFT;
                    r3 = p3.CreateRun();
                    r3.FontSize = 11;
                    r3.SetText("地址：" + dataTable.Rows[i][3] + "                       收件人：" + dataTable.Rows[i][4]);
                    p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.LEFT;
                    r3 = p3.CreateRun();
                    r3.FontSize = 11;
                    r3.SetText("邮编：" + dataTable.Rows[i][5] + "                       联系电话：" + dataTable.Rows[i][6] + "                  传真：" + dataTable.Rows[i][7]);
                    // The first CreateParagraph adds an empty paragraph as a blank line; p3 then
                    // moves to the second, which carries item 1.
                    p3 = doc.CreateParagraph();
                    p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.LEFT;
                    r3 = p3.CreateRun();
                    r3.FontSize = 11;
                    r3.SetText("1. 本公司与贵公司的往来账项列示如下：");
                    // Same detail query as the Word version, with this letter's 函证号 bound to the ?
                    // placeholder.
                    DataTable dtTable = dataRecord("SELECT [日期],[贵公司欠],[欠贵公司],[备注] FROM [往来函证] WHERE [函证号]=?", dataTable.Rows[i][0]);
                    // Header row plus one row per record, minimum two rows: 3 records give a 4-row
                    // table, none give a 2-row table whose second row keeps its empty cells.
                    XWPFTable t1 = doc.CreateTable(dtTable.Rows.Count > 0 ? dtTable.Rows.Count + 1 : 2, 4);
                    t1.Width = 4900;
                    // Each header cell receives a freshly built paragraph from SetCellText,
                    // centred and not bold.
                    t1.GetRow(0).GetCell(0).SetParagraph(SetCellText(doc, t1, "截止日期", false, 0));
                    t1.GetRow(0).GetCell(1).SetParagraph(SetCellText(doc, t1, "贵公司欠", false, 0));
                    t1.GetRow(0).GetCell(2).SetParagraph(SetCellText(doc, t1, "欠贵公司", false, 0));
                    t1.GetRow(0).GetCell(3).SetParagraph(SetCellText(doc, t1, "备    注", false, 0));
                    t1.Rows[0].Height = 20;
                    // Record row goes to table row row + 1, because NPOI rows are 0-based and row
                    // 0 holds the headers; record 0 column 2 therefore fills GetRow(1).GetCell(2),
                    // while cell indices need no shift.
                    for (int row = 0; row < dtTable.Rows.Count; row++)
                    {
                        t1.Rows[row + 1].Height = 20;
                        for (int col = 0; col < dtTable.Columns.Count; col++)
                        {
                            t1.GetRow(row + 1).GetCell(col).SetParagraph(SetCellText(doc, t1, dtTable.Rows[row][col].ToString(), false, 0));
                        }
                    }
                    p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.LEFT;
                    r3 = p3.CreateRun();
                    r3.FontSize = 11;
                    r3.SetText("2. 其他事项：");
                    p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.LEFT;
                    p3.FirstLineIndent = 400;
                    r3 = p3.CreateRun();
                    r3.FontSize = 11;
                    r3.SetText("本函仅为复核账目之用，并非催款结算。若款项在上表截止日期前后已经付清，仍请及时函复为盼，并注明付款的情况，以便查对。");
                    // Two empty paragraphs as spacing; the third, right aligned, carries the
                    // sender line.
                    p3 = doc.CreateParagraph();
                    p3 = doc.CreateParagraph();
                    p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.RIGHT;
                    r3 = p3.CreateRun();
                    r3.FontSize = 11;
                    // Sender from column 9 (被审单位), and the date from column 10 two lines below.
                    r3.SetText("发函单位：" + dataTable.Rows[i][9]);
                    p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.RIGHT;
                    r3 = p3.CreateRun();
                    r3.FontSize = 11;
                    r3.SetText("日期：" + dataTable.Rows[i][10]);
                    p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.LEFT;
                    r3 = p3.CreateRun();
                    r3.FontSize = 11;
                    r3.SetText("结论：");
                    // An empty paragraph separates the 结论 label from the signature table.
                    p3 = doc.CreateParagraph();
                    // One row, two cells: confirmation on the left, differences on the right.
                    t1 = doc.CreateTable(1, 2);
                    t1.Width = 5000;
                    t1.Rows[0].Height = 260;
                    List<LineText> sList = new List<LineText>();
                    // First line bold and left aligned, then eight empty entries for the stamp
                    // space, then three right-aligned lines for the seal, date and handler labels,
                    // with trailing tabs after each label.
                    sList.Add(new LineText("1.数据证明无误。\t\t\t\t\t\t", true, 1));
                    sList.Add(new LineText("", true, 1));
                    sList.Add(new LineText("", false, 1));
                    sList.Add(new LineText("", false, 1));
                    sList.Add(new LineText("", false, 1));
                    sList.Add(new LineText("", false, 1));
                    sList.Add(new LineText("", false, 1));
                    sList.Add(new LineText("", false, 1));
                    sList.Add(new LineText("", false, 1));
                    sList.Add(new LineText("(公司盖章)\t\t", false, 2));
                    sList.Add(new LineText("日期：\t\t\t", false, 2));
                    sList.Add(new LineText("经办人：\t\t\t", false, 2));
                    // Row 0, column 0 is given both to SetCellLineText and to
                    // GetRow(0).GetCell(0), so all twelve lines land in the same cell.
                    t1.GetRow(0).GetCell(0).SetParagraph(SetCellLineText(doc, t1, 0, 0, sList));
                    sList = new List<LineText>();
                    sList.Add(new LineText("2．数据不符，请列明不符金额及说明：", true, 1));
                    sList.Add(new LineText("", true, 1));
                    sList.Add(new LineText("", false, 1));
                    sList.Add(new LineText("", false, 1));
                    sList.Add(new LineText("", false, 1));
                    sList.Add(new LineText("", false, 1));
                    sList.Add(new LineText("", false, 1));
                    sList.Add(new LineText("", false, 1));
                    sList.Add(new LineText("", false, 1));
                    sList.Add(new LineText("(公司盖章) \t\t", false, 2));
                    sList.Add(new LineText("日期：\t\t\t", false, 2));
                    sList.Add(new LineText("经办人：\t\t\t", false, 2));
                    // Same layout for the right cell, addressed as row 0, column 1 in both places.
                    t1.GetRow(0).GetCell(1).SetParagraph(SetCellLineText(doc, t1, 0, 1, sList));

                    // Page break only between letters; the break sits in a run of its own
                    // paragraph after the signature table.
                    if (i != dataTable.Rows.Count - 1)
                    {
                        p3 = doc.CreateParagraph();
                        p3.CreateRun().AddBreak(BreakType.PAGE);
                    }
                    // Same progress value as MakeEnterpriseWord, for example 2/4 after the second
                    // of four letters, followed by the same 100-millisecond pause.
                    WritePrivateProfileString("process", "pro", (i + 1) + "/" + dataTable.Rows.Count, path);
                    Thread.Sleep(100);
                }
                // Any older file of this name was deleted above, so OpenOrCreate creates a new
                // file here and doc.Write fills it from the start.
                FileStream sw = new FileStream(filePath, FileMode.OpenOrCreate);
                doc.Write(sw);
                sw.Close();
                // The file is opened only after the stream is closed, so the whole document is on
                // disk first.
                Process.Start(filePath);
            }
            DB_Close();
        }
        #endregion
        #region 银行询证函（MicroSoft.Office.Interop.Word方式）
        /// <summary>
        /// Word-automation bank letter. For each distinct 银行函证 header row it writes the request
        /// text, a filled 1．银行存款 table and the other numbered sections, whose tables carry only
        /// headers and empty rows for the bank, then a page-broken 以下由被询证银行填列 part with a two-row
        /// 结论 table. File naming, progress, page breaks between letters and the Word lifetime
        /// follow MakeEnterpriseWord.
        /// </summary>
        private void MakeBankWord(string savepath, string sn)
        {
            string sSql = "";
            DB_Open();
            // Column map for this query: 0 函证号, 1 事务所名, 2 银行名, 3 事务所地址, 4 事务所收件人, 5 事务所邮编, 6
            // 事务所电话, 7 事务所传真, 8 事务所EMAIL, 9 日期, 10 被审单位, 11 发函日期. Column 10 is selected but not
            // printed by this method.
            sSql = "SELECT distinct [函证号],[事务所名],[银行名],[事务所地址],[事务所收件人],[事务所邮编],[事务所电话],[事务所传真],[事务所EMAIL],[日期],[被审单位],[发函日期] FROM [银行函证]";
            DataTable dt = dataRecord(sSql);
            if (dt.Rows.Count > 0)
            {
                if (!Directory.Exists(savepath)) Directory.CreateDirectory(savepath);
                object filename = savepath + sn + "询证函" + DateTime.Now.ToString("yyMMddHHmm") + ".doc";
                object Nothing = System.Reflection.Missing.Value;
                //首先创建Application对象
                Microsoft.Office.Interop.Word._Application wordApp = new Microsoft.Office.Interop.Word.ApplicationClass();
                try
                {
                Microsoft.Office.Interop.Word._Document wordDoc = wordApp.Documents.Add(ref Nothing, ref Nothing, ref Nothing, ref Nothing);
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 1;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 16;
                    wordDoc.Paragraphs.Last.Range.Text = "银行询证函";
                    wordDoc.Paragraphs.Add(ref Nothing);
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphRight;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 0;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 11;
                    wordDoc.Paragraphs.Last.Range.Text = "编号：" + dt.Rows[j][0];
                    wordDoc.Paragraphs.Add(ref Nothing);
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 0;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 11;
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.FirstLineIndent = 0F;
                    // Salutation to the bank named in column 2, with the indent set to 0 so it
                    // starts at the margin.
                    wordDoc.Paragraphs.Last.Range.Text = dt.Rows[j][2] + "：";
                    wordDoc.Paragraphs.Add(ref Nothing);
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 0;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 11;
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.FirstLineIndent = 22F;
                    // The audit year is the first four characters of column 9's text: a value
                    // whose text begins with a four-digit year gives that year. The text form of a
                    // date value depends on the column type and the current culture, and text
                    // shorter than four characters makes Substring throw
                    // ArgumentOutOfRangeException, which ends the run.
                    wordDoc.Paragraphs.Last.Range.Text = "本公司聘请的" + dt.Rows[j][1] + "正在对本公司" + dt.Rows[j][9].ToString().Substring(0, 4) + "年度（或期间）的财务报表进行审计。按照[中国注册会计师审计准则][列明其他相关审计准则名称]的要求，应当询证本公司与贵行的相关信息。下列第1-14项及附表（如适用）信息出自本公司记录：";
                    wordDoc.Paragraphs.Add(ref Nothing);
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 0;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 11;
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.FirstLineIndent = 22F;
                    wordDoc.Paragraphs.Last.Range.Text = "（1）如与贵行记录相符，请在本函“结论”部分[签字和签章]或[签发电子签名] ；";
                    wordDoc.Paragraphs.Add(ref Nothing);
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 0;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 11;
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.FirstLineIndent = 22F;
                    wordDoc.Paragraphs.Last.Range.Text = "（2）如有不符，请在本函“结论”部分列明不符项目及具体内容，并[签字和签章]或[签发电子签名]。";
                    wordDoc.Paragraphs.Add(ref Nothing);
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 0;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 11;
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.FirstLineIndent = 22F;
                    // Column 1 (事务所名) appears twice, as the return recipient and inside the
                    // bracketed alternative.
                    wordDoc.Paragraphs.Last.Range.Text = "本公司谨授权贵行将回函直接回寄至" + dt.Rows[j][1] + "[或直接转交" + dt.Rows[j][1] + "函证经办人 ]，地址及联系方式如下：";
                    wordDoc.Paragraphs.Add(ref Nothing);
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 0;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 11;
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.FirstLineIndent = 22F;
                    wordDoc.Paragraphs.Last.Range.Text = "回函地址：" + dt.Rows[j][3].ToString();
                    wordDoc.Paragraphs.Add(ref Nothing);
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 0;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 11;
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.FirstLineIndent = 22F;
                    // The fields appear in the order contact, phone, fax, postcode, i.e. columns
                    // 4, 6, 7 and 5.
                    wordDoc.Paragraphs.Last.Range.Text = "联系人：" + dt.Rows[j][4] + "        电话：" + dt.Rows[j][6] + "        传真：" + dt.Rows[j][7] + "        邮编：" + dt.Rows[j][5].ToString();
                    wordDoc.Paragraphs.Add(ref Nothing);
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 0;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 11;
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.FirstLineIndent = 22F;
                    wordDoc.Paragraphs.Last.Range.Text = "电子邮箱：" + dt.Rows[j][8];
                    wordDoc.Paragraphs.Add(ref Nothing);
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 0;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 11;
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.FirstLineIndent = 22F;
                    wordDoc.Paragraphs.Last.Range.Text = "本公司谨授权贵行可从本公司XX账户支取办理本询证函回函服务的费用（如适用）。";
                    wordDoc.Paragraphs.Add(ref Nothing);
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 0;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 11;
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.FirstLineIndent = 22F;
                    // Column 9 is printed in full here as the 函证基准日, while only its first four
                    // characters were used in the opening sentence.
                    wordDoc.Paragraphs.Last.Range.Text = "截至" + dt.Rows[j][9] + "（即“函证基准日”），本公司与贵行相关的信息列示如下：";
                    wordDoc.Paragraphs.Add(ref Nothing);
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 1;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 11;
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.FirstLineIndent = 22F;
                    // Section headings are bold; the paragraph written after each table sets bold
                    // back to 0.
                    wordDoc.Paragraphs.Last.Range.Text = "1．银行存款";
                    wordDoc.Paragraphs.Add(ref Nothing);
                    // unit is reused by every Selection.EndKey call in this letter to reach the
                    // document end.
                    object unit = Microsoft.Office.Interop.Word.WdUnits.wdStory;
                    Microsoft.Office.Interop.Word.Table newTable = null;
                    // Flattens five repeated column groups (账户名称1 to 5 and so on) into one row per
                    // account. Each SELECT keeps only groups whose account number is not empty,
                    // and a NULL account number also fails <>'' and is dropped. The constant ''
                    // columns fill 账户类型, 是否属于资金归集账户, 起始日期 and 终止日期, so every row has the eleven
                    // columns of the table below. UNION merges identical rows, and no ORDER BY is
                    // given.
                    sSql = "SELECT [账户名称1], [银行账号1], [币种1], [利率1],'' AS [账户类型] ,[余额1],'' AS [是否属于资金归集账户], '' AS [起始日期],'' AS [终止日期], [是否受限1], [备注1] FROM 银行函证 WHERE [函证号] = ? AND [银行账号1]<>'' UNION SELECT[账户名称2], [银行账号2], [币种2], [利率2],'' AS [账户类型] , [余额2],'' AS [是否属于资金归集账户],'' AS [起始日期],'' AS [终止日期], [是否受限2], [备注2] FROM 银行函证 WHERE [函证号] = " +
                            "? AND [银行账号2]<>'' UNION SELECT[账户名称3], [银行账号3], [币种3], [利率3],'' AS [账户类型] , [余额3],'' AS [是否属于资金归集账户],'' AS [起始日期],'' AS [终止日期], [是否受限3], [备注3] FROM 银行函证 WHERE [函证号] = " +
                            "? AND [银行账号3]<>'' UNION SELECT[账户名称4], [银行账号4], [币种4], [利率4],'' AS [账户类型] , [余额4],'' AS [是否属于资金归集账户],'' AS [起始日期],'' AS [终止日期], [是否受限4], [备注4] FROM 银行函证 WHERE [函证号] = " +
                            "? AND [银行账号4]<>'' UNION SELECT[账户名称5], [银行账号5], [币种5], [利率5],'' AS [账户类型] , [余额5],'' AS [是否属于资金归集账户],'' AS [起始日期],'' AS [终止日期], [是否受限5], [备注5] FROM 银行函证 WHERE [函证号] = " +
                            "? AND [银行账号5]<>''";
                    // OleDb placeholders bind by position, so the 函证号 is passed five times, once
                    // for each ? in the five SELECTs.
                    DataTable dtTable = dataRecord(sSql, dt.Rows[j][0], dt.Rows[j][0], dt.Rows[j][0], dt.Rows[j][0], dt.Rows[j][0]);
                    wordApp.Selection.EndKey(ref unit, ref Nothing);
                    wordApp.Selection.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                    // Eleven columns, matching the query; rows are one header plus the records,
                    // with a minimum of two.
                    newTable = wordDoc.Tables.Add(wordApp.Selection.Range, dtTable.Rows.Count == 0 ? 2 : dtTable.Rows.Count + 1, 11, ref Nothing, ref Nothing);
                    newTable.Borders.Enable = 1;
                    newTable.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                    newTable.Range.Cells.VerticalAlignment = WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                    newTable.Cell(1, 1).Range.Font.Bold = 0;
                    newTable.Cell(1, 1).Range.Font.Size = 10;
                    newTable.Cell(1, 1).Range.Text = "账户名称";
                    newTable.Cell(1, 2).Range.Font.Bold = 0;
                    newTable.Cell(1, 2).Range.Font.Size = 10;
                    // This header and the 账户余额 header in column 6 end in long runs of spaces,
                    // unlike the other headers.
                    newTable.Cell(1, 2).Range.Text = "银行账号                                                ";
                    newTable.Cell(1, 3).Range.Font.Bold = 0;
                    newTable.Cell(1, 3).Range.Font.Size = 10;
                    newTable.Cell(1, 3).Range.Text = "币种";
                    newTable.Cell(1, 4).Range.Font.Bold = 0;
                    newTable.Cell(1, 4).Range.Font.Size = 10;
                    newTable.Cell(1, 4).Range.Text = "利率";
                    newTable.Cell(1, 5).Range.Font.Bold = 0;
                    newTable.Cell(1, 5).Range.Font.Size = 10;
                    newTable.Cell(1, 5).Range.Text = "账户类型";
                    newTable.Cell(1, 6).Range.Font.Bold = 0;
                    newTable.Cell(1, 6).Range.Font.Size = 10;
                    newTable.Cell(1, 6).Range.Text = "账户余额                                                ";
                    newTable.Cell(1, 7).Range.Font.Bold = 0;
                    newTable.Cell(1, 7).Range.Font.Size = 10;
                    newTable.Cell(1, 7).Range.Text = "是否属于资金归集（资金池或其他资金管理）账户";
                    newTable.Cell(1, 8).Range.Font.Bold = 0;
                    newTable.Cell(1, 8).Range.Font.Size = 10;
                    newTable.Cell(1, 8).Range.Text = "起始日期";
                    newTable.Cell(1, 9).Range.Font.Bold = 0;
                    newTable.Cell(1, 9).Range.Font.Size = 10;
                    newTable.Cell(1, 9).Range.Text = "终止日期";
                    newTable.Cell(1, 10).Range.Font.Bold = 0;
                    newTable.Cell(1, 10).Range.Font.Size = 10;
                    newTable.Cell(1, 10).Range.Text = "是否存在冻结、担保或其他使用限制（如是，请注明）";
                    newTable.Cell(1, 11).Range.Font.Bold = 0;
                    newTable.Cell(1, 11).Range.Font.Size = 10;
                    newTable.Cell(1, 11).Range.Text = "备注";
                    // Same mapping as in MakeEnterpriseWord: record Row, column Col fills Cell(Row
                    // + 2, Col + 1).
                    for (int Row = 0; Row < dtTable.Rows.Count; Row++)
                    {
                        for (int Col = 0; Col < dtTable.Columns.Count; Col++)
                        {
                            // An exception while filling one cell is discarded and the loop
                            // continues with the next cell, so the letter is still produced with
                            // that cell left as it was.
                            try
                            {
                                newTable.Cell(Row + 2, Col + 1).Range.Font.Bold = 0;
                                newTable.Cell(Row + 2, Col + 1).Range.Font.Size = 10;
                                newTable.Cell(Row + 2, Col + 1).Range.Text = dtTable.Rows[Row][Col].ToString();
                            }
                            catch { }
                        }
                    }

                    // The sentence after the deposit table goes into the paragraph that follows
                    // the table.
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 0;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 11;
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.FirstLineIndent = 22F;
                    wordDoc.Paragraphs.Last.Range.Text = "除上述列示的银行存款（包括余额为零的存款账户）外，本公司并无在贵行的其他存款。";
                    wordDoc.Paragraphs.Add(ref Nothing);
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 1;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 11;
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.FirstLineIndent = 22F;
                    wordDoc.Paragraphs.Last.Range.Text = "2．银行借款";
                    wordDoc.Paragraphs.Add(ref Nothing);
                    // Each blank section repeats the same steps: move the selection to the end,
                    // insert a table, enable borders, centre it, write the header row in 10-point
                    // text, then write the closing sentence into the paragraph after it.
                    wordApp.Selection.EndKey(ref unit, ref Nothing);
                    wordApp.Selection.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                    // Sections 2 to 13 each get a header row plus two empty rows for the bank to
                    // fill; no data is queried for them.
                    newTable = wordDoc.Tables.Add(wordApp.Selection.Range, 3, 9, ref Nothing, ref Nothing);//建立一个新表 
                    newTable.Borders.Enable = 1;
                    newTable.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                    newTable.Range.Cells.VerticalAlignment = WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                    newTable.Cell(1, 1).Range.Font.Bold = 0;
                    newTable.Cell(1, 1).Range.Font.Size = 10;
                    newTable.Cell(1, 1).Range.Text = "借款人名称";
                    newTable.Cell(1, 2).Range.Font.Bold = 0;
                    newTable.Cell(1, 2).Range.Font.Size = 10;
                    newTable.Cell(1, 2).Range.Text = "借款账号";
                    newTable.Cell(1, 3).Range.Font.Bold = 0;
                    newTable.Cell(1, 3).Range.Font.Size = 10;
                    newTable.Cell(1, 3).Range.Text = "币种";
                    newTable.Cell(1, 4).Range.Font.Bold = 0;
                    newTable.Cell(1, 4).Range.Font.Size = 10;
                    newTable.Cell(1, 4).Range.Text = "余额";
                    newTable.Cell(1, 5).Range.Font.Bold = 0;
                    newTable.Cell(1, 5).Range.Font.Size = 10;
                    newTable.Cell(1, 5).Range.Text = "借款日期";
                    newTable.Cell(1, 6).Range.Font.Bold = 0;
                    newTable.Cell(1, 6).Range.Font.Size = 10;
                    newTable.Cell(1, 6).Range.Text = "到期日期";
                    newTable.Cell(1, 7).Range.Font.Bold = 0;
                    newTable.Cell(1, 7).Range.Font.Size = 10;
                    newTable.Cell(1, 7).Range.Text = "利率";
                    newTable.Cell(1, 8).Range.Font.Bold = 0;
                    newTable.Cell(1, 8).Range.Font.Size = 10;
                    newTable.Cell(1, 8).Range.Text = "抵(质)押品/担保人";
                    newTable.Cell(1, 9).Range.Font.Bold = 0;
                    newTable.Cell(1, 9).Range.Font.Size = 10;
                    newTable.Cell(1, 9).Range.Text = "备注";
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 0;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 11;
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.FirstLineIndent = 22F;
                    wordDoc.Paragraphs.Last.Range.Text = "除上述列示的银行借款外，本公司并无自贵行的其他借款。";
                    wordDoc.Paragraphs.Add(ref Nothing);
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 1;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 11;
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.FirstLineIndent = 22F;
                    // The period dates are left as underscores to be completed by hand.
                    wordDoc.Paragraphs.Last.Range.Text = "3．自_____年__月__日起至____年__月__日期间内注销的账户";
                    wordDoc.Paragraphs.Add(ref Nothing);
                    wordApp.Selection.EndKey(ref unit, ref Nothing);
                    wordApp.Selection.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                    newTable = wordDoc.Tables.Add(wordApp.Selection.Range, 3, 4, ref Nothing, ref Nothing);//建立一个新表 
                    newTable.Borders.Enable = 1;
                    newTable.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                    newTable.Range.Cells.VerticalAlignment = WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                    newTable.Cell(1, 1).Range.Font.Bold = 0;
                    newTable.Cell(1, 1).Range.Font.Size = 10;
                    newTable.Cell(1, 1).Range.Text = "账户名称";
                    newTable.Cell(1, 2).Range.Font.Bold = 0;
                    newTable.Cell(1, 2).Range.Font.Size = 10;
                    newTable.Cell(1, 2).Range.Text = "银行账号";
                    newTable.Cell(1, 3).Range.Font.Bold = 0;
                    newTable.Cell(1, 3).Range.Font.Size = 10;
                    newTable.Cell(1, 3).Range.Text = "币种";
                    newTable.Cell(1, 4).Range.Font.Bold = 0;
                    newTable.Cell(1, 4).Range.Font.Size = 10;
                    newTable.Cell(1, 4).Range.Text = "注销账户日";
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 0;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 11;
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.FirstLineIndent = 22F;
                    wordDoc.Paragraphs.Last.Range.Text = "除上述列示的注销账户外，本公司在此期间并未在贵行注销其他账户。";
                    wordDoc.Paragraphs.Add(ref Nothing);
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 1;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 11;
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.FirstLineIndent = 22F;
                    wordDoc.Paragraphs.Last.Range.Text = "4．本公司作为委托人的委托贷款";
                    wordDoc.Paragraphs.Add(ref Nothing);
                    wordApp.Selection.EndKey(ref unit, ref Nothing);
                    wordApp.Selection.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                    newTable = wordDoc.Tables.Add(wordApp.Selection.Range, 3, 8, ref Nothing, ref Nothing);//建立一个新表 
                    newTable.Borders.Enable = 1;
                    newTable.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                    newTable.Range.Cells.VerticalAlignment = WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                    newTable.Cell(1, 1).Range.Font.Bold = 0;
                    newTable.Cell(1, 1).Range.Font.Size = 10;
                    newTable.Cell(1, 1).Range.Text = "账户名称";
                    newTable.Cell(1, 2).Range.Font.Bold = 0;
                    newTable.Cell(1, 2).Range.Font.Size = 10;
                    newTable.Cell(1, 2).Range.Text = "银行结算账号";
                    newTable.Cell(1, 3).Range.Font.Bold = 0;
                    newTable.Cell(1, 3).Range.Font.Size = 10;
                    newTable.Cell(1, 3).Range.Text = "资金借入方";
                    newTable.Cell(1, 4).Range.Font.Bold = 0;
                    newTable.Cell(1, 4).Range.Font.Size = 10;
                    newTable.Cell(1, 4).Range.Text = "币种";
                    newTable.Cell(1, 5).Range.Font.Bold = 0;
                    newTable.Cell(1, 5).Range.Font.Size = 10;
                    newTable.Cell(1, 5).Range.Text = "利率";
                    newTable.Cell(1, 6).Range.Font.Bold = 0;
                    newTable.Cell(1, 6).Range.Font.Size = 10;
                    newTable.Cell(1, 6).Range.Text = "余额";
                    newTable.Cell(1, 7).Range.Font.Bold = 0;
                    newTable.Cell(1, 7).Range.Font.Size = 10;
                    newTable.Cell(1, 7).Range.Text = "贷款起止日期";
                    newTable.Cell(1, 8).Range.Font.Bold = 0;
                    newTable.Cell(1, 8).Range.Font.Size = 10;
                    newTable.Cell(1, 8).Range.Text = "备注";
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 0;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 11;
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.FirstLineIndent = 22F;
                    wordDoc.Paragraphs.Last.Range.Text = "除上述列示的委托贷款外，本公司并无通过贵行办理的其他以本公司作为委托人的委托贷款";
                    wordDoc.Paragraphs.Add(ref Nothing);
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 1;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 11;
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.FirstLineIndent = 22F;
                    wordDoc.Paragraphs.Last.Range.Text = "5．本公司作为借款人的委托贷款";
                    wordDoc.Paragraphs.Add(ref Nothing);
                    wordApp.Selection.EndKey(ref unit, ref Nothing);
                    wordApp.Selection.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                    newTable = wordDoc.Tables.Add(wordApp.Selection.Range, 3, 8, ref Nothing, ref Nothing);//建立一个新表 
                    newTable.Borders.Enable = 1;
                    newTable.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                    newTable.Range.Cells.VerticalAlignment = WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                    newTable.Cell(1, 1).Range.Font.Bold = 0;
                    newTable.Cell(1, 1).Range.Font.Size = 10;
                    newTable.Cell(1, 1).Range.Text = "账户名称";
                    newTable.Cell(1, 2).Range.Font.Bold = 0;
                    newTable.Cell(1, 2).Range.Font.Size = 10;
                    newTable.Cell(1, 2).Range.Text = "银行结算账号";
                    newTable.Cell(1, 3).Range.Font.Bold = 0;
                    newTable.Cell(1, 3).Range.Font.Size = 10;
                    newTable.Cell(1, 3).Range.Text = "资金借出方";
                    newTable.Cell(1, 4).Range.Font.Bold = 0;
                    newTable.Cell(1, 4).Range.Font.Size = 10;
                    newTable.Cell(1, 4).Range.Text = "币种";
                    newTable.Cell(1, 5).Range.Font.Bold = 0;
                    newTable.Cell(1, 5).Range.Font.Size = 10;
                    newTable.Cell(1, 5).Range.Text = "利率";
                    newTable.Cell(1, 6).Range.Font.Bold = 0;
                    newTable.Cell(1, 6).Range.Font.Size = 10;
                    newTable.Cell(1, 6).Range.Text = "余额";
                    newTable.Cell(1, 7).Range.Font.Bold = 0;
                    newTable.Cell(1, 7).Range.Font.Size = 10;
                    newTable.Cell(1, 7).Range.Text = "贷款起止日期";
                    newTable.Cell(1, 8).Range.Font.Bold = 0;
                    newTable.Cell(1, 8).Range.Font.Size = 10;
                    newTable.Cell(1, 8).Range.Text = "备注";
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 0;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 11;
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.FirstLineIndent = 22F;
                    wordDoc.Paragraphs.Last.Range.Text = "除上述列示的委托贷款外，本公司并无通过贵行办理的其他以本公司作为借款人的委托贷款。";
                    wordDoc.Paragraphs.Add(ref Nothing);
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 1;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 11;
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.FirstLineIndent = 22F;
                    // Section 6 has a heading and two subsections, each followed by its own 3-row,
                    // 7-column table.
                    wordDoc.Paragraphs.Last.Range.Text = "6．担保（包括保函）";
                    wordDoc.Paragraphs.Add(ref Nothing);
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 0;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 11;
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.FirstLineIndent = 22F;
                    wordDoc.Paragraphs.Last.Range.Text = "（1）本公司为其他单位提供的、以贵行为担保受益人的担保";
                    wordDoc.Paragraphs.Add(ref Nothing);
                    wordApp.Selection.EndKey(ref unit, ref Nothing);
                    wordApp.Selection.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                    newTable = wordDoc.Tables.Add(wordApp.Selection.Range, 3, 7, ref Nothing, ref Nothing);//建立一个新表 
                    newTable.Borders.Enable = 1;
                    newTable.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                    newTable.Range.Cells.VerticalAlignment = WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                    newTable.Cell(1, 1).Range.Font.Bold = 0;
                    newTable.Cell(1, 1).Range.Font.Size = 10;
                    newTable.Cell(1, 1).Range.Text = "被担保人";
                    newTable.Cell(1, 2).Range.Font.Bold = 0;
                    newTable.Cell(1, 2).Range.Font.Size = 10;
                    newTable.Cell(1, 2).Range.Text = "担保方式";
                    newTable.Cell(1, 3).Range.Font.Bold = 0;
                    newTable.Cell(1, 3).Range.Font.Size = 10;
                    newTable.Cell(1, 3).Range.Text = "币种";
                    newTable.Cell(1, 4).Range.Font.Bold = 0;
                    newTable.Cell(1, 4).Range.Font.Size = 10;
                    newTable.Cell(1, 4).Range.Text = "担保金额";
                    newTable.Cell(1, 5).Range.Font.Bold = 0;
                    newTable.Cell(1, 5).Range.Font.Size = 10;
                    newTable.Cell(1, 5).Range.Text = "担保到期日";
                    newTable.Cell(1, 6).Range.Font.Bold = 0;
                    newTable.Cell(1, 6).Range.Font.Size = 10;
                    newTable.Cell(1, 6).Range.Text = "担保合同编号";
                    newTable.Cell(1, 7).Range.Font.Bold = 0;
                    newTable.Cell(1, 7).Range.Font.Size = 10;
                    newTable.Cell(1, 7).Range.Text = "备注";
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 0;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 11;
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.FirstLineIndent = 22F;
                    wordDoc.Paragraphs.Last.Range.Text = "除上述列示的担保外，本公司并无其他以贵行为担保受益人的担保。";
                    wordDoc.Paragraphs.Add(ref Nothing);
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 0;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 11;
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.FirstLineIndent = 22F;
                    wordDoc.Paragraphs.Last.Range.Text = "（2）贵行向本公司提供的担保(如保函业务、备用信用证业务等)";
                    wordDoc.Paragraphs.Add(ref Nothing);
                    wordApp.Selection.EndKey(ref unit, ref Nothing);
                    wordApp.Selection.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                    newTable = wordDoc.Tables.Add(wordApp.Selection.Range, 3, 7, ref Nothing, ref Nothing);//建立一个新表 
                    newTable.Borders.Enable = 1;
                    newTable.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                    newTable.Range.Cells.VerticalAlignment = WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                    newTable.Cell(1, 1).Range.Font.Bold = 0;
                    newTable.Cell(1, 1).Range.Font.Size = 10;
                    newTable.Cell(1, 1).Range.Text = "被担保人";
                    newTable.Cell(1, 2).Range.Font.Bold = 0;
                    newTable.Cell(1, 2).Range.Font.Size = 10;
                    newTable.Cell(1, 2).Range.Text = "担保方式";
                    newTable.Cell(1, 3).Range.Font.Bold = 0;
                    newTable.Cell(1, 3).Range.Font.Size = 10;
                    newTable.Cell(1, 3).Range.Text = "币种";
                    newTable.Cell(1, 4).Range.Font.Bold = 0;
                    newTable.Cell(1, 4).Range.Font.Size = 10;
                    newTable.Cell(1, 4).Range.Text = "担保金额";
                    newTable.Cell(1, 5).Range.Font.Bold = 0;
                    newTable.Cell(1, 5).Range.Font.Size = 10;
                    newTable.Cell(1, 5).Range.Text = "担保到期日";
                    newTable.Cell(1, 6).Range.Font.Bold = 0;
                    newTable.Cell(1, 6).Range.Font.Size = 10;
                    newTable.Cell(1, 6).Range.Text = "担保合同编号";
                    newTable.Cell(1, 7).Range.Font.Bold = 0;
                    newTable.Cell(1, 7).Range.Font.Size = 10;
                    newTable.Cell(1, 7).Range.Text = "备注";
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 0;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 11;
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.FirstLineIndent = 22F;
                    wordDoc.Paragraphs.Last.Range.Text = "除上述列示的担保外，本公司并无贵行提供的其他担保";
                    wordDoc.Paragraphs.Add(ref Nothing);
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 1;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 11;
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.FirstLineIndent = 22F;
                    wordDoc.Paragraphs.Last.Range.Text = "7．本公司为出票人且由贵行承兑而尚未支付的银行承兑汇票";
                    wordDoc.Paragraphs.Add(ref Nothing);
                    wordApp.Selection.EndKey(ref unit, ref Nothing);
                    wordApp.Selection.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                    newTable = wordDoc.Tables.Add(wordApp.Selection.Range, 3, 7, ref Nothing, ref Nothing);//建立一个新表 
                    newTable.Borders.Enable = 1;
                    newTable.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                    newTable.Range.Cells.VerticalAlignment = WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                    newTable.Cell(1, 1).Range.Font.Bold = 0;
                    newTable.Cell(1, 1).Range.Font.Size = 10;
                    newTable.Cell(1, 1).Range.Text = "银行承兑汇票号码";
                    newTable.Cell(1, 2).Range.Font.Bold = 0;
                    newTable.Cell(1, 2).Range.Font.Size = 10;
                    newTable.Cell(1, 2).Range.Text = "结算账户账号";
                    newTable.Cell(1, 3).Range.Font.Bold = 0;
                    newTable.Cell(1, 3).Range.Font.Size = 10;
                    newTable.Cell(1, 3).Range.Text = "币种";
                    newTable.Cell(1, 4).Range.Font.Bold = 0;
                    newTable.Cell(1, 4).Range.Font.Size = 10;
                    newTable.Cell(1, 4).Range.Text = "票面金额";
                    newTable.Cell(1, 5).Range.Font.Bold = 0;
                    newTable.Cell(1, 5).Range.Font.Size = 10;
                    newTable.Cell(1, 5).Range.Text = "出票日";
                    newTable.Cell(1, 6).Range.Font.Bold = 0;
                    newTable.Cell(1, 6).Range.Font.Size = 10;
                    newTable.Cell(1, 6).Range.Text = "到期日";
                    newTable.Cell(1, 7).Range.Font.Bold = 0;
                    newTable.Cell(1, 7).Range.Font.Size = 10;
                    newTable.Cell(1, 7).Range.Text = "抵（质）押品";
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 0;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 11;
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.FirstLineIndent = 22F;
                    wordDoc.Paragraphs.Last.Range.Text = "除上述列示的银行承兑汇票外，本公司并无由贵行承兑而尚未支付的其他银行承兑汇票。";
                    wordDoc.Paragraphs.Add(ref Nothing);
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 1;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 11;
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.FirstLineIndent = 22F;
                    wordDoc.Paragraphs.Last.Range.Text = "8．本公司向贵行已贴现而尚未到期的商业汇票";
                    wordDoc.Paragraphs.Add(ref Nothing);
                    wordApp.Selection.EndKey(ref unit, ref Nothing);
                    wordApp.Selection.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                    newTable = wordDoc.Tables.Add(wordApp.Selection.Range, 3, 9, ref Nothing, ref Nothing);//建立一个新表 
                    newTable.Borders.Enable = 1;
                    newTable.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                    newTable.Range.Cells.VerticalAlignment = WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                    newTable.Cell(1, 1).Range.Font.Bold = 0;
                    newTable.Cell(1, 1).Range.Font.Size = 10;
                    newTable.Cell(1, 1).Range.Text = "商业汇票号码";
                    newTable.Cell(1, 2).Range.Font.Bold = 0;
                    newTable.Cell(1, 2).Range.Font.Size = 10;
                    newTable.Cell(1, 2).Range.Text = "承兑人名称";
                    newTable.Cell(1, 3).Range.Font.Bold = 0;
                    newTable.Cell(1, 3).Range.Font.Size = 10;
                    newTable.Cell(1, 3).Range.Text = "币种";
                    newTable.Cell(1, 4).Range.Font.Bold = 0;
                    newTable.Cell(1, 4).Range.Font.Size = 10;
                    newTable.Cell(1, 4).Range.Text = "票面金额";
                    newTable.Cell(1, 5).Range.Font.Bold = 0;
                    newTable.Cell(1, 5).Range.Font.Size = 10;
                    newTable.Cell(1, 5).Range.Text = "出票日";
                    newTable.Cell(1, 6).Range.Font.Bold = 0;
                    newTable.Cell(1, 6).Range.Font.Size = 10;
                    newTable.Cell(1, 6).Range.Text = "到期日";
                    newTable.Cell(1, 7).Range.Font.Bold = 0;
                    newTable.Cell(1, 7).Range.Font.Size = 10;
                    newTable.Cell(1, 7).Range.Text = "贴现日";
                    newTable.Cell(1, 8).Range.Font.Bold = 0;
                    newTable.Cell(1, 8).Range.Font.Size = 10;
                    newTable.Cell(1, 8).Range.Text = "贴现率";
                    newTable.Cell(1, 9).Range.Font.Bold = 0;
                    newTable.Cell(1, 9).Range.Font.Size = 10;
                    newTable.Cell(1, 9).Range.Text = "贴现净额";
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 0;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 11;
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.FirstLineIndent = 22F;
                    wordDoc.Paragraphs.Last.Range.Text = "除上述列示的商业汇票外，本公司并无向贵行已贴现而尚未到期的其他商业汇票。";
                    wordDoc.Paragraphs.Add(ref Nothing);
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 1;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 11;
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.FirstLineIndent = 22F;
                    wordDoc.Paragraphs.Last.Range.Text = "9．本公司为持票人且由贵行托收的商业汇票";
                    wordDoc.Paragraphs.Add(ref Nothing);
                    wordApp.Selection.EndKey(ref unit, ref Nothing);
                    wordApp.Selection.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                    newTable = wordDoc.Tables.Add(wordApp.Selection.Range, 3, 6, ref Nothing, ref Nothing);//建立一个新表 
                    newTable.Borders.Enable = 1;
                    newTable.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                    newTable.Range.Cells.VerticalAlignment = WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                    newTable.Cell(1, 1).Range.Font.Bold = 0;
                    newTable.Cell(1, 1).Range.Font.Size = 10;
                    newTable.Cell(1, 1).Range.Text = "商业汇票号码";
                    newTable.Cell(1, 2).Range.Font.Bold = 0;
                    newTable.Cell(1, 2).Range.Font.Size = 10;
                    newTable.Cell(1, 2).Range.Text = "承兑人名称";
                    newTable.Cell(1, 3).Range.Font.Bold = 0;
                    newTable.Cell(1, 3).Range.Font.Size = 10;
                    newTable.Cell(1, 3).Range.Text = "币种";
                    newTable.Cell(1, 4).Range.Font.Bold = 0;
                    newTable.Cell(1, 4).Range.Font.Size = 10;
                    newTable.Cell(1, 4).Range.Text = "票面金额";
                    newTable.Cell(1, 5).Range.Font.Bold = 0;
                    newTable.Cell(1, 5).Range.Font.Size = 10;
                    newTable.Cell(1, 5).Range.Text = "出票日";
                    newTable.Cell(1, 6).Range.Font.Bold = 0;
                    newTable.Cell(1, 6).Range.Font.Size = 10;
                    newTable.Cell(1, 6).Range.Text = "到期日";
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 0;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 11;
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.FirstLineIndent = 22F;
                    wordDoc.Paragraphs.Last.Range.Text = "除上述列示的商业汇票外，本公司并无由贵行托收的其他商业汇票。";
                    wordDoc.Paragraphs.Add(ref Nothing);
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 1;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 11;
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.FirstLineIndent = 22F;
                    wordDoc.Paragraphs.Last.Range.Text = "10．本公司为申请人、由贵行开具的、未履行完毕的不可撤销信用证";
                    wordDoc.Paragraphs.Add(ref Nothing);
                    wordApp.Selection.EndKey(ref unit, ref Nothing);
                    wordApp.Selection.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                    newTable = wordDoc.Tables.Add(wordApp.Selection.Range, 3, 6, ref Nothing, ref Nothing);//建立一个新表 
                    newTable.Borders.Enable = 1;
                    newTable.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                    newTable.Range.Cells.VerticalAlignment = WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                    newTable.Cell(1, 1).Range.Font.Bold = 0;
                    newTable.Cell(1, 1).Range.Font.Size = 10;
                    newTable.Cell(1, 1).Range.Text = "信用证号码";
                    newTable.Cell(1, 2).Range.Font.Bold = 0;
                    newTable.Cell(1, 2).Range.Font.Size = 10;
                    newTable.Cell(1, 2).Range.Text = "受益人";
                    newTable.Cell(1, 3).Range.Font.Bold = 0;
                    newTable.Cell(1, 3).Range.Font.Size = 10;
                    newTable.Cell(1, 3).Range.Text = "币种";
                    newTable.Cell(1, 4).Range.Font.Bold = 0;
                    newTable.Cell(1, 4).Range.Font.Size = 10;
                    newTable.Cell(1, 4).Range.Text = "信用证金额";
                    newTable.Cell(1, 5).Range.Font.Bold = 0;
                    newTable.Cell(1, 5).Range.Font.Size = 10;
                    newTable.Cell(1, 5).Range.Text = "到期日";
                    newTable.Cell(1, 6).Range.Font.Bold = 0;
                    newTable.Cell(1, 6).Range.Font.Size = 10;
                    newTable.Cell(1, 6).Range.Text = "未使用金额";
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 0;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 11;
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.FirstLineIndent = 22F;
                    wordDoc.Paragraphs.Last.Range.Text = "除上述列示的不可撤销信用证外，本公司并无由贵行开具的、未履行完毕的其他不可撤销信用证。";
                    wordDoc.Paragraphs.Add(ref Nothing);
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 1;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 11;
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.FirstLineIndent = 22F;
                    wordDoc.Paragraphs.Last.Range.Text = "11．本公司与贵行之间未履行完毕的外汇买卖合约";
                    wordDoc.Paragraphs.Add(ref Nothing);
                    wordApp.Selection.EndKey(ref unit, ref Nothing);
                    wordApp.Selection.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                    newTable = wordDoc.Tables.Add(wordApp.Selection.Range, 3, 7, ref Nothing, ref Nothing);//建立一个新表 
                    newTable.Borders.Enable = 1;
                    newTable.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                    newTable.Range.Cells.VerticalAlignment = WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                    newTable.Cell(1, 1).Range.Font.Bold = 0;
                    newTable.Cell(1, 1).Range.Font.Size = 10;
                    newTable.Cell(1, 1).Range.Text = "类别";
                    newTable.Cell(1, 2).Range.Font.Bold = 0;
                    newTable.Cell(1, 2).Range.Font.Size = 10;
                    newTable.Cell(1, 2).Range.Text = "合约号码";
                    newTable.Cell(1, 3).Range.Font.Bold = 0;
                    newTable.Cell(1, 3).Range.Font.Size = 10;
                    newTable.Cell(1, 3).Range.Text = "贵行卖出币种";
                    newTable.Cell(1, 4).Range.Font.Bold = 0;
                    newTable.Cell(1, 4).Range.Font.Size = 10;
                    newTable.Cell(1, 4).Range.Text = "贵行买入币种";
                    newTable.Cell(1, 5).Range.Font.Bold = 0;
                    newTable.Cell(1, 5).Range.Font.Size = 10;
                    newTable.Cell(1, 5).Range.Text = "未履行的合约买卖金额";
                    newTable.Cell(1, 6).Range.Font.Bold = 0;
                    newTable.Cell(1, 6).Range.Font.Size = 10;
                    newTable.Cell(1, 6).Range.Text = "汇率";
                    newTable.Cell(1, 7).Range.Font.Bold = 0;
                    newTable.Cell(1, 7).Range.Font.Size = 10;
                    newTable.Cell(1, 7).Range.Text = "收交日期";
                    // Rows 2 and 3 of the foreign-exchange table are pre-labelled with the two
                    // trade directions; the other cells stay empty.
                    newTable.Cell(2, 1).Range.Font.Bold = 0;
                    newTable.Cell(2, 1).Range.Font.Size = 10;
                    newTable.Cell(2, 1).Range.Text = "贵行卖予本公司";
                    newTable.Cell(3, 1).Range.Font.Bold = 0;
                    newTable.Cell(3, 1).Range.Font.Size = 10;
                    newTable.Cell(3, 1).Range.Text = "本公司卖予贵行";
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 0;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 11;
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.FirstLineIndent = 22F;
                    wordDoc.Paragraphs.Last.Range.Text = "除上述列示的外汇买卖合约外，本公司并无与贵行之间未履行完毕的其他外汇买卖合约。";
                    wordDoc.Paragraphs.Add(ref Nothing);
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 1;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 11;
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.FirstLineIndent = 22F;
                    wordDoc.Paragraphs.Last.Range.Text = "12．本公司存放于贵行托管的证券或其他产权文件";
                    wordDoc.Paragraphs.Add(ref Nothing);
                    wordApp.Selection.EndKey(ref unit, ref Nothing);
                    wordApp.Selection.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                    newTable = wordDoc.Tables.Add(wordApp.Selection.Range, 3, 5, ref Nothing, ref Nothing);//建立一个新表 
                    newTable.Borders.Enable = 1;
                    newTable.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                    newTable.Range.Cells.VerticalAlignment = WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                    newTable.Cell(1, 1).Range.Font.Bold = 0;
                    newTable.Cell(1, 1).Range.Font.Size = 10;
                    newTable.Cell(1, 1).Range.Text = "证券或其他产权文件名称";
                    newTable.Cell(1, 2).Range.Font.Bold = 0;
                    newTable.Cell(1, 2).Range.Font.Size = 10;
                    newTable.Cell(1, 2).Range.Text = "证券代码或产权文件编号";
                    newTable.Cell(1, 3).Range.Font.Bold = 0;
                    newTable.Cell(1, 3).Range.Font.Size = 10;
                    newTable.Cell(1, 3).Range.Text = "数量";
                    newTable.Cell(1, 4).Range.Font.Bold = 0;
                    newTable.Cell(1, 4).Range.Font.Size = 10;
                    newTable.Cell(1, 4).Range.Text = "币种";
                    newTable.Cell(1, 5).Range.Font.Bold = 0;
                    newTable.Cell(1, 5).Range.Font.Size = 10;
                    newTable.Cell(1, 5).Range.Text = "金额";
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 0;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 11;
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.FirstLineIndent = 22F;
                    wordDoc.Paragraphs.Last.Range.Text = "除上述列示的证券或其他产权文件外，本公司并无存放于贵行托管的其他证券或其他产权文件。";
                    wordDoc.Paragraphs.Add(ref Nothing);
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 1;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 11;
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.FirstLineIndent = 22F;
                    wordDoc.Paragraphs.Last.Range.Text = "13.本公司购买的由贵行发行的未到期银行理财产品";
                    wordDoc.Paragraphs.Add(ref Nothing);
                    wordApp.Selection.EndKey(ref unit, ref Nothing);
                    wordApp.Selection.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                    newTable = wordDoc.Tables.Add(wordApp.Selection.Range, 3, 8, ref Nothing, ref Nothing);//建立一个新表 
                    newTable.Borders.Enable = 1;
                    newTable.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                    newTable.Range.Cells.VerticalAlignment = WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                    newTable.Cell(1, 1).Range.Font.Bold = 0;
                    newTable.Cell(1, 1).Range.Font.Size = 10;
                    newTable.Cell(1, 1).Range.Text = "产品名称";
                    newTable.Cell(1, 2).Range.Font.Bold = 0;
                    newTable.Cell(1, 2).Range.Font.Size = 10;
                    newTable.Cell(1, 2).Range.Text = "产品类型(封闭式/开放式)";
                    newTable.Cell(1, 3).Range.Font.Bold = 0;
                    newTable.Cell(1, 3).Range.Font.Size = 10;
                    newTable.Cell(1, 3).Range.Text = "币种";
                    newTable.Cell(1, 4).Range.Font.Bold = 0;
                    newTable.Cell(1, 4).Range.Font.Size = 10;
                    newTable.Cell(1, 4).Range.Text = "持有份额";
                    newTable.Cell(1, 5).Range.Font.Bold = 0;
                    newTable.Cell(1, 5).Range.Font.Size = 10;
                    newTable.Cell(1, 5).Range.Text = "产品净值";
                    newTable.Cell(1, 6).Range.Font.Bold = 0;
                    newTable.Cell(1, 6).Range.Font.Size = 10;
                    newTable.Cell(1, 6).Range.Text = "购买日";
                    newTable.Cell(1, 7).Range.Font.Bold = 0;
                    newTable.Cell(1, 7).Range.Font.Size = 10;
                    newTable.Cell(1, 7).Range.Text = "到期日";
                    newTable.Cell(1, 8).Range.Font.Bold = 0;
                    newTable.Cell(1, 8).Range.Font.Size = 10;
                    newTable.Cell(1, 8).Range.Text = "是否被用于担保或存在其他使用限制";

                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 0;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 11;
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.FirstLineIndent = 22F;
                    wordDoc.Paragraphs.Last.Range.Text = "除上述列示的银行理财产品外，本公司并未购买其他由贵行发行的理财产品。";
                    wordDoc.Paragraphs.Add(ref Nothing);
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 1;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 11;
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.FirstLineIndent = 22F;
                    wordDoc.Paragraphs.Last.Range.Text = "14.其他";
                    wordDoc.Paragraphs.Add(ref Nothing);
                    wordApp.Selection.EndKey(ref unit, ref Nothing);
                    wordApp.Selection.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                    // A 1x1 table whose cell holds ten paragraph marks, giving an empty box
                    // several lines tall for free text.
                    newTable = wordDoc.Tables.Add(wordApp.Selection.Range, 1, 1, ref Nothing, ref Nothing);//建立一个新表 
                    newTable.Borders.Enable = 1;
                    // Left and top aligned, unlike the centred tables of the numbered sections.
                    newTable.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    newTable.Range.Cells.VerticalAlignment = WdCellVerticalAlignment.wdCellAlignVerticalTop;
                    newTable.Cell(1, 1).Range.Font.Bold = 0;
                    newTable.Cell(1, 1).Range.Font.Size = 10;
                    newTable.Cell(1, 1).Range.Text = "\r\r\r\r\r\r\r\r\r\r";
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 1;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 11;
                    // Indent 0 so the appendix title starts at the margin.
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.FirstLineIndent = 0F;
                    wordDoc.Paragraphs.Last.Range.Text = "附表 资金归集(资金池或其他资金管理)账户具体信息 ";
                    wordDoc.Paragraphs.Add(ref Nothing);
                    wordApp.Selection.EndKey(ref unit, ref Nothing);
                    wordApp.Selection.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                    // Appendix table: header plus three empty rows, left and top aligned.
                    newTable = wordDoc.Tables.Add(wordApp.Selection.Range, 4, 8, ref Nothing, ref Nothing);//建立一个新表 
                    newTable.Borders.Enable = 1;
                    newTable.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    newTable.Range.Cells.VerticalAlignment = WdCellVerticalAlignment.wdCellAlignVerticalTop;
                    newTable.Cell(1, 1).Range.Font.Bold = 0;
                    newTable.Cell(1, 1).Range.Font.Size = 10;
                    newTable.Cell(1, 1).Range.Text = "序号";
                    newTable.Cell(1, 2).Range.Font.Bold = 0;
                    newTable.Cell(1, 2).Range.Font.Size = 10;
                    newTable.Cell(1, 2).Range.Text = "资金提供机构名称(即拨入资金的具体机构)";
                    newTable.Cell(1, 3).Range.Font.Bold = 0;
                    newTable.Cell(1, 3).Range.Font.Size = 10;
                    newTable.Cell(1, 3).Range.Text = "资金提供机构账号";
                    newTable.Cell(1, 4).Range.Font.Bold = 0;
                    newTable.Cell(1, 4).Range.Font.Size = 10;
                    newTable.Cell(1, 4).Range.Text = "资金使用机构名称(即向该具体机构拨出资金)";
                    newTable.Cell(1, 5).Range.Font.Bold = 0;
                    newTable.Cell(1, 5).Range.Font.Size = 10;
                    newTable.Cell(1, 5).Range.Text = "资金使用机构账号";
                    newTable.Cell(1, 6).Range.Font.Bold = 0;
                    newTable.Cell(1, 6).Range.Font.Size = 10;
                    newTable.Cell(1, 6).Range.Text = "币种";
                    newTable.Cell(1, 7).Range.Font.Bold = 0;
                    newTable.Cell(1, 7).Range.Font.Size = 10;
                    newTable.Cell(1, 7).Range.Text = "截至函证基准日拨入或拨出资金余额(拨出填列正数，拨入填列负数)";
                    newTable.Cell(1, 8).Range.Font.Bold = 0;
                    newTable.Cell(1, 8).Range.Font.Size = 10;
                    newTable.Cell(1, 8).Range.Text = "备注";
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 1;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 11;
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.FirstLineIndent = 22F;
                    // The seal and signature labels are pushed right with leading spaces rather
                    // than by right alignment.
                    wordDoc.Paragraphs.Last.Range.Text = "                                              （预留印鉴）";
                    wordDoc.Paragraphs.Add(ref Nothing);
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 0;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 11;
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.FirstLineIndent = 22F;
                    // The 发函日期 from column 11 follows the 日期 label.
                    wordDoc.Paragraphs.Last.Range.Text = "                                               日期：" + dt.Rows[j][11];
                    wordDoc.Paragraphs.Add(ref Nothing);
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 0;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 11;
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.FirstLineIndent = 22F;
                    wordDoc.Paragraphs.Last.Range.Text = "                                               经办人：";
                    wordDoc.Paragraphs.Add(ref Nothing);
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 0;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 11;
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.FirstLineIndent = 22F;
                    wordDoc.Paragraphs.Last.Range.Text = "                                               职务：";
                    wordDoc.Paragraphs.Add(ref Nothing);
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 0;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 11;
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.FirstLineIndent = 22F;
                    wordDoc.Paragraphs.Last.Range.Text = "                                               电话：\r";
                    wordDoc.Paragraphs.Add(ref Nothing);
                    // This break is unconditional and inside each letter, so the bank's part
                    // always starts on a new page; the break between letters comes later.
                    Microsoft.Office.Interop.Word.Range wrdRng = wordDoc.Paragraphs.Last.Range;
                    object oPageBreak = Microsoft.Office.Interop.Word.WdBreakType.wdPageBreak;
                    wrdRng.InsertBreak(ref oPageBreak);
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 1;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 12;
                    // The thick underline is meant for this heading only; the next block sets
                    // Underline back to none for the 结论 label.
                    wordDoc.Paragraphs.Last.Range.Font.Underline = Microsoft.Office.Interop.Word.WdUnderline.wdUnderlineThick;
                    wordDoc.Paragraphs.Last.Range.Text = "以下由被询证银行填列";
                    wordDoc.Paragraphs.Add(ref Nothing);
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    wordDoc.Paragraphs.Last.Range.Font.Bold = 1;
                    wordDoc.Paragraphs.Last.Range.Font.Size = 11;
                    wordDoc.Paragraphs.Last.Range.Font.Underline = WdUnderline.wdUnderlineNone;
                    wordDoc.Paragraphs.Last.Range.ParagraphFormat.FirstLineIndent = 0F;
                    wordDoc.Paragraphs.Last.Range.Text = "结论";
                    wordDoc.Paragraphs.Add(ref Nothing);
                    wordApp.Selection.EndKey(ref unit, ref Nothing);
                    wordApp.Selection.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                    // Two rows, one column: row 1 for a matching reply, row 2 for listing
                    // differences.
                    newTable = wordDoc.Tables.Add(wordApp.Selection.Range, 2, 1, ref Nothing, ref Nothing);//建立一个新表 
                    newTable.Borders.Enable = 1;
                    newTable.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    newTable.Range.Cells.VerticalAlignment = WdCellVerticalAlignment.wdCellAlignVerticalTop;
                    newTable.Cell(1, 1).Range.Font.Bold = 0;
                    newTable.Cell(1, 1).Range.Font.Size = 10;
                    // Runs of \r and leading spaces lay out the reply block inside the cell: six
                    // blank lines, then the date and officer line, the reviewer line and the seal
                    // label.
                    newTable.Cell(1, 1).Range.Text = "经本行核对，所函证项目与本行记载信息相符。特此函复。\r\r\r\r\r\r                    年     月    日            经办人：       职务：       电话：\r                                               复核人：       职务：       电话：\r                                                        （银行盖章）";
                    newTable.Cell(2, 1).Range.Font.Bold = 0;
                    newTable.Cell(2, 1).Range.Font.Size = 10;
                    // Same layout with five blank lines after the heading sentence.
                    newTable.Cell(2, 1).Range.Text = "经本行核对，存在以下不符之处。\r\r\r\r\r                     年     月     日          经办人：      职务：      电话：\r                                               复核人：      职务：      电话：\r                                                         （银行盖章） ";
                    // Between-letter break, skipped after the last letter, as in the enterprise
                    // method.
                    if (j != dt.Rows.Count - 1)
                    {
                        // Reuses wrdRng and oPageBreak from the unconditional break above, now
                        // pointing at the empty paragraph after the 结论 table.
                        wrdRng = wordDoc.Paragraphs.Last.Range;
                        oPageBreak = Microsoft.Office.Interop.Word.WdBreakType.wdPageBreak;
                        wrdRng.InsertBreak(ref oPageBreak);
                    }
                    // Same pro progress value as the enterprise methods, for example 2/5 after the
                    // second of five letters.
                    WritePrivateProfileString("process", "pro", (j + 1) + "/" + dt.Rows.Count, path);
                    Thread.Sleep(100);
                }
                // Saved once after the loop, so a failure in any letter leaves no file; the
                // finally below still quits Word.
                wordDoc.SaveAs(ref filename, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing, ref Nothing);
                wordDoc.Close(ref Nothing, ref Nothing, ref Nothing);
                }
                finally
                {
                    wordApp.Quit(ref Nothing, ref Nothing, ref Nothing);
                }
                // Opened only when the save succeeded, after Word has quit.
                System.Diagnostics.Process.Start(filename.ToString());
            }
            DB_Close();
        }
        #endregion
        #region 银行询证函（NPOI方式）             
        /// <summary>
        /// NPOI counterpart of MakeBankWord. It builds the same sections, prints a sender line from
        /// column 10, and puts the 结论 table after a page break.
        /// </summary>
        private void MakeBankNPOI(string savepath, string sn)
        {
            string sSql = "";
            DB_Open();
            sSql = "SELECT distinct [函证号],[事务所名],[银行名],[事务所地址],[事务所收件人],[事务所邮编],[事务所电话],[事务所传真],[事务所EMAIL],[日期],[被审单位],[发函日期] FROM [银行函证]";
            DataTable dataTable = dataRecord(sSql);
            // Unlike MakeEnterpriseNPOI, the document, folder and file name are created only when
            // at least one header row exists.
            if (dataTable.Rows.Count > 0)
            {
                XWPFDocument doc = new XWPFDocument();
                if (!Directory.Exists(savepath)) Directory.CreateDirectory(savepath);
                // Same name pattern as the other generators: savepath + sn + 询证函 + yyMMddHHmm +
                // .doc, joined with no separator.
                string filePath = savepath + sn + "询证函" + DateTime.Now.ToString("yyMMddHHmm") + ".doc";
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    XWPFParagraph p2 = doc.CreateParagraph();
                    p2.Alignment = ParagraphAlignment.CENTER;
                    XWPFRun r2 = p2.CreateRun();
                    r2.IsBold = true;
                    r2.FontSize = 16;
                    r2.SetText("银行询证函");

                    XWPFParagraph p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.RIGHT;
                    XWPFRun r3 = p3.CreateRun();
                    r3.FontSize = 11;
                    r3.SetText("编号：" + dataTable.Rows[i][0]);

                    p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.LEFT;
                    r3 = p3.CreateRun();
                    r3.FontSize = 11;
                    r3.SetText(dataTable.Rows[i][2] + "：");

                    p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.LEFT;
                    p3.FirstLineIndent = 400;
                    r3 = p3.CreateRun();
                    r3.FontSize = 11;
                    // Same year extraction as MakeBankWord, with the same need for at least four
                    // characters in column 9's text.
                    r3.SetText("本公司聘请的" + dataTable.Rows[i][1] + "正在对本公司" + dataTable.Rows[i][9].ToString().Substring(0, 4) + "年度（或期间）的财务报表进行审计。按照[中国注册会计师审计准则][列明其他相关审计准则名称]的要求，应当询证本公司与贵行的相关信息。下列第1-14项及附表(如试用)信息出自本公司记录：");

                    p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.LEFT;
                    p3.FirstLineIndent = 400;
                    r3 = p3.CreateRun();
                    r3.FontSize = 11;
                    r3.SetText("（1）如与贵行记录相符，请在本函“结论”部分[签字和签章]或[签发电子签名] ；");
                    p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.LEFT;
                    p3.FirstLineIndent = 400;
                    r3 = p3.CreateRun();
                    r3.FontSize = 11;
                    r3.SetText("（2）如有不符，请在本函“结论”部分列明不符项目及具体内容，并[签字和签章]或[签发电子签名]。");
                    p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.LEFT;
                    p3.FirstLineIndent = 400;
                    r3 = p3.CreateRun();
                    r3.FontSize = 11;
                    r3.SetText("本公司谨授权贵行将回函直接寄至" + dataTable.Rows[i][1] + "[或直接转交" + dataTable.Rows[i][1] + "函证经办人]，地址及联系方式如下：");
                    p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.LEFT;
                    p3.FirstLineIndent = 400;
                    r3 = p3.CreateRun();
                    r3.FontSize = 11;
                    r3.SetText("回函地址：" + dataTable.Rows[i][3]);
                    p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.LEFT;
                    p3.FirstLineIndent = 400;
                    r3 = p3.CreateRun();
                    r3.FontSize = 11;
                    // Field order contact, phone, fax, postcode from columns 4, 6, 7 and 5,
                    // separated by runs of spaces.
                    r3.SetText("联系人：" + dataTable.Rows[i][4] + "                     电话：" + dataTable.Rows[i][6] + "                   传真：" + dataTable.Rows[i][7] + "                   邮编：" + dataTable.Rows[i][5]);
                    p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.LEFT;
                    p3.FirstLineIndent = 400;
                    r3 = p3.CreateRun();
                    r3.FontSize = 11;
                    r3.SetText("电子邮箱：" + dataTable.Rows[i][8]);
                    p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.LEFT;
                    p3.FirstLineIndent = 400;
                    r3 = p3.CreateRun();
                    r3.FontSize = 11;
                    r3.SetText("本公司谨授权贵行可从本公司××账戶支取办理本询证函回函服务的费用（如适用）。");
                    p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.LEFT;
                    p3.FirstLineIndent = 400;
                    r3 = p3.CreateRun();
                    r3.FontSize = 11;
                    r3.SetText("截至" + dataTable.Rows[i][9] + "（即“函证基准日”），本公司与贵行相关的信息 列示如下：");
                    p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.LEFT;
                    p3.FirstLineIndent = 400;
                    r3 = p3.CreateRun();
                    r3.FontSize = 11;
                    // Bold is set on this run only; each later paragraph gets a new run, and
                    // headings set IsBold again.
                    r3.IsBold = true;
                    r3.SetText("1．银行存款");
                    // Same five-part UNION as MakeBankWord, with the 函证号 passed once per
                    // placeholder in order.
                    DataTable dtTable = dataRecord(
                            "SELECT [账户名称1], [银行账号1], [币种1], [利率1],'' AS [账户类型] ,[余额1],'' AS [是否属于资金归集账户], '' AS [起始日期],'' AS [终止日期], [是否受限1], [备注1] FROM 银行函证 WHERE [函证号] = ? AND [银行账号1]<>'' UNION SELECT[账户名称2], [银行账号2], [币种2], [利率2],'' AS [账户类型] , [余额2],'' AS [是否属于资金归集账户],'' AS [起始日期],'' AS [终止日期], [是否受限2], [备注2] FROM 银行函证 WHERE [函证号] = " +
                            "? AND [银行账号2]<>'' UNION SELECT[账户名称3], [银行账号3], [币种3], [利率3],'' AS [账户类型] , [余额3],'' AS [是否属于资金归集账户],'' AS [起始日期],'' AS [终止日期], [是否受限3], [备注3] FROM 银行函证 WHERE [函证号] = " +
                            "? AND [银行账号3]<>'' UNION SELECT[账户名称4], [银行账号4], [币种4], [利率4],'' AS [账户类型] , [余额4],'' AS [是否属于资金归集账户],'' AS [起始日期],'' AS [终止日期], [是否受限4], [备注4] FROM 银行函证 WHERE [函证号] = " +
                            "? AND [银行账号4]<>'' UNION SELECT[账户名称5], [银行账号5], [币种5], [利率5],'' AS [账户类型] , [余额5],'' AS [是否属于资金归集账户],'' AS [起始日期],'' AS [终止日期], [是否受限5], [备注5] FROM 银行函证 WHERE [函证号] = " +
                            "? AND [银行账号5]<>''",
                            dataTable.Rows[i][0], dataTable.Rows[i][0], dataTable.Rows[i][0], dataTable.Rows[i][0], dataTable.Rows[i][0]);
                    // Eleven columns; rows are one header plus the records, with a minimum of two.
                    XWPFTable t1 = doc.CreateTable(dtTable.Rows.Count > 0 ? dtTable.Rows.Count + 1 : 2, 11);
                    t1.Width = 5000;
                    // Columns 1 and 5 are the 银行账号 and 账户余额 columns; only these two get an
                    // explicit width of 800.
                    t1.SetColumnWidth(1, 800);
                    t1.SetColumnWidth(5, 800);
                    t1.GetRow(0).GetCell(0).SetParagraph(SetCellText(doc, t1, "账户名称", false, 0));
                    t1.GetRow(0).GetCell(1).SetParagraph(SetCellText(doc, t1, "银行账号", false, 0));
                    t1.GetRow(0).GetCell(2).SetParagraph(SetCellText(doc, t1, "币种", false, 0));
                    t1.GetRow(0).GetCell(3).SetParagraph(SetCellText(doc, t1, "利率", false, 0));
                    t1.GetRow(0).GetCell(4).SetParagraph(SetCellText(doc, t1, "账户类型", false, 0));
                    t1.GetRow(0).GetCell(5).SetParagraph(SetCellText(doc, t1, "账户余额", false, 0));
                    t1.GetRow(0).GetCell(6).SetParagraph(SetCellText(doc, t1, "是否属于资金归集(资金池或其他资金管理)账户", false, 0));
                    t1.GetRow(0).GetCell(7).SetParagraph(SetCellText(doc, t1, "起始日期", false, 0));
                    t1.GetRow(0).GetCell(8).SetParagraph(SetCellText(doc, t1, "终止日期", false, 0));
                    t1.GetRow(0).GetCell(9).SetParagraph(SetCellText(doc, t1, "是否存在冻结、担保或其他使用限制（如是，请注明）", false, 0));
                    t1.GetRow(0).GetCell(10).SetParagraph(SetCellText(doc, t1, "备注", false, 0));
                    for (int Row = 0; Row < dtTable.Rows.Count; Row++)
                    {
                        for (int Col = 0; Col < dtTable.Columns.Count; Col++)
                        {
                            // Record Row fills table row Row + 1; cell indices are 0-based, so
                            // column Col maps to cell Col directly. ToString turns a DBNull value
                            // into an empty cell.
                            t1.GetRow(Row + 1).GetCell(Col).SetParagraph(SetCellText(doc, t1, dtTable.Rows[Row][Col].ToString(), false, 0));
                        }
                    }
                    p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.LEFT;
                    p3.FirstLineIndent = 400;
                    r3 = p3.CreateRun();
                    r3.FontSize = 11;
                    r3.SetText("除上述列示的银行存款（包括余额为零的存款账户）外，本公司并无在贵行的其他存款。");
                    p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.LEFT;
                    p3.FirstLineIndent = 400;
                    r3 = p3.CreateRun();
                    r3.FontSize = 11;
                    r3.IsBold = true;
                    r3.SetText("2．银行借款");
                    // Sections 2 to 13 produce header-only tables with two empty rows, as in the
                    // Word version; the headers go through SetCellText and no data is queried.
                    t1 = doc.CreateTable(3, 9);
                    t1.Width = 5000;
                    t1.GetRow(0).GetCell(0).SetParagraph(SetCellText(doc, t1, "借款人名称", false, 0));
                    t1.GetRow(0).GetCell(1).SetParagraph(SetCellText(doc, t1, "借款账号", false, 0));
                    t1.GetRow(0).GetCell(2).SetParagraph(SetCellText(doc, t1, "币种", false, 0));
                    t1.GetRow(0).GetCell(3).SetParagraph(SetCellText(doc, t1, "余额", false, 0));
                    t1.GetRow(0).GetCell(4).SetParagraph(SetCellText(doc, t1, "借款日期", false, 0));
                    t1.GetRow(0).GetCell(5).SetParagraph(SetCellText(doc, t1, "到期日期", false, 0));
                    t1.GetRow(0).GetCell(6).SetParagraph(SetCellText(doc, t1, "利率", false, 0));
                    t1.GetRow(0).GetCell(7).SetParagraph(SetCellText(doc, t1, "抵(质)押品/担保人", false, 0));
                    t1.GetRow(0).GetCell(8).SetParagraph(SetCellText(doc, t1, "备注", false, 0));
                    p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.LEFT;
                    p3.FirstLineIndent = 400;
                    r3 = p3.CreateRun();
                    r3.FontSize = 11;
                    r3.SetText("除上述列示的银行借款外，本公司并无自贵行的其他借款。");
                    p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.LEFT;
                    p3.FirstLineIndent = 400;
                    r3 = p3.CreateRun();
                    r3.FontSize = 11;
                    r3.IsBold = true;
                    // Runs of spaces mark the blanks for the period dates here, where the Word
                    // version uses underscores.
                    r3.SetText("3.自       年   月   日起至       年   月   日期间内注销的银行存款账户");
                    t1 = doc.CreateTable(3, 4);
                    t1.Width = 5000;
                    t1.GetRow(0).GetCell(0).SetParagraph(SetCellText(doc, t1, "账户名称", false, 0));
                    t1.GetRow(0).GetCell(1).SetParagraph(SetCellText(doc, t1, "银行账号", false, 0));
                    t1.GetRow(0).GetCell(2).SetParagraph(SetCellText(doc, t1, "币种", false, 0));
                    t1.GetRow(0).GetCell(3).SetParagraph(SetCellText(doc, t1, "注销账户日", false, 0));
                    p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.LEFT;
                    p3.FirstLineIndent = 400;
                    r3 = p3.CreateRun();
                    r3.FontSize = 11;
                    r3.SetText("除上述列示的注销账户外，本公司在此期间并未在贵行注销其他账户。");
                    p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.LEFT;
                    p3.FirstLineIndent = 400;
                    r3 = p3.CreateRun();
                    r3.FontSize = 11;
                    r3.IsBold = true;
                    r3.SetText("4.本公司作为委托人的委托贷款");
                    t1 = doc.CreateTable(3, 8);
                    t1.Width = 5000;
                    t1.GetRow(0).GetCell(0).SetParagraph(SetCellText(doc, t1, "账户名称", false, 0));
                    t1.GetRow(0).GetCell(1).SetParagraph(SetCellText(doc, t1, "银行结算账号", false, 0));
                    t1.GetRow(0).GetCell(2).SetParagraph(SetCellText(doc, t1, "资金借入方", false, 0));
                    t1.GetRow(0).GetCell(3).SetParagraph(SetCellText(doc, t1, "币种", false, 0));
                    t1.GetRow(0).GetCell(4).SetParagraph(SetCellText(doc, t1, "利率", false, 0));
                    t1.GetRow(0).GetCell(5).SetParagraph(SetCellText(doc, t1, "余额", false, 0));
                    t1.GetRow(0).GetCell(6).SetParagraph(SetCellText(doc, t1, "贷款起止日期", false, 0));
                    t1.GetRow(0).GetCell(7).SetParagraph(SetCellText(doc, t1, "备注", false, 0));
                    p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.LEFT;
                    p3.FirstLineIndent = 400;
                    r3 = p3.CreateRun();
                    r3.FontSize = 11;
                    r3.SetText("除上述列示的委托贷款外，本公司并无通过贵行办理的其他以本公司作为委托人的委托贷款。");
                    p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.LEFT;
                    p3.FirstLineIndent = 400;
                    r3 = p3.CreateRun();
                    r3.FontSize = 11;
                    r3.IsBold = true;
                    r3.SetText("5．本公司作为借款人的委托贷款");
                    t1 = doc.CreateTable(3, 8);
                    t1.Width = 5000;
                    t1.GetRow(0).GetCell(0).SetParagraph(SetCellText(doc, t1, "账户名称", false, 0));
                    t1.GetRow(0).GetCell(1).SetParagraph(SetCellText(doc, t1, "银行结算账号", false, 0));
                    t1.GetRow(0).GetCell(2).SetParagraph(SetCellText(doc, t1, "资金借出方", false, 0));
                    t1.GetRow(0).GetCell(3).SetParagraph(SetCellText(doc, t1, "币种", false, 0));
                    t1.GetRow(0).GetCell(4).SetParagraph(SetCellText(doc, t1, "利率", false, 0));
                    t1.GetRow(0).GetCell(5).SetParagraph(SetCellText(doc, t1, "余额", false, 0));
                    t1.GetRow(0).GetCell(6).SetParagraph(SetCellText(doc, t1, "贷款起止日期", false, 0));
                    t1.GetRow(0).GetCell(7).SetParagraph(SetCellText(doc, t1, "备注", false, 0));
                    p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.LEFT;
                    p3.FirstLineIndent = 400;
                    r3 = p3.CreateRun();
                    r3.FontSize = 11;
                    r3.SetText("除上述列示的委托贷款外，本公司并无通过贵行办理的其他以本公司作为借款人的委托贷款。");
                    p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.LEFT;
                    p3.FirstLineIndent = 400;
                    r3 = p3.CreateRun();
                    r3.FontSize = 11;
                    r3.IsBold = true;
                    r3.SetText("6．担保");
                    p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.LEFT;
                    p3.FirstLineIndent = 400;
                    r3 = p3.CreateRun();
                    r3.FontSize = 11;
                    r3.SetText("（1）本公司为其他单位提供的、以贵行为担保受益人的担保");
                    t1 = doc.CreateTable(3, 7);
                    t1.Width = 5000;
                    t1.GetRow(0).GetCell(0).SetParagraph(SetCellText(doc, t1, "被担保人", false, 0));
                    t1.GetRow(0).GetCell(1).SetParagraph(SetCellText(doc, t1, "担保方式", false, 0));
                    t1.GetRow(0).GetCell(2).SetParagraph(SetCellText(doc, t1, "币种", false, 0));
                    t1.GetRow(0).GetCell(3).SetParagraph(SetCellText(doc, t1, "担保金额", false, 0));
                    t1.GetRow(0).GetCell(4).SetParagraph(SetCellText(doc, t1, "担保到期日", false, 0));
                    t1.GetRow(0).GetCell(5).SetParagraph(SetCellText(doc, t1, "担保合同编号", false, 0));
                    t1.GetRow(0).GetCell(6).SetParagraph(SetCellText(doc, t1, "备注", false, 0));
                    p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.LEFT;
                    p3.FirstLineIndent = 400;
                    r3 = p3.CreateRun();
                    r3.FontSize = 11;
                    r3.SetText("除上述列示的担保外，本公司并无其他以贵行为担保受益人的担保。");

                    p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.LEFT;
                    p3.FirstLineIndent = 400;
                    r3 = p3.CreateRun();
                    r3.FontSize = 11;
                    r3.SetText("（2）贵行向本公司提供的担保（如保函业务、备用信用证业务等）");
                    t1 = doc.CreateTable(3, 7);
                    t1.Width = 5000;
                    t1.GetRow(0).GetCell(0).SetParagraph(SetCellText(doc, t1, "被担保人", false, 0));
                    t1.GetRow(0).GetCell(1).SetParagraph(SetCellText(doc, t1, "担保方式", false, 0));
                    t1.GetRow(0).GetCell(2).SetParagraph(SetCellText(doc, t1, "币种", false, 0));
                    t1.GetRow(0).GetCell(3).SetParagraph(SetCellText(doc, t1, "担保金额", false, 0));
                    t1.GetRow(0).GetCell(4).SetParagraph(SetCellText(doc, t1, "担保到期日", false, 0));
                    t1.GetRow(0).GetCell(5).SetParagraph(SetCellText(doc, t1, "担保合同编号", false, 0));
                    t1.GetRow(0).GetCell(6).SetParagraph(SetCellText(doc, t1, "备注", false, 0));
                    p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.LEFT;
                    p3.FirstLineIndent = 400;
                    r3 = p3.CreateRun();
                    r3.FontSize = 11;
                    r3.SetText("除上述列示的担保外，本公司并无贵行提供的其他担保。");

                    p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.LEFT;
                    p3.FirstLineIndent = 400;
                    r3 = p3.CreateRun();
                    r3.FontSize = 11;
                    r3.IsBold = true;
                    r3.SetText("7．本公司为出票人且由贵行承兑而尚未支付的银行承兑汇票");
                    t1 = doc.CreateTable(3, 7);
                    t1.Width = 5000;
                    t1.GetRow(0).GetCell(0).SetParagraph(SetCellText(doc, t1, "银行承兑汇票号码", false, 0));
                    t1.GetRow(0).GetCell(1).SetParagraph(SetCellText(doc, t1, "结算账户账号", false, 0));
                    t1.GetRow(0).GetCell(2).SetParagraph(SetCellText(doc, t1, "币种", false, 0));
                    t1.GetRow(0).GetCell(3).SetParagraph(SetCellText(doc, t1, "票面金额", false, 0));
                    t1.GetRow(0).GetCell(4).SetParagraph(SetCellText(doc, t1, "出票日", false, 0));
                    t1.GetRow(0).GetCell(5).SetParagraph(SetCellText(doc, t1, "到期日", false, 0));
                    t1.GetRow(0).GetCell(6).SetParagraph(SetCellText(doc, t1, "抵（质）押品", false, 0));
                    p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.LEFT;
                    p3.FirstLineIndent = 400;
                    r3 = p3.CreateRun();
                    r3.FontSize = 11;
                    r3.SetText("除上述列示的银行承兑汇票外，本公司并无由贵行承兑而尚未支付的其他银行承兑汇票。");

                    p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.LEFT;
                    p3.FirstLineIndent = 400;
                    r3 = p3.CreateRun();
                    r3.FontSize = 11;
                    r3.IsBold = true;
                    r3.SetText("8．本公司向贵行已贴现而尚未到期的商业汇票");
                    t1 = doc.CreateTable(3, 9);
                    t1.Width = 5000;
                    t1.GetRow(0).GetCell(0).SetParagraph(SetCellText(doc, t1, "商业汇票号码", false, 0));
                    t1.GetRow(0).GetCell(1).SetParagraph(SetCellText(doc, t1, "承兑人名称", false, 0));
                    t1.GetRow(0).GetCell(2).SetParagraph(SetCellText(doc, t1, "币种", false, 0));
                    t1.GetRow(0).GetCell(3).SetParagraph(SetCellText(doc, t1, "票面金额", false, 0));
                    t1.GetRow(0).GetCell(4).SetParagraph(SetCellText(doc, t1, "出票日", false, 0));
                    t1.GetRow(0).GetCell(5).SetParagraph(SetCellText(doc, t1, "到期日", false, 0));
                    t1.GetRow(0).GetCell(6).SetParagraph(SetCellText(doc, t1, "贴现日", false, 0));
                    t1.GetRow(0).GetCell(7).SetParagraph(SetCellText(doc, t1, "贴现率", false, 0));
                    t1.GetRow(0).GetCell(8).SetParagraph(SetCellText(doc, t1, "贴现净额", false, 0));
                    p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.LEFT;
                    p3.FirstLineIndent = 400;
                    r3 = p3.CreateRun();
                    r3.FontSize = 11;
                    r3.SetText("除上述列示的商业汇票外，本公司并无向贵行已贴现而尚未到期的其他商业汇票。");

                    p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.LEFT;
                    p3.FirstLineIndent = 400;
                    r3 = p3.CreateRun();
                    r3.FontSize = 11;
                    r3.IsBold = true;
                    r3.SetText("9．本公司为持票人且由贵行托收的商业汇票");
                    t1 = doc.CreateTable(3, 6);
                    t1.Width = 5000;
                    t1.GetRow(0).GetCell(0).SetParagraph(SetCellText(doc, t1, "商业汇票号码", false, 0));
                    t1.GetRow(0).GetCell(1).SetParagraph(SetCellText(doc, t1, "承兑人名称", false, 0));
                    t1.GetRow(0).GetCell(2).SetParagraph(SetCellText(doc, t1, "币种", false, 0));
                    t1.GetRow(0).GetCell(3).SetParagraph(SetCellText(doc, t1, "票面金额", false, 0));
                    t1.GetRow(0).GetCell(4).SetParagraph(SetCellText(doc, t1, "出票日", false, 0));
                    t1.GetRow(0).GetCell(5).SetParagraph(SetCellText(doc, t1, "到期日", false, 0));
                    p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.LEFT;
                    p3.FirstLineIndent = 400;
                    r3 = p3.CreateRun();
                    r3.FontSize = 11;
                    r3.SetText("除上述列示的商业汇票外，本公司并无由贵行托收的其他商业汇票。");

                    p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.LEFT;
                    p3.FirstLineIndent = 400;
                    r3 = p3.CreateRun();
                    r3.FontSize = 11;
                    r3.IsBold = true;
                    r3.SetText("10．本公司为申请人，由贵行开具的、未履行完毕的不可撤销信用证");
                    t1 = doc.CreateTable(3, 6);
                    t1.Width = 5000;
                    t1.GetRow(0).GetCell(0).SetParagraph(SetCellText(doc, t1, "信用证号码", false, 0));
                    t1.GetRow(0).GetCell(1).SetParagraph(SetCellText(doc, t1, "受益人", false, 0));
                    t1.GetRow(0).GetCell(2).SetParagraph(SetCellText(doc, t1, "币种", false, 0));
                    t1.GetRow(0).GetCell(3).SetParagraph(SetCellText(doc, t1, "信用证金额", false, 0));
                    t1.GetRow(0).GetCell(4).SetParagraph(SetCellText(doc, t1, "到期日", false, 0));
                    t1.GetRow(0).GetCell(5).SetParagraph(SetCellText(doc, t1, "未使用金额", false, 0));
                    p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.LEFT;
                    p3.FirstLineIndent = 400;
                    r3 = p3.CreateRun();
                    r3.FontSize = 11;
                    r3.SetText("除上述列示的不可撤销信用证外，本公司并无由贵行开具的、未履行完毕的其他不可撤销信用证。");

                    p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.LEFT;
                    p3.FirstLineIndent = 400;
                    r3 = p3.CreateRun();
                    r3.FontSize = 11;
                    r3.IsBold = true;
                    r3.SetText("11．本公司与贵行之间未履行完毕的外汇买卖合约");
                    t1 = doc.CreateTable(3, 7);
                    t1.Width = 5000;
                    t1.GetRow(0).GetCell(0).SetParagraph(SetCellText(doc, t1, "类别", false, 0));
                    t1.GetRow(0).GetCell(1).SetParagraph(SetCellText(doc, t1, "合约号码", false, 0));
                    t1.GetRow(0).GetCell(2).SetParagraph(SetCellText(doc, t1, "贵行卖出币种", false, 0));
                    t1.GetRow(0).GetCell(3).SetParagraph(SetCellText(doc, t1, "贵行买入币种", false, 0));
                    t1.GetRow(0).GetCell(4).SetParagraph(SetCellText(doc, t1, "未履行的合约买卖金额", false, 0));
                    t1.GetRow(0).GetCell(5).SetParagraph(SetCellText(doc, t1, "汇率", false, 0));
                    t1.GetRow(0).GetCell(6).SetParagraph(SetCellText(doc, t1, "收交日期", false, 0));
                    // Rows 1 and 2 of this table are pre-labelled with the two trade directions.
                    t1.GetRow(1).GetCell(0).SetParagraph(SetCellText(doc, t1, "贵行卖予本公司", false, 0));
                    t1.GetRow(2).GetCell(0).SetParagraph(SetCellText(doc, t1, "本公司卖予贵行", false, 0));
                    p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.LEFT;
                    p3.FirstLineIndent = 400;
                    r3 = p3.CreateRun();
                    r3.FontSize = 11;
                    r3.SetText("除上述列示的外汇买卖合约外，本公司并无与贵行之间未履行完毕的其他外汇买卖合约。");

                    p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.LEFT;
                    p3.FirstLineIndent = 400;
                    r3 = p3.CreateRun();
                    r3.FontSize = 11;
                    r3.IsBold = true;
                    r3.SetText("12．本公司存放于贵行托管的证券或其他产权文件");
                    t1 = doc.CreateTable(3, 5);
                    t1.Width = 5000;
                    t1.GetRow(0).GetCell(0).SetParagraph(SetCellText(doc, t1, "证券或其他产权文件名称", false, 0));
                    t1.GetRow(0).GetCell(1).SetParagraph(SetCellText(doc, t1, "证券代码或产权文件编号", false, 0));
                    t1.GetRow(0).GetCell(2).SetParagraph(SetCellText(doc, t1, "数量", false, 0));
                    t1.GetRow(0).GetCell(3).SetParagraph(SetCellText(doc, t1, "币种", false, 0));
                    t1.GetRow(0).GetCell(4).SetParagraph(SetCellText(doc, t1, "金额", false, 0));
                    p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.LEFT;
                    p3.FirstLineIndent = 400;
                    r3 = p3.CreateRun();
                    r3.FontSize = 11;
                    r3.SetText("除上述列示的证券或其他产权文件外，本公司并无存放于贵行托管的其他证券或其他产权文件。");

                    p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.LEFT;
                    p3.FirstLineIndent = 400;
                    r3 = p3.CreateRun();
                    r3.FontSize = 11;
                    r3.IsBold = true;
                    r3.SetText("13.本公司购买的由贵行发行的未到期银行理财产品");
                    t1 = doc.CreateTable(3, 8);
                    t1.Width = 5000;
                    t1.GetRow(0).GetCell(0).SetParagraph(SetCellText(doc, t1, "产品名称", false, 0));
                    t1.GetRow(0).GetCell(1).SetParagraph(SetCellText(doc, t1, "产品类型(封闭式/开放式)", false, 0));
                    t1.GetRow(0).GetCell(2).SetParagraph(SetCellText(doc, t1, "币种", false, 0));
                    t1.GetRow(0).GetCell(3).SetParagraph(SetCellText(doc, t1, "持有份额", false, 0));
                    t1.GetRow(0).GetCell(4).SetParagraph(SetCellText(doc, t1, "产品净值", false, 0));
                    t1.GetRow(0).GetCell(5).SetParagraph(SetCellText(doc, t1, "购买日", false, 0));
                    t1.GetRow(0).GetCell(6).SetParagraph(SetCellText(doc, t1, "到期日", false, 0));
                    t1.GetRow(0).GetCell(7).SetParagraph(SetCellText(doc, t1, "是否被用于担保或存在其他使用限制", false, 0));
                    p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.LEFT;
                    p3.FirstLineIndent = 400;
                    r3 = p3.CreateRun();
                    r3.FontSize = 11;
                    r3.SetText("除上述列示的银行理财产品外，本公司并未购买其他由贵行发行的理财产品。");

                    p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.LEFT;
                    p3.FirstLineIndent = 400;
                    r3 = p3.CreateRun();
                    r3.FontSize = 11;
                    r3.IsBold = true;
                    r3.SetText("14.其他");
                    // A 1x1 table whose row is given height 5000 to leave an empty box for free
                    // text, where the Word version uses ten paragraph marks.
                    t1 = doc.CreateTable(1, 1);
                    t1.Width = 5000;
                    t1.Rows[0].Height = 5000;
                    // The first paragraph is an empty spacer; the second carries the appendix
                    // title in bold 12 points.
                    p3 = doc.CreateParagraph();
                    p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.LEFT;
                    r3 = p3.CreateRun();
                    r3.FontSize = 12;
                    r3.IsBold = true;
                    r3.SetText("附表  资金归集（资金池或其他资金管理）账户具体信息");
                    t1 = doc.CreateTable(4, 8);
                    t1.Width = 5000;
                    t1.GetRow(0).GetCell(0).SetParagraph(SetCellText(doc, t1, "序号", false, 0));
                    t1.GetRow(0).GetCell(1).SetParagraph(SetCellText(doc, t1, "资金提供机构名称(即拨入资金的具体机构)", false, 0));
                    t1.GetRow(0).GetCell(2).SetParagraph(SetCellText(doc, t1, "资金提供机构账号", false, 0));
                    t1.GetRow(0).GetCell(3).SetParagraph(SetCellText(doc, t1, "资金使用机构名称(即向该具体机构拨出资金)", false, 0));
                    t1.GetRow(0).GetCell(4).SetParagraph(SetCellText(doc, t1, "资金使用机构账号", false, 0));
                    t1.GetRow(0).GetCell(5).SetParagraph(SetCellText(doc, t1, "币种", false, 0));
                    t1.GetRow(0).GetCell(6).SetParagraph(SetCellText(doc, t1, "截至函证基准日拨入或拨出资金余额(拨出填列正数，拨入填列负数)", false, 0));
                    t1.GetRow(0).GetCell(7).SetParagraph(SetCellText(doc, t1, "备注", false, 0));
                    // Three empty spacer paragraphs, then a fourth that carries the right-aligned
                    // sender line.
                    p3 = doc.CreateParagraph();
                    p3 = doc.CreateParagraph();
                    p3 = doc.CreateParagraph();
                    p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.RIGHT;
                    p3.FirstLineIndent = 400;
                    r3 = p3.CreateRun();
                    r3.FontSize = 11;
                    r3.SetText("发函单位：" + dataTable.Rows[i][10]);
                    p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.RIGHT;
                    p3.FirstLineIndent = 400;
                    r3 = p3.CreateRun();
                    r3.FontSize = 11;
                    r3.SetText("（预留印鉴）");
                    p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.RIGHT;
                    p3.FirstLineIndent = 400;
                    r3 = p3.CreateRun();
                    r3.FontSize = 11;
                    // Column 11 (发函日期) supplies the date line under the seal label.
                    r3.SetText("日期：" + dataTable.Rows[i][11]);
                    p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.RIGHT;
                    p3.FirstLineIndent = 400;
                    r3 = p3.CreateRun();
                    r3.FontSize = 11;
                    r3.SetText("经办人：\t");
                    p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.RIGHT;
                    p3.FirstLineIndent = 400;
                    r3 = p3.CreateRun();
                    r3.FontSize = 11;
                    r3.SetText("职务：\t");
                    p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.RIGHT;
                    p3.FirstLineIndent = 400;
                    r3 = p3.CreateRun();
                    r3.FontSize = 11;
                    r3.SetText("电话：\t");
                    p3 = doc.CreateParagraph();
                    // The page break run comes first in this paragraph, so the heading that follows
                    // it in the same paragraph starts the bank's part on a new page.
                    p3.CreateRun().AddBreak(BreakType.PAGE);
                    // Alignment and indent are set after the break run was added; they apply to
                    // the whole paragraph, heading included.
                    p3.Alignment = ParagraphAlignment.CENTER;
                    p3.FirstLineIndent = 400;
                    r3 = p3.CreateRun();
                    r3.FontSize = 12;
                    r3.IsBold = true;
                    r3.SetText("以下由被询证银行填列");
                    // 结论 label on a fresh run without bold.
                    p3 = doc.CreateParagraph();
                    p3.Alignment = ParagraphAlignment.LEFT;
                    r3 = p3.CreateRun();
                    r3.FontSize = 11;
                    r3.SetText("结论");
                    // Two rows of height 2500, one per reply option, each filled through
                    // SetCellLineText.
                    t1 = doc.CreateTable(2, 1);
                    t1.Width = 5000;
                    t1.Rows[0].Height = 2500;
                    t1.Rows[1].Height = 2500;
                    // First cell: a bold statement, eight blank lines, then three right-aligned
                    // lines for the date and officer, the reviewer and the bank's seal.
                    List<LineText> sList = new List<LineText>();
                    sList.Add(new LineText("经本行核对，所函证项目与本行记载信息相符。特此函复。", true, 1));
                    sList.Add(new LineText("", false, 1));
                    sList.Add(new LineText("", false, 1));
                    sList.Add(new LineText("", false, 1));
                    sList.Add(new LineText("", false, 1));
                    sList.Add(new LineText("", false, 1));
                    sList.Add(new LineText("", false, 1));
                    sList.Add(new LineText("", false, 1));
                    sList.Add(new LineText("", false, 1));
                    sList.Add(new LineText("             年     月    日          经办人：       职务：        电话：\t\t", false, 2));
                    sList.Add(new LineText("复核人：       职务：        电话：\t\t", false, 2));
                    sList.Add(new LineText("（银行盖章）\t\t\t", false, 2));
                    // Row 0, column 0 goes both to SetCellLineText and to GetRow(0).GetCell(0),
                    // keeping all lines of the first reply in one cell.
                    t1.GetRow(0).GetCell(0).SetParagraph(SetCellLineText(doc, t1, 0, 0, sList));
                    // Second cell: nine blank lines instead of eight, otherwise the same layout.
                    sList = new List<LineText>();
                    sList.Add(new LineText("经本行核对，存在以下不符之处。", true, 1));
                    sList.Add(new LineText("", false, 1));
                    sList.Add(new LineText("", false, 1));
                    sList.Add(new LineText("", false, 1));
                    sList.Add(new LineText("", false, 1));
                    sList.Add(new LineText("", false, 1));
                    sList.Add(new LineText("", false, 1));
                    sList.Add(new LineText("", false, 1));
                    sList.Add(new LineText("", false, 1));
                    sList.Add(new LineText("", false, 1));
                    sList.Add(new LineText("             年     月    日          经办人：       职务：        电话：\t\t", false, 2));
                    sList.Add(new LineText("复核人：       职务：        电话：\t\t", false, 2));
                    sList.Add(new LineText("(银行盖章)\t\t\t", false, 2));
                    // Row 1, column 0 is given to both calls, so every line of the second reply
                    // stays in the second row.
                    t1.GetRow(1).GetCell(0).SetParagraph(SetCellLineText(doc, t1, 1, 0, sList));
                    // Page break only between letters, in a paragraph of its own after the 结论
                    // table.
                    if (i != dataTable.Rows.Count - 1)
                    {
                        p3 = doc.CreateParagraph();
                        p3.CreateRun().AddBreak(BreakType.PAGE);
                    }
                    WritePrivateProfileString("process", "pro", (i + 1) + "/" + dataTable.Rows.Count, path);
                    Thread.Sleep(100);
                }
                // FileMode.Create truncates an existing file of the same name, for example one
                // from an earlier run in the same minute.
                FileStream sw = new FileStream(filePath, FileMode.Create);
                doc.Write(sw);
                sw.Close();
                Process.Start(filePath);
            }
            DB_Close();
        }
        #endregion
        /// <summary>
        /// Opens a new Jet 4.0 connection to the file 函证.DLL in an AdtSystem folder beside the
        /// application's folder: for an executable in X\App the data source is X\AdtSystem\函证.DLL.
        /// Each call replaces Cnn. The Jet 4.0 provider exists only for 32-bit processes, so Open
        /// succeeds only when the application runs as 32-bit. Open throws when the file cannot be
        /// opened, and the generators let that exception reach their caller.
        /// </summary>
        private void DB_Open()
        {
            string strCon = "Provider = Microsoft.Jet.OLEDB.4.0;Data Source =" + Directory.GetParent(Application.StartupPath).FullName + "\\AdtSystem\\函证.DLL";
            Cnn = new OleDbConnection(strCon);
            Cnn.Open();
        }
        private void DB_Close()
        {
            // Close and Dispose happen only when the connection is open. Cnn must have been set by
            // DB_Open first, because a null Cnn throws here.
            if (Cnn.State == ConnectionState.Open)
            {
                Cnn.Close();
                Cnn.Dispose();
            }
        }
        /// <summary>
        /// Runs one query on the shared Cnn and returns its first result table. Each value becomes
        /// an OleDb parameter; OleDb ignores the names and binds by order, so values must follow
        /// the order of the ? marks and a repeated placeholder needs a repeated value. AddWithValue
        /// takes each parameter's type from the value's .NET type. Cnn must already be open from
        /// DB_Open.
        /// </summary>
        private DataTable dataRecord(string strSQL, params object[] values)
        {
            OleDbDataAdapter da = new OleDbDataAdapter(strSQL, Cnn);
            foreach (object v in values) da.SelectCommand.Parameters.AddWithValue("?", v);
            DataSet ds = new DataSet();
            // Fill leaves an already-open connection open, which is why several queries can run
            // between DB_Open and DB_Close.
            da.Fill(ds);
            da.Dispose();
            // A query that matches nothing returns a table with zero rows, which every caller
            // checks through Rows.Count before building letters or table rows.
            return ds.Tables[0];
        }
        /// <summary>
        /// Rewrites the INI file from scratch: an existing file is deleted, then each string is
        /// written as one line in order through a StreamWriter with its default UTF-8 encoding.
        /// Because the file is recreated, any key written earlier survives only if it is among
        /// strs.
        /// </summary>
        private void WriteIni(string[] strs)
        {
            if (File.Exists(path)) File.Delete(path);
            using (FileStream temp = new FileStream(path, FileMode.Append))
            {
                StreamWriter sw = new StreamWriter(temp);
                foreach (string x in strs) { sw.WriteLine(x); }
                // Closing the StreamWriter also closes temp, so the following Close and the using
                // block's Dispose do nothing further.
                sw.Close();
                temp.Close();
            }
        }
        private void button1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs the bank NPOI generator directly, whatever the command-line arguments, with the
        /// same INI settings and [process] keys as Form1_Load. NameStart is passed as read, so any
        /// spaces in it stay in the file name, whereas MakeLetters removes them. The output folder
        /// is not created here; MakeBankNPOI creates it when there are rows.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // As in Form1_Load, Application.Exit does not stop this method, so it returns
            // right after.
            if (!File.Exists(path))
            {
                MessageBox.Show("HZ2021.Ini文件不存在，请核实后再试！", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Application.Exit();
                return;
            }
            StringBuilder sb = new StringBuilder(100);
            // Buffers of 100 characters return at most 99 characters of Path and NameStart; longer
            // values come back cut.
            GetPrivateProfileString("File", "Path", "", sb, 100, path);
            StringBuilder st = new StringBuilder(100);
            GetPrivateProfileString("File", "NameStart", "", st, 100, path);
            try
            {
                // Start before generation, HZOK only after MakeBankNPOI returns, then End and an
                // empty ErrorInf.
                WritePrivateProfileString("process", "Start", "OK", path);
                MakeBankNPOI(sb.ToString(), st.ToString());
                WritePrivateProfileString("process", "HZOK", "OK", path);
                WritePrivateProfileString("process", "End", "OK", path);
                WritePrivateProfileString("process", "ErrorInf", "", path);
            }
            catch (Exception ex)
            {
                // On failure End is still OK and ErrorInf carries the exception message; HZOK is
                // not written.
                WritePrivateProfileString("process", "End", "OK", path);
                WritePrivateProfileString("process", "ErrorInf", ex.Message, path);
                MessageBox.Show("创建Word文档出错，请使用其他方法再试！", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                // In every case the output folder opens in Explorer and the application exits.
                Process.Start("explorer.exe", sb.ToString());
                Application.Exit();
            }
        }
        /// <summary>
        /// Picks one of the four generators from the first command-line argument: character 0
        /// chooses the letter type (0 enterprise, 1 bank) and character 2 the engine (1 Word
        /// automation, 2 NPOI); character 1 is skipped. Example: 1,2 gives a = 1 and b = 2 and runs
        /// MakeBankNPOI. Any other combination generates nothing and returns normally. arguments[0]
        /// needs at least three characters, otherwise Substring throws ArgumentOutOfRangeException,
        /// which Form1_Load catches.
        /// </summary>
        private void MakeLetters(string savepath, string sn)
        {
            string a = arguments[0].Substring(0, 1);
            string b = arguments[0].Substring(2, 1);
            // All spaces are removed from the name prefix: a NameStart of A B C gives ABC.
            string sn2 = sn.Replace(" ", "");
            if (a == "0" && b == "1")
            {
                MakeEnterpriseWord(savepath, sn2);
            }
            else if (a == "0" && b == "2")
            {
                MakeEnterpriseNPOI(savepath, sn2);
            }
            else if (a == "1" && b == "1")
            {
                MakeBankWord(savepath, sn2);
            }
            else if (a == "1" && b == "2")
            {
                MakeBankNPOI(savepath, sn2);
            }
        }

        /// <summary>
        /// Drives the whole run as soon as the form loads: checks that HZ2021.ini exists, reads
        /// [File] Path and NameStart, ensures the output folder exists, runs MakeLetters when
        /// arguments were given, records the outcome under [process], then opens the folder in
        /// Explorer and exits. With no arguments it still writes End and an empty ErrorInf and
        /// opens the folder.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // Application.Exit returns to the caller, so the method returns right after it when
            // the INI file is missing.
            if (!File.Exists(path))
            {
                MessageBox.Show("HZ2021.Ini文件不存在，请核实后再试！", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Application.Exit();
                return;
            }
            StringBuilder sb = new StringBuilder(2048);
            // A 2048-character buffer returns up to 2047 characters of the Path value.
            GetPrivateProfileString("File", "Path", "", sb, 2048, path);
            // The folder is created before the try block; each generator checks it again before
            // saving.
            if (!Directory.Exists(sb.ToString())) Directory.CreateDirectory(sb.ToString());
            StringBuilder st = new StringBuilder(2048);
            // [File] NameStart becomes the file name prefix after MakeLetters removes its spaces.
            GetPrivateProfileString("File", "NameStart", "", st, 2048, path);
            try
            {                
                if (arguments.Count > 0)
                {
                    // Start is written only when arguments are present. HZOK follows only if
                    // MakeLetters returns without an exception.
                    WritePrivateProfileString("process", "Start", "OK", path);
                    // Any exception from the chosen generator, including a failed Substring on a
                    // short argument, lands in the catch below.
                    MakeLetters(sb.ToString(), st.ToString());
                    WritePrivateProfileString("process", "HZOK", "OK", path);
                }
                // End and an empty ErrorInf mark a finished run, written even when no arguments
                // were given and nothing was generated.
                WritePrivateProfileString("process", "End", "OK", path);
                WritePrivateProfileString("process", "ErrorInf", "", path);
            }
            catch (Exception ex)
            {
                // Failure path: End is still OK and ErrorInf holds the message, so success and
                // failure differ in ErrorInf and in whether HZOK was written, not in End.
                WritePrivateProfileString("process", "End", "OK", path);
                WritePrivateProfileString("process", "ErrorInf", ex.Message, path);
                MessageBox.Show("创建Word文档出错，请使用其他方法再试！", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                // Runs after both success and failure: Explorer opens the output folder and the
                // application exits.
                Process.Start("explorer.exe", sb.ToString());
                Application.Exit();
            }
        }
    }
}
