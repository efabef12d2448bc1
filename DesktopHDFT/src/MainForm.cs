/*
 * Runs a step-by-step import of a delimited text time-series file. btnImport_Click reads the file:
 * all of it up to 1,200,000 bytes, otherwise only its first MAXLINES lines. parse then keeps the
 * raw lines in _fileinfo.Doc and shows them in a one-column grid. btnHeaders_Click lets frmHeaders
 * drop leading lines, and createDataTable splits every remaining line into "Col n" columns using
 * the delimiter it finds in the first line. btnIdentify_Click renames the chosen date, time and
 * value columns and copies only those into _dtExport, which btnConvert_Click converts and
 * btnExport_Click hands on through the grid. The Enabled flags of the buttons enforce this order,
 * and every step shares _fileinfo, the grid's DataSource and the two tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DesktopHDFT
{
    public partial class MainForm : Form
    {
        #region Global declarations
        /// <summary>
        /// Filter for openFileDialog1: text files are offered first, with an entry that shows all
        /// files.
        /// </summary>
        private const string _FILE_FILTER = "Text Files|*.txt|All Files|*.*";
        /// <summary>
        /// Cap on lines. A file over 1,200,000 bytes, or one whose full read runs out of memory, is
        /// read only up to this many lines. parse also puts at most this many lines into the
        /// preview grid.
        /// </summary>
        private const int MAXLINES = 250;
        /// <summary>
        /// Column indices chosen in frmIdentify. btnIdentify_Click keeps only these columns, found
        /// by their "Col n" names, in _dtExport.
        /// </summary>
        private int[] _ndxs = new int[3];
        /// <summary>
        /// Variable name and units from frmIdentify. Index 0 is compared with "Cloud Cover" in
        /// btnConvert_Click, and the array is handed to frmConvert.
        /// </summary>
        private string[] _varinfo = new string[2];
        /// <summary>
        /// Target units picked in frmConvert; the same value is also copied to _fileinfo.ConvUnits.
        /// </summary>
        private string _tounits = string.Empty;
        private string _dateformat = string.Empty;
        /// <summary>
        /// Scratch buffer for one line while empty fields are filled with -999. It is shared by
        /// btnImport_Click and parse, so its value between calls has no meaning.
        /// </summary>
        private string doctmp = string.Empty;
        /// <summary>
        /// Shared state for the whole import, replaced on each import. It carries the file name,
        /// the BigFile flag, the line array Doc, the count of removed header lines and the
        /// conversion settings.
        /// </summary>
        private TSProcess.ProcessFileInfo _fileinfo;
        /// <summary>
        /// Table of split columns built by createDataTable; when it is built it is the same object
        /// that is bound to the grid.
        /// </summary>
        private System.Data.DataTable _dt;
        /// <summary>
        /// Table holding only the identified columns; btnConvert_Click replaces it with the
        /// converted table.
        /// </summary>
        private System.Data.DataTable _dtExport;
        /// <summary>
        /// True when frmIdentify reports no separate time column. This changes which ColNdxs entry
        /// holds the value column.
        /// </summary>
        private bool _notimecol;
        private int tabind;
        #endregion

        public MainForm()
        {
            InitializeComponent();
            
        }

        /// <summary>
        /// Reads the chosen file into one string and passes it to parse; on the line-by-line path,
        /// empty fields are filled with -999 first. A read failure leaves loaded false and the
        /// buttons as they were, and a parse failure shows a message and also leaves them
        /// unchanged. Success enables only Headers, so a new import restarts the Headers, Identify,
        /// Convert, Export sequence.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            bool loaded = false;
            string doc = string.Empty;

            // Open file
            openFileDialog1.Filter = MainForm._FILE_FILTER;
            // Clearing FileName stops the dialog from offering the designer's placeholder name
            // "openFileDialog1".
            openFileDialog1.FileName = string.Empty;
            DialogResult result = openFileDialog1.ShowDialog();
            // Cancel leaves the form and any earlier import untouched, since _fileinfo has not
            // been replaced yet.
            if (result == DialogResult.Cancel) return;
            string s = openFileDialog1.FileName;

            if (s == null || s == "") return;
            // Get process file info
            _fileinfo = TSProcess.ProcessFileInfo.getProcessInfo(true);
            _fileinfo.FileIn = s;

            // Process file and load into document variable
             
            toolStripTextBox1.Text = "Opening " + s;

            System.IO.StreamReader sr = new System.IO.StreamReader(s);

            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            System.IO.FileInfo fileinfo = new System.IO.FileInfo(s);
            // Length in bytes; it decides between reading the whole file at once and reading only
            // MAXLINES lines.
            long size = fileinfo.Length;
            try
            {

                // We may be in trouble....
                if (size <= 1200000)
                {
                    // 1200000 is not so big that we can not read it all at once
                    doc = sr.ReadToEnd();
                    sr.Close();
                    // Drops a space that sits just before a carriage return, so "1 2 \r\n" ends as
                    // "1 2\r\n". Lines from ReadToEnd keep their "\r", which is why parse's
                    // patterns also look for "\t\r".
                    doc = doc.Replace(" \r", "\r");
                    loaded = true;
                    // BigFile false tells parse to report the real line count instead of the
                    // MAXLINES notice.
                    this._fileinfo.BigFile = false;
                }
                else
                {
                    // Too big to read at once, loaded below
                    sr.Close();
                    // Nothing is read yet for a large file. The block after this try reads its
                    // first lines, depending on BigFile.
                    loaded = false;
                }
                // the length of a string is limited in .net
            }
            catch (System.OutOfMemoryException)
            {
                // Load file line by a mlmited number of lines
                sr = new System.IO.StreamReader(s);
                // Reads at most MAXLINES lines; a shorter file stops at EndOfStream.
                for (int i = 0; i < MAXLINES && !sr.EndOfStream; i ++ )
                {
                    // Remove empty value at end of line for tabs
                    doctmp = sr.ReadLine().Replace("\t\t\r", "\t-999\t\r");
                    // A tab just before the carriage return marks an empty last field, so "1\t\r"
                    // becomes "1\t-999\r".
                    doctmp = doctmp.Replace("\t\r", "\t-999\r");
                    // The newline added here is removed again by Trim below; each line gets its
                    // own "\n" when it is appended to doc.
                    doctmp = doctmp + "\n";
                    // Check for empty value for tabs
                    if (doctmp.StartsWith("\t\t")) doctmp = "-999" + doctmp.Substring(1);
                    // A line that opens with a tab has an empty first field, so "\t5" becomes
                    // "-999\t5".
                    if (doctmp.StartsWith("\t")) doctmp = "-999" + doctmp;

                    // Check for empty value for commas or pipes
                    if (doctmp.StartsWith(",") || doctmp.StartsWith("|")) doctmp = "-999" + doctmp;

                    // Each pair of delimiters with nothing between them gets the placeholder:
                    // "1,,3" becomes "1,-999,3" and "1||3" becomes "1|-999|3". A lone tab between
                    // two commas, two pipes or two spaces counts as one empty field.
                    doctmp = doctmp.Replace(",\t,", ",-999,");
                    doctmp = doctmp.Replace("|\t|", "|-999|");
                    doctmp = doctmp.Replace(" \t ", " -999 ");
                    doctmp = doctmp.Replace(",,", ",-999,");
                    doctmp = doctmp.Replace("||", "|-999|");
                    doctmp = doctmp.Replace("\t\t", "\t-999\t");
                    // Replace does not rescan its own output, so "\t\t\t" becomes "\t-999\t\t" at
                    // the first pass. These second passes turn it into "\t-999\t-999\t", one
                    // placeholder for each empty field, and the same for commas and pipes.
                    doctmp = doctmp.Replace("\t\t", "\t-999\t");
                    doctmp = doctmp.Replace(",,", ",-999,");
                    doctmp = doctmp.Replace("||", "|-999|");
                    // Trim removes the added newline and any outer whitespace, so the end-of-line
                    // check below sees the real last character.
                    doctmp = doctmp.Trim();

                    // Check for empty value at end of line for pipes or commas
                    if (doctmp.EndsWith(",") || doctmp.EndsWith("|")) doctmp = doctmp + "-999";

                    // Lines are joined with "\n", the separator that parse splits on.
                    doc = doc + doctmp + "\n";
                }
                toolStripTextBox1.Text = "Opening very big file " + s;
                // Get size of file in KB
                string num = (Convert.ToDouble(size / 1024)).ToString("#,#,") + "MB";
                toolStripTextBox3.Text = "File size: " + num;
                sr.Close();
                loaded = true;
                // BigFile true makes parse show the "Showing MAXLINES lines" notice, and it also
                // skips the block after this try.
                this._fileinfo.BigFile = true;
                // something bad happened somewhere...
            }
            catch( Exception ex)
            {
                // Any other read error shows the message; loaded stays false, so nothing is parsed
                // and the buttons stay as they were.
                MessageBox.Show("Cannot read file " + s + "\n" + ex.Message, "Read Error", MessageBoxButtons.OK);
                sr.Close();
                loaded = false;
            }

            // Runs for a small file read whole, where there is nothing more to do because size is
            // at most 1200000. It also runs for a large file when BigFile still holds the value
            // getProcessInfo gave it and that value is false.
            if (_fileinfo.BigFile == false)
            {
                try
                {
                       // Only a file above 1,200,000 bytes is read here; a small file was already
                       // loaded whole.
                       if (size > 1200000)
                       {
                        // Load file line by a mlmited number of lines
                        toolStripTextBox1.Text = "Opening very big file " + s;
                        // Reopened because the reader above was closed without reading anything.
                        sr = new System.IO.StreamReader(s);
                        // The loop ends early when the file holds fewer than MAXLINES lines.
                        for (int i = 0; i < MAXLINES && !sr.EndOfStream; i++)
                        {
                            // Remove empty value at end of line for tabs
                            doctmp = sr.ReadLine().Replace("\t\t\r", "\t-999\t\r");
                            doctmp = doctmp.Replace("\t\r", "\t-999\r");
                            doctmp = doctmp + "\n";
                            // Check for empty value for tabs
                            if (doctmp.StartsWith("\t\t")) doctmp = "-999" + doctmp.Substring(1);
                            if (doctmp.StartsWith("\t")) doctmp = "-999" + doctmp;

                            // Check for empty value for commas or pipes
                            if (doctmp.StartsWith(",") || doctmp.StartsWith("|")) doctmp = "-999" + doctmp;

                            doctmp = doctmp.Replace(",\t,", ",-999,");
                            doctmp = doctmp.Replace("|\t|", "|-999|");
                            doctmp = doctmp.Replace(" \t ", " -999 ");
                            doctmp = doctmp.Replace(",,", ",-999,");
                            doctmp = doctmp.Replace("||", "|-999|");
                            doctmp = doctmp.Replace("\t\t", "\t-999\t");
                            doctmp = doctmp.Replace("\t\t", "\t-999\t");
                            doctmp = doctmp.Replace(",,", ",-999,");
                            doctmp = doctmp.Replace("||", "|-999|");
                            doctmp = doctmp.Trim();

                            // Check for empty value at end of line for pipes or commas
                            if (doctmp.EndsWith(",") || doctmp.EndsWith("|")) doctmp = doctmp + "-999";

                            // Same per-line cleanup as in the OutOfMemoryException handler, so
                            // both big-file paths give parse the same kind of text.
                            doc = doc + doctmp + "\n";
                        }
                        // Get Size in KB
                        string num = (Convert.ToDouble(size / 1024)).ToString("#,#,") + "MB";
                        toolStripTextBox3.Text = "File size: " + num;
                        sr.Close();
                        loaded = true;
                        this._fileinfo.BigFile = true;
                    }
                }
                catch (OutOfMemoryException)
                {
                    // When the line-by-line read above runs out of memory, the same read is
                    // started again from the top of the file.
                    if (size > 1200000)
                    {
                        // Load file line by a mlmited number of lines
                        toolStripTextBox1.Text = "Opening very big file " + s;
                        sr = new System.IO.StreamReader(s);
                        for (int i = 0; i < MAXLINES && !sr.EndOfStream; i++)
                        {
                            // Remove empty value at end of line for tabs
                            doctmp = sr.ReadLine().Replace("\t\t\r", "\t-999\t\r");
                            doctmp = doctmp.Replace("\t\r", "\t-999\r");
                            doctmp = doctmp + "\n";
                            // Check for empty value for tabs
                            if (doctmp.StartsWith("\t\t")) doctmp = "-999" + doctmp.Substring(1);
                            if (doctmp.StartsWith("\t")) doctmp = "-999" + doctmp;

                            // Check for empty value for commas or pipes
                            if (doctmp.StartsWith(",") || doctmp.StartsWith("|")) doctmp = "-999" + doctmp;

                            doctmp = doctmp.Replace(",\t,", ",-999,");
                            doctmp = doctmp.Replace("|\t|", "|-999|");
                            doctmp = doctmp.Replace(" \t ", " -999 ");
                            doctmp = doctmp.Replace(",,", ",-999,");
                            doctmp = doctmp.Replace("||", "|-999|");
                            doctmp = doctmp.Replace("\t\t", "\t-999\t");
                            doctmp = doctmp.Replace("\t\t", "\t-999\t");
                            doctmp = doctmp.Replace(",,", ",-999,");
                            doctmp = doctmp.Replace("||", "|-999|");
                            doctmp = doctmp.Trim();

                            // Check for empty value at end of line for pipes or commas
                            if (doctmp.EndsWith(",") || doctmp.EndsWith("|")) doctmp = doctmp + "-999";

                            doc = doc + doctmp + "\n";
                        }
                        // Get Size in KB
                        string num = (Convert.ToDouble(size / 1024)).ToString("#,#,") + "MB";
                        toolStripTextBox3.Text = "File size: " + num;
                        sr.Close();
                        loaded = true;
                        this._fileinfo.BigFile = true;
                    }

                }
            }


            // Parse file for viewing
            if (loaded)
            {
                // Make sure we are out of our wait cursor
                System.Windows.Forms.Cursor.Current = Cursors.Default;

                // Parse document
                try
                {
                    // parse fills _fileinfo.Doc and binds the one-column preview to the grid. Any
                    // exception it throws ends the import with a message and no button changes.
                    parse(doc);

                }
                catch(Exception)
                {
                    MessageBox.Show("Cannot parse file... ", "File Load Failure", MessageBoxButtons.OK);
                    return;
                }


                // Activate buttons
                btnHeaders.Enabled = true;
                // Identify, Convert and Export are turned off, so the steps after Headers must be
                // redone for the new file, which has no split columns yet.
                btnIdentify.Enabled = false;
                btnConvert.Enabled = false;
                btnExport.Enabled = false;


            }
        }
        /// <summary>
        /// Splits the loaded text into lines, saves all of them unchanged in _fileinfo.Doc for
        /// createDataTable, and shows up to MAXLINES non-empty lines in a single "Line" column.
        /// Empty fields in the shown lines are filled with -999. The line count in the status strip
        /// comes from the split array, not from the grid rows.
        /// </summary>
        private void parse(string doc)
        {
            
            string pattern = "\n";
            // Splitting on a plain "\n" leaves the "\r" at the end of each line from a whole-file
            // read; the "\r" patterns below match those.
            System.Text.RegularExpressions.Regex rg = new System.Text.RegularExpressions.Regex(pattern);
            
            string[] lines = rg.Split(doc);

            if (_fileinfo.BigFile)
            {
                toolStripTextBox2.Text = "Showing " + MAXLINES.ToString() + " lines of big file.";
            }
            else
            {
                // Text that ends in "\n" splits into a last empty entry, which is not counted. For
                // example, "a\nb\n" gives ["a","b",""] and the message "File has 2 lines".
                if (lines[lines.Length - 1].Equals(""))
                {
                    toolStripTextBox2.Text = "File has " + (lines.Length - 1).ToString() + " lines";
                }
                else
                {
                    toolStripTextBox2.Text = "File has " + (lines.Length).ToString() + " lines";
                }
            }
            int maxlines = lines.Length;
            // Caps the preview only. From a whole-file read, _fileinfo.Doc keeps every split
            // entry.
            if (maxlines > MAXLINES) maxlines = MAXLINES;

            // Save lines to fileinfo
            _fileinfo.Doc = lines;

            // Create datatable
            System.Data.DataTable dt = new System.Data.DataTable();
            // The preview table has one string column; the split into real columns waits for
            // createDataTable.
            dt.Columns.Add("Line", typeof(string));

            for (int j = 0; j < maxlines; j++)
            {
                // Empty entries get no row and lower maxlines by one.
                if (lines[j] == string.Empty)
                {
                    maxlines--;
                }
                else
                {

                    // Remove empty value at end of line for tabs
                    doctmp = lines[j].Replace("\t\t\r", "\t-999\t\r");
                    // On a whole-file read the "\r" is still on the line here, so "5\t\r" becomes
                    // "5\t-999\r".
                    doctmp = doctmp.Replace("\t\r", "\t-999\r");
                    doctmp = doctmp + "\n";
                    // Check for empty value for tabs
                    if (doctmp.StartsWith("\t\t")) doctmp = "-999" + doctmp.Substring(1);
                    if (doctmp.StartsWith("\t")) doctmp = "-999" + doctmp;

                    // Check for empty value for commas or pipes
                    if (doctmp.StartsWith(",") || doctmp.StartsWith("|")) doctmp = "-999" + doctmp;

                    doctmp = doctmp.Replace(",\t,", ",-999,");
                    doctmp = doctmp.Replace("|\t|", "|-999|");
                    doctmp = doctmp.Replace(" \t ", " -999 ");
                    doctmp = doctmp.Replace(",,", ",-999,");
                    doctmp = doctmp.Replace("||", "|-999|");
                    doctmp = doctmp.Replace("\t\t", "\t-999\t");
                    doctmp = doctmp.Replace("\t\t", "\t-999\t");
                    // Trim removes the added "\n" and any leftover "\r" before the end-of-line
                    // checks.
                    doctmp = doctmp.Trim();
                    // Replace does not rescan its own output, so "|||" becomes "|-999||" at the
                    // first pass. These second passes turn it into "|-999|-999|", and the same for
                    // tabs and commas.
                    doctmp = doctmp.Replace("||", "|-999|");
                    doctmp = doctmp.Replace(",,", ",-999,");

                    // Check for empty value at end of line for pipes or commas
                    if (doctmp.EndsWith(",") || doctmp.EndsWith("|")) doctmp = doctmp + "-999";

                    dt.Rows.Add(doctmp.Trim());
                }

            }
            
            // btnHeaders_Click later reads this preview table back from the grid's DataSource and
            // passes it to frmHeaders.
            dgv1.DataSource = dt;
            
        }

        /// <summary>
        /// Remove extra separators from string array of column information
        /// </summary>
        private string[] RemoveExtraSeparators(string[] columns, string s)
        {
            //determine number of extra separators
            int numToRemove = 0;
            int cel = 0;
            int nextcel = 0;

            // Counts each adjacent pair where both entries equal s, so a run of three equal
            // entries counts twice and only one of them survives. For ["a","","","b"] with s = "",
            // one pair is found, so the result is one entry shorter.
            for (int i = 0; i <= columns.Length - 2; i++)
            {
                cel = i;
                nextcel = cel + 1;
                if (columns[cel].Equals(columns[nextcel]) && 
                    columns[nextcel].Equals(s))
                {
                    numToRemove++;
                }
            }

            // apply new columns array
            cel = 0;
            nextcel = 0;
            int col = 0;
            // newColumns gets the first entry, then each next entry unless that entry repeats s
            // right after another s. With ["a","","","b"]: "a" and the first "" are copied, the
            // second "" is skipped and "b" is copied, giving ["a","","b"].
            string[] newColumns = new string[columns.Length - numToRemove];
            for (; cel <= columns.Length - 2; cel++)
            {
                // The first entry is copied once, on the first pass, before the pair test.
                if (cel == 0)
                {
                    newColumns[col] = columns[cel];
                    col++;
                    nextcel = cel + 1;
                }

                if (!columns[cel].Equals(columns[nextcel]) || !columns[nextcel].Equals(s))
                {
                    newColumns[col] = columns[nextcel];
                    col++;
                }

                nextcel++;
            }


            // Now remove trailing empty "" columns

            bool allempty = true;
            // This pass moves empty entries toward the end. Each "" found shifts the rest left by
            // one and puts "" in the last slot, and the pass stops once everything after the gap
            // is empty. For example, ["a","","b"] becomes ["a","b",""].
            int l = newColumns.Length;
            int i2 = 0;
            int j2 = 0;
            //Check for trailing spaces
            while (i2 < l - 1)
            {
                j2 = i2;
                if (newColumns[j2].Equals(""))
                {
                    allempty = true;

                    // allempty stays true only when every entry after the gap is empty, and that
                    // ends the outer loop.
                    for (; j2 < l - 1; j2++)
                    {
                        newColumns[j2] = newColumns[j2 + 1];
                        if (!newColumns[j2 + 1].Equals(""))
                        {
                            allempty = false;
                        }
                    }
                    if (j2 == l - 1) newColumns[j2] = "";
                    if (allempty)
                    {
                        i2 = l;

                    }
                }
                else
                {
                    // i2 moves on only past a non-empty entry; after a shift, the entry now at i2
                    // is tested again.
                    i2++;
                }
            }

            return newColumns;

        }

        /// <summary>
        /// Lets frmHeaders remove lines from the top of the preview, drops the same number of
        /// entries from the front of _fileinfo.Doc, then splits the rest into columns with
        /// createDataTable. If splitting throws, a message is shown, Headers stays enabled and
        /// Identify stays disabled; the removal from Doc is not undone.
        /// </summary>
        private void btnHeaders_Click(object sender, EventArgs e)
        {

            int recordsDeleted = 0;

            // frmHeaders gets the preview table currently bound to the grid. ReturnDT and
            // RecordsDeleted are read after the modal dialog closes.
            frmHeaders fH = new frmHeaders((System.Data.DataTable)dgv1.DataSource);
            fH.ShowDialog();
            DataTable tmpdt = fH.ReturnDT;

            recordsDeleted = fH.RecordsDeleted;

            fH.Close();

            // FirstLine records on the shared _fileinfo how many leading lines were removed.
            this._fileinfo.FirstLine = recordsDeleted;

            // The returned table is shown only until createDataTable binds its own table below.
            dgv1.DataSource = tmpdt;

            if (recordsDeleted > 0)
            {
                // We have deleted records from the file
                int len = this._fileinfo.Doc.Length - recordsDeleted ;
                // Keeps the tail of Doc. With 10 entries and 2 removed, the new array has 8
                // entries, holding the old indices 2 to 9.
                string[] doc = new string[len];
                int recndx = 0;
                for (int i = 0; i < len; i ++ )
                {
                    recndx = i + recordsDeleted;
                    doc[i] = _fileinfo.Doc[recndx];
                }
                _fileinfo.Doc.Initialize();
                _fileinfo.Doc = doc;


            }

            // Create datatable from parsed lines in parse_file routine
            try
            {
                // createDataTable reads and rewrites _fileinfo.Doc in place and binds the split
                // table to the grid. If no lines remain, reading Doc[0] throws and the catch below
                // reports it.
                createDataTable();
            }
            catch (Exception ex)
            {
                Console.Write( "Create datatable in headers code failed: " + ex.Message );
                MessageBox.Show("Cannot load file into table - all header lines and blank lines removed?" + ex.Message, "File has variable number of columns." , MessageBoxButtons.OK);
                return;
            }

            // On success the flow moves on to Identify; Headers cannot run again until the next
            // import.
            btnHeaders.Enabled = false;
            btnIdentify.Enabled = true;
        }



        /// <summary>
        /// Splits every line of _fileinfo.Doc into columns named Col 0, Col 1 and so on, and binds
        /// them to the grid. Doc[0] sets the rules: its delimiter (pipe, then tab, then comma, then
        /// space), its piece count baseColsCnt and its delimiter offsets arrCols. Each line is
        /// normalised in place with -999 for empty fields. A line with a different piece count is
        /// rebuilt around those offsets. A first pass settles the column count and a second pass
        /// adds the rows. Exceptions go to the caller.
        /// </summary>
        private void createDataTable()
        {
            int columns  = 0;
            // Doc[0], the first line left after header removal, is the model for every other line.
            // An empty Doc makes this throw IndexOutOfRangeException.
            string  tmp = _fileinfo.Doc[0];
            tmp  = tmp.Replace("\t\t\r", "\t-999\t\r");
        	tmp=tmp.Replace("\t\r", "\t-999\r");



            // Remove duplicate delimitors
            int tabloc = tmp.IndexOf("\t\t");

            // Each pass turns the first "\t\t" into "\t-999\t", so "a\t\t\tb" becomes
            // "a\t-999\t\tb" and then "a\t-999\t-999\tb". The start-of-line checks inside the loop
            // fill a leading empty field the same way.
            while (tabloc > -1)
            {
                // Check for empty value for tabs
                if (tmp.StartsWith("\t\t")) tmp = "-999" + tmp.Substring(1);
                if (tmp.StartsWith("\t")) tmp = "-999" + tmp;

                tabloc = tmp.IndexOf("\t\t");
                if (tabloc > -1) tmp = tmp.Substring(0, tabloc)  + "\t-999\t" + tmp.Substring(tabloc + 2, tmp.Length - tabloc - 2);

                tabloc = tmp.IndexOf("\t\t");
            }
            // Check for space plus tab on last column.
            bool lastcol = false;
            // A tab followed by a space is reduced to a tab, and lastcol records that it happened.
            // That flag changes how a leading tab, and later every tab in Doc[0], is treated.
            int tabspace = tmp.IndexOf("\t ");
            while (tabspace > -1)
            {
                lastcol = true;
                tmp = tmp.Replace("\t ", "\t");
                tabspace = tmp.IndexOf("\t ");
            }

            // Check for empty value at beginning of file for commas or pipes
            if (tmp.StartsWith(",") || tmp.StartsWith("|"))
            {
                tmp = "-999" + tmp;
            }
            else
            {
                // Check for empty value beginning of line for tabs
                if (tmp.StartsWith("\t\t")) tmp = "-999" + tmp.Substring(1);

                if (tmp.StartsWith("\t"))
                {
                    // With lastcol set, the leading tab becomes a space, so "\t5" turns into "-999
                    // 5" instead of "-999\t5".
                    tmp = (lastcol) ? "-999 " + tmp.Substring(1) : "-999" + tmp;
                }
            }


            // Each space followed by a tab becomes " -999 ", a placeholder between spaces, and
            // lastcol is set as well.
            int spacetabloc = tmp.IndexOf(" \t");

            while (spacetabloc > -1)
            {
                lastcol = true;

                tmp = tmp.Replace(" \t", " -999 ");
                spacetabloc = tmp.IndexOf(" \t");
            }

            
            tmp = tmp.Replace(",\t,", ",-999,");
            tmp = tmp.Replace("|\t|", "|-999|");
            tmp = tmp.Replace(" \t ", " -999 ");
            tmp = tmp.Replace(",,", ",-999,");
            tmp = tmp.Replace("||", "|-999|");
            // Replace does not rescan its own output, so ",,," becomes ",-999,," at the first
            // pass. This second pass fills the other empty field.
            tmp = tmp.Replace(",,", ",-999,");
            tmp = tmp.Replace("||", "|-999|");
            // Any double tab still left becomes a single tab.
            tmp = tmp.Replace("\t\t", "\t");
            tmp = tmp.Trim();

            // Check for empty value end of line for pipes and commas
            if (tmp.EndsWith(",") || tmp.EndsWith("|")) tmp = tmp + "-999";

            // Create columns table for this line
            _fileinfo.Doc[0] = tmp.Trim();

            // Process the line as follows:
            // 2.  Check for space separated columns
            string pattern = @"[,\s\t|]";
            // Splits on any comma, whitespace or pipe, whatever delimiter the file uses. A value
            // that contains a space or comma therefore splits too: "1,2 3" gives 3 pieces.
            System.Text.RegularExpressions.Regex rg = new System.Text.RegularExpressions.Regex(pattern);
            string[] colspos = rg.Split(_fileinfo.Doc[0].Trim());
            // origcolpos starts as a copy of the split; later it holds trial splits of rebuilt
            // lines.
            string[] origcolpos = rg.Split(_fileinfo.Doc[0].Trim());
            // EmptyValues is set once any line needs rebuilding and is never cleared in this
            // method. Every later line, and the whole second pass, then goes through
            // RemoveExtraSeparators and skips the empty-shifting block.
            bool EmptyValues = false;
            
            // Piece count of Doc[0] as it stands now, before the tab-to-"-999 " change below;
            // every other line is measured against it.
            int baseColsCnt = colspos.Length;

            // colOffsets collects character offsets in Doc[0], starting with 0. arrCols is later used
            // as candidate delimiter positions in every other line.
            List<int> colOffsets = new List<int>(); // array list
            List<int> repairedLines = new List<int>(); // array list
            int spacesep = 0;
            int tabsep = 0;
            int commasep = 0;
            int pipesep = 0;

            // Only one delimiter flag is set, chosen in this order. A line with both pipes and
            // commas counts as pipe-separated, one with tabs and commas as tab-separated, and a
            // line with none of the four leaves all flags at 0.
            if ( _fileinfo.Doc[0].IndexOf('|') > -1)
            {
              pipesep = 1;
            }
            else if ( _fileinfo.Doc[0].IndexOf('\t') > -1 )
            {
              tabsep = 1;
            }
            else if ( _fileinfo.Doc[0].IndexOf(',') > -1 )
            {
              commasep = 1;
            }
            else if ( _fileinfo.Doc[0].IndexOf(' ') > -1 )
            {
              spacesep = 1;
            }

            spacetabloc = _fileinfo.Doc[0].IndexOf("\t ");

            while (spacetabloc > -1)
            {
                if (spacesep == 1) lastcol = true;
                _fileinfo.Doc[0] = _fileinfo.Doc[0].Replace("\t ", "\t");
                spacetabloc = _fileinfo.Doc[0].IndexOf("\t ");
            }

            // If lastcol was set here or in the cleanup above, every tab left in Doc[0] becomes
            // "-999 ". The delimiter flag chosen above stays as it is.
            if (lastcol)
            {
                _fileinfo.Doc[0]=_fileinfo.Doc[0].Replace("\t" , "-999 ");
                lastcol = false;
            }

            spacetabloc = _fileinfo.Doc[0].IndexOf(" \t");

            while (spacetabloc > -1)
            {
                if (spacesep == 1) lastcol = true;
                _fileinfo.Doc[0] = _fileinfo.Doc[0].Replace(" \t", " ");
                spacetabloc = _fileinfo.Doc[0].IndexOf(" \t");
            }
           

            // Find out where white spaces are in this line
            int i = 0;
            // Offsets are positions in the trimmed Doc[0]; the other lines are also trimmed before
            // their characters at these offsets are tested.
            int colslen = _fileinfo.Doc[0].Trim().Length;
            colOffsets.Add(0);
            // The loop ends at once when no delimiter was found in Doc[0], so a single-column file
            // keeps only offset 0. For a comma line "1,2,3", colOffsets becomes [0,1,3,4]. Once no
            // comma remains, c is -1 and each remaining index up to the line length is added, one
            // per pass.
            while ( i < colslen && !( spacesep == 0 && tabsep == 0 && commasep == 0 && pipesep == 0 ) )
            {
                int c = 0;

                // For space-separated data, a tab also ends a field once no space is left.
                if( spacesep == 1 ) c = _fileinfo.Doc[0].IndexOf(' ', i);
                if (spacesep == 1 && c == -1) c = _fileinfo.Doc[0].IndexOf('\t', i);

                if( tabsep == 1) c = _fileinfo.Doc[0].IndexOf('\t', i);
                if( commasep == 1 ) c = _fileinfo.Doc[0].IndexOf(',', i);
                if( pipesep == 1 ) c = _fileinfo.Doc[0].IndexOf('|', i);

                if (c > -1)
                {
                    i = c;
                }
                // For space-separated data the offset moves past a run of spaces, so it points at
                // the first character of the next field: in "a  b" the offset added is 3. For the
                // other delimiters the offset is the delimiter itself.
                while (spacesep == 1 && _fileinfo.Doc[0].IndexOf(' ', i, 1) > -1)
                {
                    i++;
                }
                colOffsets.Add(i);
                // Moving one past the recorded offset starts the next search beyond the delimiter
                // just found.
                i++;

            }

            // arrCols[0] is 0 from the Add above and is never tested; both rebuild walks start at
            // index 1.
            int[] arrCols = colOffsets.ToArray();

            // First pass: normalises every line in place, Doc[0] included again, and works out the
            // piece counts. No rows are added yet.
            for (int lc = 0; lc < _fileinfo.Doc.Length; lc++)
            {
                // Remove duplicate delimitors
                tmp = _fileinfo.Doc[lc];
                tmp = tmp.Replace("\t\t\r", "\t-999\t\r");
                tmp = tmp.Replace("\t\r", "\t-999\r");

                tabloc = tmp.IndexOf("\t\t");

                while (tabloc > -1)
                {
                    // Check for empty value for tabs
                    if (tmp.StartsWith("\t\t")) tmp = "-999" + tmp.Substring(1);
                    if (tmp.StartsWith("\t")) tmp = "-999" + tmp;

                    tabloc = tmp.IndexOf("\t\t");
                    if (tabloc > -1) tmp = tmp.Substring(0, tabloc) + "\t-999\t" + tmp.Substring(tabloc + 2, tmp.Length - tabloc - 2);

                    tabloc = tmp.IndexOf("\t\t");
                }
                // Check for space plus tab on last column.
                tabspace = tmp.IndexOf("\t ");
                while (tabspace > -1)
                {
                    if (spacesep == 1) lastcol = true;
                    tmp = tmp.Replace("\t ", "\t");
                    tabspace = tmp.IndexOf("\t ");
                }

                // Check for empty value at beginning of file for commas or pipes
                if (tmp.StartsWith(",") || tmp.StartsWith("|"))
                {
                    tmp = "-999" + tmp;
                }
                else
                {
                    // Check for empty value beginning of line for tabs
                    if (tmp.StartsWith("\t\t")) tmp = "-999" + tmp.Substring(1);

                    if (tmp.StartsWith("\t"))
                    {
                        // Unlike the handling of Doc[0], a leading tab here becomes "-999\t"
                        // whatever lastcol holds.
                        tmp = "-999" + tmp;
                    }
                }

                tmp = tmp.Replace(",\t,", ",-999,");
                tmp = tmp.Replace("|\t|", "|-999|");
                tmp = tmp.Replace(" \t ", " -999 ");
                tmp = tmp.Replace(",,", ",-999,");
                tmp = tmp.Replace("||", "|-999|");
                tmp = tmp.Replace(",,", ",-999,");
                tmp = tmp.Replace("||", "|-999|");
                tmp = tmp.Replace("\t\t", "\t");
                tmp = tmp.Trim();

                // Check for empty value end of line for pipes and commas
                if (tmp.EndsWith(",") || tmp.EndsWith("|")) tmp = tmp + "-999";

                // Create columns table for this line
                _fileinfo.Doc[lc] = tmp.Trim();

                // Process the line as follows:
                // 2.  Check for space separated columns

                if (_fileinfo.Doc[lc] != string.Empty)
                {
                    // Check for these last spaces
                    spacetabloc = _fileinfo.Doc[lc].IndexOf("\t ");

                    while (spacetabloc > -1)
                    {
                        if (spacesep == 1) lastcol = true;
                        _fileinfo.Doc[lc] = _fileinfo.Doc[lc].Replace("\t ", "\t");
                        spacetabloc = _fileinfo.Doc[lc].IndexOf("\t ");
                    }

                    spacetabloc = _fileinfo.Doc[lc].IndexOf(" \t");

                    while (spacetabloc > -1)
                    {
                        if (spacesep == 1) lastcol = true;
                        _fileinfo.Doc[lc] = _fileinfo.Doc[lc].Replace(" \t", " -999 ");
                        spacetabloc = _fileinfo.Doc[lc].IndexOf(" \t");
                    }
                    // 3.  Split on this column's values
                    colspos = rg.Split(_fileinfo.Doc[lc].Trim());

                    // Determine if we need to add back in white spaces
                    if (baseColsCnt != colspos.Length)
                    {
                        // Rebuild: i walks arrCols from index 1, and an offset whose character in
                        // this line is not the delimiter is skipped. Otherwise the line is cut
                        // there, tabs on the left become "-999 ", and the two halves are rejoined.
                        // The walk ends as soon as the rebuilt text splits into baseColsCnt
                        // pieces.
                        i = 1;
                        int mlen = arrCols.Length;
                        int icol = 0;
                        // fincol is the trimmed length, so rstr takes every character after icol
                        // to the end of the line.
                        int fincol = _fileinfo.Doc[lc].Trim().Length;
                        int ct = 0;

                        while (i < mlen)
                        {
                            icol = arrCols[i];
                            // Substring(icol, 1) throws ArgumentOutOfRangeException when this line
                            // is shorter than an offset taken from Doc[0]. btnHeaders_Click
                            // catches that and shows its message.
                            if (spacesep == 1 && !_fileinfo.Doc[lc].Trim().Substring(icol, 1).Equals(" ") ||
                                tabsep == 1 && !_fileinfo.Doc[lc].Trim().Substring(icol, 1).Equals("\t") ||
                                commasep == 1 && !_fileinfo.Doc[lc].Trim().Substring(icol, 1).Equals(",") ||
                                pipesep == 1 && !_fileinfo.Doc[lc].Trim().Substring(icol, 1).Equals("|"))
                            {
                                i = i + 1;
                            }
                            else
                            {
                                string lstr = _fileinfo.Doc[lc].Trim().Substring(0, icol);
                                string rstr = _fileinfo.Doc[lc].Trim().Substring(icol + 1, fincol -icol - 1);

                                if (lstr.Contains("\t"))
                                    lstr = lstr.Replace("\t", "-999 ");

                                // Make piece'o'shite
                                // When the pieces already meet at a space, the delimiter at icol
                                // is dropped and i is not advanced. Otherwise the delimiter is put
                                // back and the next offset is tried.
                                if (lstr.EndsWith(" ") || rstr.StartsWith(" "))
                                {
                                    tmp = lstr + rstr;
                                }
                                else
                                {
                                    tmp = (tabsep == 1) ? lstr + "\t" + rstr : lstr + " " + rstr;
                                    if( commasep==1) tmp = lstr + "," + rstr;
                                    if( pipesep ==1) tmp = lstr + "|" + rstr;
                                    i = i + 1;
                                }

                                // 3.  Split on this column's values
                                origcolpos = rg.Split(tmp);
                                // While the rebuilt text still has too many pieces, double spaces
                                // are squeezed to single ones, since each extra space adds an
                                // empty piece: "1  2" splits into ["1","","2"], but "1 2" into
                                // ["1","2"].
                                while (origcolpos.Length > baseColsCnt && tmp.Contains("  "))
                                {
                                    tmp = tmp.Replace("  ", " ");
                                    origcolpos = rg.Split(tmp);
                                }
                                // Check this split
                                if (baseColsCnt == origcolpos.Length)
                                {
                                    // A matching split replaces colspos and ends the walk. When no
                                    // offset gives a match, colspos keeps the original split.
                                    colspos = rg.Split(tmp);
                                    i = mlen;
                                }
                            }

                            EmptyValues = true;
                            ct = ct + 1;
                            // ct counts passes, so the walk stops after baseColsCnt + 1 tries even
                            // if i has not reached the end; with 3 base columns that is 4 tries.
                            if (ct > baseColsCnt) i = mlen;


                        }

                        // Check for spaces again
                        spacetabloc = tmp.IndexOf("\t ");

                        while (spacetabloc > -1)
                        {
                            if (spacesep == 1) lastcol = true;
                            tmp = tmp.Replace("\t ", "\t");
                            spacetabloc = tmp.IndexOf("\t ");
                        }

                        if (lastcol)
                        {
                            tmp = tmp.Replace("\t", "-999 ");
                            lastcol = false;
                        }

                        spacetabloc = tmp.IndexOf(" \t");

                        while (spacetabloc > -1)
                        {
                            if (spacesep == 1) lastcol = true;
                            tmp = tmp.Replace(" \t", " ");
                            spacetabloc = tmp.IndexOf(" \t");
                        }
                        // Save this line number for later
                        repairedLines.Add(lc);
                    }
                    if (EmptyValues)
                    {
                        // Collapses repeated empty pieces, and repeated four-space, pipe or comma
                        // pieces, to one each, and moves empty pieces to the end. For example,
                        // ["a","","","b"] ends as ["a","b",""].
                        colspos = RemoveExtraSeparators(colspos, "");
                        colspos = RemoveExtraSeparators(colspos, "    ");
                        colspos = RemoveExtraSeparators(colspos, "|");
                        colspos = RemoveExtraSeparators(colspos, ",");

                    }

                    // Save columns for this line to the array
                        columns = colspos.Length;

                        // Expand to full array width...
                        if (!EmptyValues)
                        {
                            // Without EmptyValues, the same shifting as in RemoveExtraSeparators
                            // runs: empty pieces move to the end and the count stays the same.
                            // columns, set just above, ends the pass as the piece count of the
                            // last non-empty line.
                            bool allempty = true;
                            int l = colspos.Length;
                            int i2 = 0;
                            int j2 = 0;
                            //Check for trailing spaces
                            while (i2 < l - 1)
                            {
                                j2 = i2;
                                if (colspos[j2].Equals(""))
                                {
                                    allempty = true;

                                    for (; j2 < l - 1; j2++)
                                    {
                                        colspos[j2] = colspos[j2 + 1];
                                        if (!colspos[j2 + 1].Equals(""))
                                        {
                                            allempty = false;
                                        }
                                    }
                                    if (j2 == l - 1) colspos[j2] = "";
                                    if (allempty)
                                    {
                                        i2 = l;

                                    }
                                }
                                else
                                {
                                    i2++;
                                }
                            }
                        }
                }
            }

            



              // Define max length of columns
               toolStripTextBox3.Text = "File appears to have " + colspos.Length.ToString() + " columns of data.";
               // The column count is the length of colspos as the first pass left it, which is the
               // piece count of the last non-empty line. A later row with more pieces makes
               // Rows.Add throw ArgumentException, and a row with fewer leaves its last cells
               // DBNull.
               System.Data.DataTable dtNew = new System.Data.DataTable();
               for (i = 0; i < colspos.Length; i++)
               {
                  // The names "Col 0", "Col 1" and so on are what btnIdentify_Click later removes
                  // by name.
                  dtNew.Columns.Add("Col " + i.ToString(), typeof(string));
               }
               // Second pass: the lines are already normalised, so each is split again, rebuilt by
               // the same offset walk when its count differs, and added as a row.
               for (int lc = 0; lc < _fileinfo.Doc.Length; lc++)
               {
                    if (_fileinfo.Doc[lc] != string.Empty)
                    {
                        colspos = rg.Split(_fileinfo.Doc[lc].Trim());
                        if (_fileinfo.Doc[lc] != string.Empty)
                        {
                            colspos = rg.Split(_fileinfo.Doc[lc].Trim());


                            // If colspos.Length != baseColumns, do as before....
                            if (baseColsCnt != colspos.Length)
                        
                            {
                                // Same rebuild walk as in the first pass, except that EmptyValues
                                // is not set here; it keeps the value the first pass left.
                                i = 1;
                                int mlen = arrCols.Length;
                                int icol = 0;
                                int fincol = _fileinfo.Doc[lc].Trim().Length;
                                int ct = 0;

                                while (i < mlen)
                                {
                                icol = arrCols[i];
                                if (spacesep == 1 && !_fileinfo.Doc[lc].Trim().Substring(icol, 1).Equals(" ") ||
                                    tabsep == 1 && !_fileinfo.Doc[lc].Trim().Substring(icol, 1).Equals("\t") ||
                                    commasep == 1 && !_fileinfo.Doc[lc].Trim().Substring(icol, 1).Equals(",") ||
                                    pipesep == 1 && !_fileinfo.Doc[lc].Trim().Substring(icol, 1).Equals("|"))
                                    {
                                        i = i + 1;
                                    }
                                    else
                                    {
                                        string lstr = _fileinfo.Doc[lc].Trim().Substring(0, icol);
                                        string rstr = _fileinfo.Doc[lc].Trim().Substring(icol + 1, fincol - icol - 1);

                                        if (lstr.Contains("\t"))
                                            lstr = lstr.Replace("\t", "-999 ");

                                        // Make piece'o'shite
                                        if (lstr.EndsWith(" ") || rstr.StartsWith(" "))
                                        {
                                            tmp = lstr + rstr;
                                        }
                                        else
                                        {
                                            tmp = (tabsep == 1) ? lstr + "\t" + rstr : lstr + " " + rstr;
                                            if (commasep == 1) tmp = lstr + "," + rstr;
                                            if (pipesep == 1) tmp = lstr + "|" + rstr;
                                            i = i + 1;
                                        }

                                        // 3.  Split on this column's values
                                        origcolpos = rg.Split(tmp);
                                        while (origcolpos.Length > baseColsCnt && tmp.Contains("  "))
                                        {
                                            tmp = tmp.Replace("  ", " ");
                                            origcolpos = rg.Split(tmp);
                                        }
                                        // Check this split
                                        if (baseColsCnt == origcolpos.Length)
                                        {
                                            colspos = rg.Split(tmp);
                                            i = mlen;
                                        }
                                    }

                                    ct = ct + 1;
                                    if (ct > baseColsCnt) i = mlen;
                            
                                }

                    
                                repairedLines.Add(lc);
                            }
                            if (EmptyValues)
                            {
                                colspos = RemoveExtraSeparators(colspos, "");
                                colspos = RemoveExtraSeparators(colspos, "    ");
                                colspos = RemoveExtraSeparators(colspos, "|");
                                colspos = RemoveExtraSeparators(colspos, ",");
                                // After the separator cleanup, one trailing empty piece beyond the
                                // previous line's count is cut off: with columns = 3,
                                // ["a","b","c",""] becomes ["a","b","c"]. columns enters this pass
                                // holding the first pass's last count.
                                if ((colspos.Length == (columns + 1)) && (colspos[colspos.Length - 1].Equals("")))
                                {
                                    string[] temp = new string[columns];
                                    for (int k = 0; k < columns; k++)
                                    {
                                        temp[k] = colspos[k];
                                    }
                                    colspos = temp;
                                }
                            }
                            columns = colspos.Length;
                            if (!EmptyValues)
                            {
                                bool allempty = true;
                                int l = colspos.Length;
                                int i2 = 0;
                                int j2 = 0;
                                //Check for trailing spaces
                                while (i2 < l - 1)
                                {
                                    j2 = i2;
                                    if (colspos[j2].Equals(""))
                                    {
                                        allempty = true;

                                        for (; j2 < l - 1; j2++)
                                        {
                                            colspos[j2] = colspos[j2 + 1];
                                            if (!colspos[j2 + 1].Equals(""))
                                            {
                                                allempty = false;
                                            }
                                        }
                                        if (j2 == l - 1) colspos[j2] = "";
                                        if (allempty)
                                        {
                                            i2 = l;

                                        }
                                    }
                                    else
                                    {
                                        i2++;
                                    }
                                }
                            }
                            // The string array is passed as the object array of Rows.Add, one
                            // value per column in order.
                            dtNew.Rows.Add(colspos);
                        }
                    }
               }

               dgv1.DataSource = dtNew;
               // _dt and the grid now share dtNew, so renaming a column through either one is seen
               // by both.
               _dt = dtNew;

        }

        /// <summary>
        /// Opens frmIdentify on the split table and stores the chosen column indices, variable info
        /// and date format. It then renames the date, time and value columns and shows a copy
        /// holding only the chosen columns. Cancel leaves everything as it was, with Identify still
        /// enabled.
        /// </summary>
        private void btnIdentify_Click(object sender, EventArgs e)
        {
            // dt is the split table bound by createDataTable, so its columns are still named "Col
            // n" here.
            DataTable dt = (DataTable)dgv1.DataSource;

           
            // Display frmIdentify
            frmIdentify fI = new frmIdentify(dt);
            fI.ShowDialog();

            if (fI.Canceled)
            {
                fI.Close();
                return;
            }
            else
            {
                _notimecol = fI.NoTime;
                _ndxs = fI.ColInfo;
                _varinfo = fI.VarInfo;
                _dateformat = fI.DateFormat;
                fI.Close();
            }


            // Change columns
            if (_notimecol)
            {
                // Column names come from _fileinfo.ColNdxs and _fileinfo.VarInfo, while the
                // columns kept below come from _ndxs. A renamed column whose index is not in _ndxs
                // can no longer be found as "Col n" when the copy is trimmed.
                if (_fileinfo.IsDateTime)
                {
                    dt.Columns[_fileinfo.ColNdxs[0]].ColumnName = "DateTime";
                }
                else
                {
                    _dt.Columns[_fileinfo.ColNdxs[0]].ColumnName = "Date";
                }
                
                // With no time column, index 1 is the value column. Its name is the variable and
                // its units, so {"Stage","ft"} gives "Stage (ft)".
                dt.Columns[_fileinfo.ColNdxs[1]].ColumnName = _fileinfo.VarInfo[0] + " (" + _fileinfo.VarInfo[1] + ")";

            }
            else
            {
                if (_fileinfo.IsDateTime)
                {
                    dt.Columns[_fileinfo.ColNdxs[0]].ColumnName = "DateTime";
                }
                else
                {
                    dt.Columns[_fileinfo.ColNdxs[0]].ColumnName = "Date";
                    // With a separate time column, indices 0, 1 and 2 are date, time and value. A
                    // combined DateTime column takes only index 0 and leaves index 1 with its "Col
                    // n" name.
                    dt.Columns[_fileinfo.ColNdxs[1]].ColumnName = "Time";
                }
                
                dt.Columns[_fileinfo.ColNdxs[2]].ColumnName = _fileinfo.VarInfo[0] + " (" + _fileinfo.VarInfo[1] + ")";

            }

            // The copy keeps the new names, while dt, still bound to the grid until below, keeps
            // every column.
            _dtExport = dt.Copy();

            // Take only Date/time cols and variable info cols to new datatable
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                // Indices come from dt, which keeps all its columns, so removing from the copy by
                // name does not shift later indices. With 5 columns and _ndxs {0,1,3}, Col 2 and
                // Col 4 are removed.
                if (!_ndxs.Contains(i))
                {
                    _dtExport.Columns.Remove("Col " + i.ToString());
                }
            }
        
            dgv1.DataSource = _dtExport;

            // Conversion is optional, since Export is enabled at the same time as Convert.
            btnIdentify.Enabled = false;
            btnConvert.Enabled = true;
            btnExport.Enabled = true;


 
            
        }

        /// <summary>
        /// Asks frmConvert for target units and flow options, stores them on _fileinfo, and
        /// replaces _dtExport and the grid with the table UnitConverter builds. Cloud Cover data
        /// and a canceled dialog leave the table unchanged. Except after a UnitConverter failure
        /// the button is then disabled, so conversion cannot be repeated until the next Identify.
        /// </summary>
        private void btnConvert_Click(object sender, EventArgs e)
        {
            frmConvert fC = new frmConvert(_varinfo);
            fC.ShowDialog();
            UnitConverter uC = null;
            if (!fC.Cancel)
            {
                // The name comes from _varinfo[0] as frmIdentify returned it; "Cloud Cover" gets
                // no conversion.
                if (!_varinfo[0].Equals("Cloud Cover"))
                {
                    // These settings go onto the shared _fileinfo before UnitConverter is created
                    // from _dtExport.
                    _tounits = fC.ToUnits;
                    _fileinfo.ConvUnits = _tounits;
                    _fileinfo.PerformCumulativeFlowConversion = fC.PerformCumFlowConversion;
                    _fileinfo.PerformVolumetricFlowConversion = fC.PerformVolFlowConversion;
                    _fileinfo.DrainageArea = fC.DrainageArea;
                    _fileinfo.DrainageAreaUnits = fC.DrainageAreaUnits;
                    try
                    {
                        // Any exception from the converter shows a message and returns early, so
                        // Convert stays enabled and _dtExport is unchanged.
                        uC = new UnitConverter(_dtExport);
                    }
                    catch
                    {
                        MessageBox.Show("Cannot convert variable:", "Conversion Error", MessageBoxButtons.OK);
                        return;
                    }


                    System.Data.DataTable dt = uC.DT;
                    _dtExport = dt;

                    dgv1.DataSource = dt;
                }
            }
            else
            {
                fC.Close();
            }
            btnConvert.Enabled = false;
            btnExport.Enabled = true;
        }

        /// <summary>
        /// Hands the table the grid currently shows, which is _dtExport after Identify or Convert,
        /// to frmExport. The status text reports an export once the dialog closes, whatever
        /// happened in the dialog.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            DataTable dt = (DataTable)dgv1.DataSource;

            // Display export form
            frmExport fE = new frmExport(dt);
            fE.ShowDialog();

            toolStripTextBox3.Text = "File has been exported";
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Opens help through CSHelp, passing the application folder and the clicked menu item.
        /// When Status is false, a message tells the user where the installed documentation is.
        /// </summary>
        private void userGuideToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CSHelp cshelp = new CSHelp(System.Windows.Forms.Application.StartupPath, sender);

            if (!cshelp.Status)
            {
                MessageBox.Show("User documentation is found in the Documentation folder where you installed Desktop HDFT", "MS Word application not found.", MessageBoxButtons.OK);
            }

        }




    }

}
