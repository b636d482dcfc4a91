/*
 * Runs the built program as a separate process and checks only what it leaves behind: files in the
 * output folder, the [process] section of HZ2021.ini, and the text it printed. Each test uses a
 * fresh ProgramRun and fills the 往来函证 or 银行函证 table through Enterprise or Bank. It then passes a
 * "letter,method" pair, where 0 is the enterprise letter, 1 the bank letter, 1 the Word path and 2
 * the NPOI path. Word-path documents are read as text lines, with "\f" marking a page break;
 * NPOI-path documents are opened with XWPFDocument.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using NPOI.OpenXmlFormats.Wordprocessing;
using NPOI.XWPF.UserModel;
using Xunit;

namespace MakeConfirmation.Tests
{
    /// <summary>
    /// Starts MakeConfirmation.exe with mono under the X display, one run at a time (message boxes
    /// are answered on the one display).
    /// </summary>
    public class ProgramTests
    {
        /// <summary>
        /// Header row of the enterprise detail table as the Word path writes it: the four cell
        /// texts joined by tabs, so the detail rows after it can be found by index.
        /// </summary>
        const string TableHeader = "截止日期\t贵公司欠\t欠贵公司\t备注";

        /// <summary>
        /// Rows sharing a 函证号 form one letter with several detail lines; empty arguments are stored
        /// as empty strings.
        /// </summary>
        static void Enterprise(ProgramRun run, string number, string company, string date, string owed, string owing, string note)
        {
            run.Insert("往来函证", "函证号=" + number, "往来单位名称=" + company, "事务所名=信达会计师事务所", "事务所地址=北京路1号",
                       "事务所收件人=张三", "事务所邮编=100001", "事务所电话=010-1", "事务所传真=010-2", "事务所EMAIL=a@b.c",
                       "被审单位=乙公司", "发函日期=2022-01-10", "日期=" + date, "贵公司欠=" + owed, "欠贵公司=" + owing, "备注=" + note);
        }

        /// <summary>
        /// Q001 with two detail lines and Q002 with none.
        /// </summary>
        static ProgramRun EnterpriseLetters()
        {
            ProgramRun run = new ProgramRun();
            Enterprise(run, "Q001", "甲公司", "2021-12-31", "1000", "", "货款");
            Enterprise(run, "Q001", "甲公司", "2021-12-31", "", "500", "预付");
            // Q002 has no date or amounts, so its detail table holds a single all-empty row.
            Enterprise(run, "Q002", "丙公司", "", "", "", "");
            return run;
        }

        static void Bank(ProgramRun run, string number, params string[] accounts)
        {
            // The fixed columns come first; Concat appends the numbered account columns so that
            // one Insert writes the whole row.
            run.Insert("银行函证", new[] { "函证号=" + number, "事务所名=信达会计师事务所", "银行名=工商银行", "事务所地址=北京路1号",
                       "事务所收件人=张三", "事务所邮编=100001", "事务所电话=010-1", "事务所传真=010-2", "事务所EMAIL=a@b.c",
                       "日期=2021-12-31", "被审单位=乙公司", "发函日期=2022-01-10" }.Concat(accounts).ToArray());
        }

        /// <summary>
        /// B001 with accounts in slots 1 and 3 and an empty slot 2, and B002 with one account.
        /// </summary>
        static ProgramRun BankLetters()
        {
            ProgramRun run = new ProgramRun();
            // Slot 2 has a name but an empty account number, and the tests expect that slot to be
            // left out of the letter.
            Bank(run, "B001", "账户名称1=基本户", "银行账号1=6222001", "币种1=人民币", "余额1=12345.67",
                 "账户名称2=空户", "银行账号2=", "账户名称3=美元户", "银行账号3=6222003", "币种3=美元", "余额3=890");
            Bank(run, "B002", "账户名称1=一般户", "银行账号1=6222100", "币种1=人民币", "余额1=5");
            return run;
        }

        static XWPFDocument Npoi(string path)
        {
            using (FileStream stream = File.OpenRead(path))
                return new XWPFDocument(stream);
        }

        static int PageBreaks(XWPFDocument doc)
        {
            // Counts every w:br of page type in the runs of body paragraphs; doc.Paragraphs does
            // not include paragraphs inside table cells.
            return doc.Paragraphs.SelectMany(p => p.Runs).SelectMany(r => r.GetCTR().Items.OfType<CT_Br>()).Count(b => b.type == ST_BrType.page);
        }

        [Fact]
        public void EnterpriseLettersThroughWord()
        {
            using (ProgramRun run = EnterpriseLetters())
            {
                run.Run("0,1");
                string[] lines = File.ReadAllLines(Assert.Single(run.Documents()));
                Assert.Equal(2, lines.Count(l => l == "企业询证函"));
                // The Q001 line, the single page break and the Q002 line must appear in that
                // order.
                int first = Array.IndexOf(lines, "发函号：Q001"), pageBreak = Array.IndexOf(lines, "\f"), second = Array.IndexOf(lines, "发函号：Q002");
                Assert.True(first < pageBreak && pageBreak < second, first + " " + pageBreak + " " + second);
                Assert.Single(lines, l => l == "\f");
                Assert.Contains("甲公司：", lines);
                Assert.Contains("丙公司：", lines);

                int table = Array.IndexOf(lines, TableHeader);
                // The three lines after Q001's header are its two detail rows, where an empty
                // amount becomes an empty field between tabs (for example 1000 owed, nothing
                // owing), followed by the first paragraph after the table.
                Assert.Equal(new[] { "2021-12-31\t1000\t\t货款", "2021-12-31\t\t500\t预付", "2. 其他事项" }, lines.Skip(table + 1).Take(3));
                table = Array.LastIndexOf(lines, TableHeader);
                // LastIndexOf finds Q002's header; its one row has four empty cells, which gives
                // three tabs.
                Assert.Equal(new[] { "\t\t\t", "2. 其他事项" }, lines.Skip(table + 1).Take(2));
                // Both letters are done, so pro reads 2/2.
                Assert.Equal("2/2", run.Process("pro"));
                Assert.Equal("OK", run.Process("HZOK"));
            }
        }

        [Fact]
        public void EnterpriseLettersThroughNpoiReadTheIniAndReportProgress()
        {
            using (ProgramRun run = EnterpriseLetters())
            {
                string printed = run.Run("0,2");
                string document = Assert.Single(run.Documents());
                // NameStart without its spaces, then 询证函 and the minute.
                Assert.Matches("^测试询证函[0-9]{10}\\.doc$", Path.GetFileName(document));
                // Process.Start in the program only prints "open: " lines, so the document and the
                // output folder are checked in the printed text.
                Assert.Contains("open: " + document, printed);
                Assert.Contains("open: explorer.exe " + run.Output, printed);

                XWPFDocument doc = Npoi(document);
                string[] paragraphs = doc.Paragraphs.Select(p => p.Text).ToArray();
                Assert.Equal(2, paragraphs.Count(p => p == "企业询证函"));
                Assert.Contains("函证号：Q001", paragraphs);
                Assert.Contains("函证号：Q002", paragraphs);
                Assert.Contains("丙公司：", paragraphs);
                // The second letter starts on a new page.
                Assert.Equal(1, PageBreaks(doc));
                // Each letter has its detail table and its reply table.
                Assert.Equal(4, doc.Tables.Count);
                // NPOI counts rows and cells from 0, unlike the Word path's Cell(Row, Column).
                // Table 0 is Q001's detail table (header plus two rows), and table 2 is Q002's
                // detail table (header plus one empty row).
                Assert.Equal(3, doc.Tables[0].Rows.Count);
                Assert.Equal("1000", doc.Tables[0].GetRow(1).GetCell(1).GetText());
                Assert.Equal("500", doc.Tables[0].GetRow(2).GetCell(2).GetText());
                Assert.Equal(2, doc.Tables[2].Rows.Count);

                // The [File] lines stay as written, and the run appends [process] with its keys in
                // this order; ErrorInf is empty after a successful run.
                Assert.Equal(new[] { "[File]", "Path=" + run.Output, "NameStart=测 试", "[process]", "Start=OK", "pro=2/2", "HZOK=OK", "End=OK", "ErrorInf=" },
                             File.ReadAllLines(Path.Combine(run.Client, "HZ2021.ini")));
            }
        }

        [Fact]
        public void BankLettersThroughWordListOnlyTheFilledAccountSlots()
        {
            using (ProgramRun run = BankLetters())
            {
                run.Run("1,1");
                string[] lines = File.ReadAllLines(Assert.Single(run.Documents()));
                Assert.Equal(2, lines.Count(l => l == "银行询证函"));
                Assert.Contains("编号：B001", lines);
                Assert.Contains("编号：B002", lines);
                Assert.Contains(lines, l => l.StartsWith("本公司聘请的信达会计师事务所正在对本公司2021年度"));
                // The bank's part of each letter starts on a page of its own; one more break
                // between the letters.
                Assert.Equal(3, lines.Count(l => l == "\f"));
                Assert.Equal(2, lines.Count(l => l == "以下由被询证银行填列"));

                int table = Array.FindIndex(lines, l => l.StartsWith("账户名称\t银行账号"));
                // Account rows run from the header to the paragraph starting 除上述 that follows the
                // table.
                string[] accounts = lines.Skip(table + 1).TakeWhile(l => !l.StartsWith("除上述")).ToArray();
                // Rows are compared after an ordinal sort, so the test does not depend on slot
                // order. Each row has 11 cells: name, number and currency, two empty cells, the
                // balance, then five empty cells.
                Assert.Equal(new[] { "基本户\t6222001\t人民币\t\t\t12345.67\t\t\t\t\t", "美元户\t6222003\t美元\t\t\t890\t\t\t\t\t" }, accounts.OrderBy(a => a, StringComparer.Ordinal));
                Assert.DoesNotContain(lines, l => l.Contains("空户"));
                Assert.Equal("2/2", run.Process("pro"));
            }
        }

        [Fact]
        public void BankLettersThroughNpoiListOnlyTheFilledAccountSlots()
        {
            using (ProgramRun run = BankLetters())
            {
                run.Run("1,2");
                XWPFDocument doc = Npoi(Assert.Single(run.Documents()));
                string[] paragraphs = doc.Paragraphs.Select(p => p.Text).ToArray();
                Assert.Contains("编号：B001", paragraphs);
                Assert.Contains("编号：B002", paragraphs);
                Assert.Contains(paragraphs, p => p.StartsWith("本公司聘请的信达会计师事务所正在对本公司2021年度"));
                // As in the Word version: the bank's part of each letter on a page of its own, and
                // one more break between the letters.
                Assert.Equal(3, PageBreaks(doc));

                // Account tables are the ones whose first row has 11 cells; there is one per
                // letter.
                XWPFTable[] accountTables = doc.Tables.Where(t => t.GetRow(0).GetTableCells().Count == 11).ToArray();
                Assert.Equal(2, accountTables.Length);
                string[] numbers = accountTables[0].Rows.Skip(1).Select(r => r.GetCell(1).GetText()).OrderBy(n => n).ToArray();
                Assert.Equal(new[] { "6222001", "6222003" }, numbers);
                Assert.Equal("6222100", accountTables[1].GetRow(1).GetCell(1).GetText());
                Assert.DoesNotContain(doc.Tables.SelectMany(t => t.Rows).SelectMany(r => r.GetTableCells()), c => c.GetText() == "空户");
                Assert.Equal("2/2", run.Process("pro"));
            }
        }

        [Fact]
        public void NoArgumentAPairThatMatchesNothingAndAnEmptyTableBuildNothing()
        {
            using (ProgramRun run = new ProgramRun())
            {
                // With no argument the program still writes End=OK and an empty ErrorInf, but
                // never writes Start.
                run.Run("");
                Assert.Equal("OK", run.Process("End"));
                Assert.Equal("", run.Process("ErrorInf"));
                Assert.Null(run.Process("Start"));

                // A pair that selects no letter still writes HZOK=OK.
                run.Run("2,2");
                Assert.Equal("OK", run.Process("HZOK"));

                // Valid pairs over empty tables produce no document and no pro key.
                run.Run("0,1");
                run.Run("1,2");
                Assert.Empty(run.Documents());
                Assert.Null(run.Process("pro"));
                Assert.Equal("", run.Process("ErrorInf"));
            }
        }

        [Fact]
        public void TooShortArgumentLeavesItsErrorAndAMessage()
        {
            // The expected text comes from the same exception the runtime raises for Substring(2,
            // 1) on a one-character string, first line only, so it matches whatever wording the
            // runtime uses.
            string message = null;
            try { "0".Substring(2, 1); }
            catch (ArgumentOutOfRangeException e) { message = e.Message.Split('\n')[0].TrimEnd('\r'); }
            using (ProgramRun run = new ProgramRun())
            {
                // The program stops at a message box after writing End and ErrorInf, so Run waits
                // for both and then kills it.
                run.Run("0", blocks: true);
                Assert.Equal("OK", run.Process("Start"));
                Assert.Equal(message, run.Process("ErrorInf"));
                Assert.Null(run.Process("HZOK"));
            }
        }

        /// <summary>
        /// Needs xdotool on the PATH and the X display the program uses; returns its trimmed
        /// output.
        /// </summary>
        static string Xdotool(string arguments)
        {
            ProcessStartInfo start = new ProcessStartInfo("xdotool", arguments);
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            using (Process xdotool = Process.Start(start))
                return xdotool.StandardOutput.ReadToEnd().Trim();
        }

        [Fact]
        public void MissingIniShowsItsMessageAndEndsOnceItIsAnswered()
        {
            using (ProgramRun run = new ProgramRun(withIni: false))
            {
                string printed = run.Run("0,2", dismiss: () =>
                {
                    string button = "";
                    // Polls up to 300 times, sleeping 100 ms after each empty search (about 30 s),
                    // for a window named exactly OK, and keeps the first id.
                    for (int i = 0; i < 300 && button == ""; i++, Thread.Sleep(100))
                        button = Xdotool("search --name ^OK$").Split('\n')[0];
                    Assert.NotEqual("", button);
                    // The click lands at (10, 10) inside the OK button's window, which answers the
                    // message box.
                    Xdotool("mousemove --window " + button + " 10 10 click 1");
                });
                // The program ends without printing an exception and does not create HZ2021.ini.
                Assert.DoesNotContain("Exception", printed);
                Assert.False(File.Exists(Path.Combine(run.Client, "HZ2021.ini")));
            }
        }
    }
}
