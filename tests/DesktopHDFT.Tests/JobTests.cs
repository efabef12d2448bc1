/*
 * Drives the main window through import, header removal, column identification, unit conversion,
 * export and the help menu, the way a user would. After each step it checks the grid, the status
 * texts, which buttons are enabled and the shared ProcessFileInfo. Most tests start from
 * Identified, which leaves a three-column file with its date, time and flow columns named. The
 * steps run in that order because Identify stays disabled until Headers has succeeded, and Convert
 * until Identify has.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TSProcess;
using Xunit;

namespace DesktopHDFT.Tests
{
    public class JobTests
    {
        /// <summary>
        /// Two header lines (a title and the column names) come before three data lines, five lines
        /// in all. The -999 on the second data line is the value that later tests expect to pass
        /// conversion and export unchanged.
        /// </summary>
        private const string SeparateFile = "Station 01234 daily flow\nDate,Time,Flow\n20200101,1230,100\n20200102,1230,-999\n20200103,1230,200\n";

        /// <summary>
        /// Imports SeparateFile, drops its two leading lines and marks columns 0, 1 and 2 as date,
        /// time and a flow rate in cfs. The caller owns the returned User and disposes it through
        /// using.
        /// </summary>
        private static User Identified()
        {
            User s = new User();
            s.Import(s.Write("in.txt", SeparateFile));
            s.Headers(2);
            s.Identify("rbSeparate", 0, 1, 2, "Flow Rate", "cfs");
            return s;
        }

        /// <summary>
        /// Picks the convert dialog's target unit by its item text.
        /// </summary>
        private static void ChooseUnits(frmConvert f, string units)
        {
            User.Get<ComboBox>(f, "cboUnits").SelectedItem = units;
        }

        /// <summary>
        /// Invokes the real entry point, which is Main. The callback closes the window once it is
        /// shown, so Application.Run returns and the title can be checked.
        /// </summary>
        [Fact]
        public void StartShowsTheMainWindow()
        {
            string title = null;
            User.When<MainForm>(f => { title = f.Text; f.Close(); });
            typeof(MainForm).Assembly.EntryPoint.Invoke(null, null);
            Assert.Equal("Desktop HDFT", title);
        }

        [Fact]
        public void ImportShowsEachLineInTheGrid()
        {
            using (User s = new User())
            {
                s.Import(s.Write("in.txt", SeparateFile));
                Assert.Equal("File has 5 lines", s.Status(2));
                Assert.Equal(new[] { "Line" }, s.Columns());
                // Row 3 is the fourth raw line, the second data line, kept whole in the single
                // Line column.
                Assert.Equal("20200102,1230,-999", s.Cell(3, 0));
                Assert.True(s.Enabled("btnHeaders"));
                Assert.False(s.Enabled("btnIdentify"));
            }
        }

        /// <summary>
        /// The 100000 lines make a file of almost two million characters. Only the first 250 load
        /// into the grid, so row 249 holds i = 249, and BigFile records that the file was cut
        /// short.
        /// </summary>
        [Fact]
        public void ImportOfABigFileLoadsItsFirst250Lines()
        {
            using (User s = new User())
            {
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < 100000; i++) sb.Append("20200101,1230," + i + "\n");
                s.Import(s.Write("big.txt", sb.ToString()));
                Assert.Equal("Showing 250 lines of big file.", s.Status(2));
                Assert.Equal(250, s.Grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                Assert.Equal("20200101,1230,249", s.Cell(249, 0));
                Assert.True(ProcessFileInfo.getProcessInfo(false).BigFile);
            }
        }

        [Fact]
        public void HeadersSplitsTheDataLinesIntoColumns()
        {
            using (User s = new User())
            {
                s.Import(s.Write("in.txt", SeparateFile));
                s.Headers(2);
                // With the title and name lines dropped, each data line splits on commas into
                // three generic columns. FirstLine keeps the count of 2 skipped lines.
                Assert.Equal(new[] { "Col 0", "Col 1", "Col 2" }, s.Columns());
                Assert.Equal("20200101", s.Cell(0, 0));
                Assert.Equal("-999", s.Cell(1, 2));
                Assert.Equal(2, ProcessFileInfo.getProcessInfo(false).FirstLine);
                Assert.Equal("File appears to have 3 columns of data.", s.Status(3));
                Assert.True(s.Enabled("btnIdentify"));
            }
            using (User s = new User())
            {
                // The double space makes the last line of this tab file split into one field more.
                s.Import(s.Write("tab.txt", "01/01/2020 12:30\t100\n01/02/2020  12:30\t200\n"));
                s.Headers(0);
                // The column count follows the longer second line, and that line's 200 sits in Col
                // 2 rather than Col 1.
                Assert.Equal(new[] { "Col 0", "Col 1", "Col 2" }, s.Columns());
                Assert.Equal("200", s.Cell(1, 2));
            }
        }

        [Fact]
        public void ImportCancelledKeepsTheEarlierFileForHeaders()
        {
            using (User s = new User())
            {
                s.Import(s.Write("in.txt", SeparateFile));
                // Cancel is queued for the Open dialog before the click, so the second import ends
                // without a file and the first file stays loaded.
                User.ChooseFile("Open", "Cancel", null);
                User.Click(s.Form, "btnImport");
                s.Headers(2);
                Assert.Equal(new[] { "Col 0", "Col 1", "Col 2" }, s.Columns());
                Assert.Equal(2, ProcessFileInfo.getProcessInfo(false).FirstLine);
            }
        }

        [Fact]
        public void HeadersLeftInPlaceGiveTheVariableWidthMessage()
        {
            using (User s = new User())
            {
                s.Import(s.Write("in.txt", "Flow at the gauge\n20200101,1230,100\n"));
                // The message handler is set before Headers so the box is closed and its showing
                // recorded. The title line gives one field and the data line three, so no column
                // count fits. FirstLine stays 0 and Identify stays disabled so the user can try
                // Headers again.
                Func<bool> shown = User.CloseMessage("File has variable number of columns.");
                s.Headers(0);
                Assert.True(shown());
                Assert.Equal(0, ProcessFileInfo.getProcessInfo(false).FirstLine);
                Assert.True(s.Enabled("btnHeaders"));
                Assert.False(s.Enabled("btnIdentify"));
            }
        }

        [Fact]
        public void IdentifyKeepsTheNamedColumnsAndCancelChangesNothing()
        {
            using (User s = new User())
            {
                s.Import(s.Write("in.txt", "Date,Time,Stage,Flow\n20200101,1230,3.1,100\n"));
                s.Headers(1);
                // Cancel leaves all four generic columns in place.
                s.Identify("rbSeparate", 0, 1, 3, "Flow Rate", "cfs", cancel: true);
                Assert.Equal(new[] { "Col 0", "Col 1", "Col 2", "Col 3" }, s.Columns());
                Assert.True(s.Enabled("btnIdentify"));

                s.Identify("rbSeparate", 0, 1, 3, "Flow Rate", "cfs");
                // OK keeps only the date, time and value columns and names the value "type
                // (units)". ColNdxs still holds their old positions 0, 1 and 3. frmIdentify joins
                // the first date and time as "20200101 1230", and DateParse records the layout of
                // that joined value.
                Assert.Equal(new[] { "Date", "Time", "Flow Rate (cfs)" }, s.Columns());
                Assert.Equal("100", s.Cell(0, 2));
                ProcessFileInfo info = ProcessFileInfo.getProcessInfo(false);
                Assert.Equal(new[] { 0, 1, 3 }, info.ColNdxs);
                Assert.False(info.NoTime);
                Assert.Equal("yyyyMMdd HHmm", info.DateFormat);
                Assert.True(s.Enabled("btnConvert"));
            }
        }

        [Fact]
        public void ConvertAddsTheConvertedColumn()
        {
            using (User s = Identified())
            {
                s.Convert(f => ChooseUnits(f, "cms"));
                // The value column loses its parentheses and the converted column is added as
                // index 3. Converting 100 cfs gives 100 × 0.028316847 = 2.8316847 cms, which is
                // checked to 9 places.
                Assert.Equal(new[] { "Date", "Time", "Flow Rate cfs", "Flow Rate cms" }, s.Columns());
                Assert.Equal(100 * 0.028316847, double.Parse(s.Cell(0, 3)), 9);
                Assert.False(s.Enabled("btnConvert"));
                Assert.True(s.Enabled("btnExport"));
            }
        }

        [Fact]
        public void ExportWritesDateTabValue()
        {
            using (User s = Identified())
            {
                // Each exported line is the date and time as MM/dd/yyyy HH:mm, a tab, then the
                // value. Without a conversion that value is the raw one, -999 included.
                Assert.Equal(new[] { "01/01/2020 12:30\t100", "01/02/2020 12:30\t-999", "01/03/2020 12:30\t200" }, s.Export());
                Assert.Equal("File has been exported", s.Status(3));
            }
        }

        [Fact]
        public void MissingMarkerPassesConversionAndExportUnchanged()
        {
            using (User s = Identified())
            {
                s.Convert(f => ChooseUnits(f, "cms"));
                Assert.Equal("-999", s.Cell(1, 3));
                // Export takes the converted column and rounds it to six places: 100 cfs becomes
                // 2.831685 and 200 becomes 5.663369, while -999 is passed through unchanged.
                Assert.Equal(new[] { "01/01/2020 12:30\t2.831685", "01/02/2020 12:30\t-999", "01/03/2020 12:30\t5.663369" }, s.Export());
            }
        }

        /// <summary>
        /// The cuft case without a chosen unit exports 8640000, which equals 100 cfs over the
        /// 86,400 seconds of one day. The linear case uses 10 as the drainage area.
        /// </summary>
        [Theory]
        [InlineData("cbConvert2Cumulative", "m^3", "Cumulative Flow m^3", "01/01/2020 12:30\t244657.554555")]
        [InlineData("cbConvert2Cumulative", null, "Cumulative Flow cuft", "01/01/2020 12:30\t8640000")]
        [InlineData("cbConvert2Linear", "10", "Flow Rate mm/day", "01/01/2020 12:30\t9.446")]
        public void FlowChoicesReachTheColumnAndTheFile(string choice, string input, string column, string firstLine)
        {
            using (User s = Identified())
            {
                s.Convert(f =>
                {
                    // A flow-rate unit picked before the cumulative choice is not its target unit.
                    if (choice == "cbConvert2Cumulative") ChooseUnits(f, "cms");
                    User.Get<CheckBox>(f, choice).Checked = true;
                    if (choice == "cbConvert2Linear") User.Get<TextBox>(f, "textBox1").Text = input;
                    else if (input != null) User.Get<ComboBox>(f, "cboCumulativeFlowUnits").SelectedItem = input;
                });
                // Index 3 is the column that Convert added.
                Assert.Equal(column, s.Columns()[3]);
                Assert.Equal(firstLine, s.Export()[0]);
            }
        }

        [Fact]
        public void ConvertClosedByItsCloseBoxChangesNothing()
        {
            using (User s = Identified())
            {
                // Closing the dialog by its close box has the same effect as Cancel: only three
                // columns remain and export writes the raw 100.
                User.When<frmConvert>(f => f.Close());
                User.Click(s.Form, "btnConvert");
                Assert.Equal(3, s.Columns().Length);
                Assert.Equal("01/01/2020 12:30\t100", s.Export()[0]);
            }
        }

        [Fact]
        public void ConvertRejectsAMissingOrNonPositiveDrainageArea()
        {
            using (User s = Identified())
            {
                bool notPositive = false, missing = false, stayed = false;
                s.Convert(f =>
                {
                    // Each message handler is set before the action that shows it. Typing 0 as the
                    // area raises Input Error at once. Done with no accepted number shows "Enter a
                    // number." and leaves the dialog open. Cancel then closes it without adding a
                    // column.
                    Func<bool> areaMessage = User.CloseMessage("Input Error");
                    User.Get<CheckBox>(f, "cbConvert2Linear").Checked = true;
                    User.Get<TextBox>(f, "textBox1").Text = "0";
                    notPositive = areaMessage();
                    Func<bool> doneMessage = User.CloseMessage("Enter a number.");
                    User.Click(f, "btnDone");
                    missing = doneMessage();
                    stayed = f.Visible;
                    User.Click(f, "btnCancel");
                });
                Assert.True(notPositive && missing && stayed);
                Assert.Equal(3, s.Columns().Length);
            }
        }

        [Theory]
        [InlineData("rbDateOnly", "20200101,100\n", "01/01/2020\t100")]
        [InlineData("rbDateOnly", "2020-01-15,100\n", "01/15/2020\t100")]
        [InlineData("rbDateTime", "202001011230,100\n", "01/01/2020 12:30\t100")]
        public void ExportReadsEachDateLayout(string layout, string file, string line)
        {
            using (User s = new User())
            {
                s.Import(s.Write("in.txt", "Date,Flow\n" + file));
                s.Headers(1);
                // The time index 0 has no effect here, because frmIdentify reads the time column
                // only for rbSeparate. The date-only layout exports the date with no time, and the
                // dashed ISO date is read as well.
                s.Identify(layout, 0, 0, 1, "Flow Rate", "cfs");
                Assert.Equal(new[] { line }, s.Export());
            }
        }

        /// <summary>Rows past the 250 shown are exported from disk: two empty fields in a row each
        /// keep a place, and a row whose date or time can't be read is left out.</summary>
        [Theory]
        [InlineData("rbSeparate", "20200101\t1230\t\t\t100\n", "20200102\t1230\t3.1\t12\t200\n20200103\t\t3.1\t12\t300\n", "01/01/2020 12:30\t100", "01/02/2020 12:30\t200")]
        [InlineData("rbDateTime", "202001011230\t1\t3.1\t12\t100\n", "2020010212\t1\t3.1\t12\t200\n202001031230\t1\t3.1\t12\t300\n", "01/01/2020 12:30\t100", "01/03/2020 12:30\t300")]
        public void ExportOfABigFileReadsItFromDisk(string layout, string line, string tail, string last1, string last2)
        {
            using (User s = new User())
            {
                StringBuilder sb = new StringBuilder();
                while (sb.Length <= 1200000) sb.Append(line);
                s.Import(s.Write("big.txt", sb.Append(tail).ToString()));
                s.Headers(0);
                // In the separate layout the first row's three tabs leave empty fields 2 and 3, so
                // the value comes from column 4. The last tail row has an empty time and is
                // dropped. In the date-time layout, "2020010212" has no minutes and is dropped.
                s.Identify(layout, 0, 1, 4, "Flow Rate", "cfs");
                string[] lines = s.Export();
                Assert.Equal(new[] { last1, last2 }, lines.Skip(lines.Length - 2));
            }
        }

        /// <summary>Two empty fields in a row of a comma or pipe file each keep a place, so the
        /// value is read from its own column, in a small file and in a big one.</summary>
        [Theory]
        [InlineData(",", 0)]
        [InlineData("|", 0)]
        [InlineData(",", 1200000)]
        [InlineData("|", 1200000)]
        public void ExportKeepsEachEmptyFieldOfACommaOrPipeRow(string sep, int size)
        {
            using (User s = new User())
            {
                StringBuilder sb = new StringBuilder("Date,Time,A,B,Flow\n20200101,1230,3.1,12,100\n".Replace(",", sep));
                // do-while writes at least one row with empty fields even when size is 0. Replace
                // also swaps the separator into the header line.
                do sb.Append("20200102,1230,,,200\n".Replace(",", sep)); while (sb.Length <= size);
                s.Import(s.Write("in.txt", sb.ToString()));
                s.Headers(1);
                s.Identify("rbSeparate", 0, 1, 4, "Flow Rate", "cfs");
                Assert.Equal("01/02/2020 12:30\t200", s.Export().Last());
            }
        }

        [Fact]
        public void UserGuideOpensInWordOrSaysWhereToFindIt()
        {
            // The build puts the guide beside the program's files, which the tests share; the
            // test host's own folder, the handler's startup path here, holds none.
            string program = AppDomain.CurrentDomain.BaseDirectory;
            string path = Environment.GetEnvironmentVariable("PATH");
            // The stubs folder, five levels above the program folder, goes first on PATH so that
            // winword resolves to the stub there.
            Environment.SetEnvironmentVariable("PATH", Path.GetFullPath(Path.Combine(program, "../../../../../stubs")) + Path.PathSeparator + path);
            try
            {
                Assert.True(new CSHelp(program, null).Status);
                using (User s = new User())
                {
                    // The menu handler starts from the test host's folder, which holds no guide,
                    // so the "not found" message is expected.
                    Assert.True(OpenGuide(s));
                }
                // With only these folders on PATH winword cannot start, so CSHelp catches the
                // Win32Exception and Status stays false.
                Environment.SetEnvironmentVariable("PATH", "/usr/bin:/bin");
                Assert.False(new CSHelp(program, null).Status);
            }
            finally
            {
                // PATH is restored even when an assertion fails, because the other tests share
                // this process.
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        /// <summary>Clicks Help > User Guide; true when the "not found" message came.</summary>
        private static bool OpenGuide(User s)
        {
            // Set before the click, so a message box shown during the click is closed and
            // recorded.
            Func<bool> notFound = User.CloseMessage("MS Word application not found.");
            ToolStripMenuItem help = (ToolStripMenuItem)User.Get<MenuStrip>(s.Form, "menuStrip1").Items[0];
            help.DropDownItems["userGuideToolStripMenuItem"].PerformClick();
            return notFound();
        }

        [Fact]
        public void ExitClosesTheWindow()
        {
            User s = new User();
            // The check accepts a form that is either disposed or only hidden.
            User.Click(s.Form, "btnExit");
            Assert.True(s.Form.IsDisposed || !s.Form.Visible);
        }
    }
}
