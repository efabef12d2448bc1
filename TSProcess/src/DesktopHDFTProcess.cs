/*
 * Converts a delimited time-series text file into tab-separated date and value rows, reformatting
 * dates and optionally converting value units. Constructing DesktopHDFTProcess does all the work:
 * it loads settings from ProcessFileInfo.getProcessInfo, takes lines either streamed from FileIn
 * or from the in-memory Doc, and hands each line to writefile as a one-element array. writefile
 * splits the line with a regex and compacts empty tokens through RemoveExtraSeparators. It then
 * picks the date, time and value columns by ColNdxs and writes a row only when its date could be
 * read. The leaveOut field carries back whether a line produced output, and any failure ends the
 * run with a message in Status.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Globalization;


namespace TSProcess
{
    /// <summary>
    /// There is no separate run method: creating an instance reads the input, writes the output
    /// file and closes both before the constructor returns, so Status is the only result a caller
    /// can check afterwards.
    /// </summary>
    public class DesktopHDFTProcess
    {
        #region Fields

        #region Constants
        private const string outdefaultdateformat = "MM/dd/yyyy HH:mm";
        /// <summary>
        /// Output pattern for rows that carry a time, giving a two-digit month, day, 24-hour hour
        /// and minute, all separated as shown.
        /// </summary>
        private const string outdateformat = "MM/dd/yyyy HH:mm";
        private const string outdateformat2 = "MM/dd/yyyy HH:mm";
        /// <summary>
        /// Output pattern used when the settings say the date column holds no time part (IsDateTime
        /// false).
        /// </summary>
        private const string outdatenotimeformat = "MM/dd/yyyy";
        #endregion

        #region Status_Fields
        private string _status = String.Empty;
        /// <summary>
        /// Shared between the constructor and writefile: the constructor sets it to true before
        /// each call, and writefile clears it only when it writes a row, so afterwards it tells
        /// whether that input line was dropped.
        /// </summary>
        bool leaveOut = true;
        #endregion

        #region Settings
        /// <summary>
        /// Set once in the constructor before any call to writefile, which reads column indexes,
        /// date format and unit settings from it for every line.
        /// </summary>
        ProcessFileInfo _fileInfo = null;
        #endregion

        #endregion

        #region Constructors
        /// <summary>
        /// Runs the whole conversion: opens FileOut, feeds each input line to writefile, and on any
        /// exception appends a message with the count of lines reached to _status, closes the
        /// streams and returns without throwing.
        /// </summary>
        public DesktopHDFTProcess()
        {
            _fileInfo = ProcessFileInfo.getProcessInfo(false);

            _status = string.Empty;
            List<long> removedlines = new List<long>();

            string infile = _fileInfo.FileIn;
            int firstline = _fileInfo.FirstLine;
            string outfile = _fileInfo.FileOut;

            bool bigfile = _fileInfo.BigFile;

            // Opened before the try block so both the error path and the normal path can flush and
            // close it; any rows written before a failure stay in the file.
            TextWriter tw = new StreamWriter(outfile);
            // A one-slot buffer reused for every line, because writefile takes an array of lines.
            string[] lines = new string[1];

            // Starts at -1 so the first line read is counted as 0; FirstLine is compared against
            // this zero-based count.
            long linecount = -1;
            StreamReader tr = null;
            try
            {
                #region PROCESS_FEED
                if (bigfile)
                {
                    tr = new StreamReader(infile);

                    while ((lines[0] = tr.ReadLine()) != null)
                    {
                        linecount++;

                        // Lines before FirstLine are skipped, so with FirstLine 2 the lines
                        // counted 0 and 1 (for example, headers) never reach writefile.
                        if (linecount >= firstline)
                        {
                            if (lines[0].StartsWith("\t") || lines[0].StartsWith("|")
                                 || lines[0].StartsWith(","))
                            {
                                // A leading separator means the first field is empty; prefixing
                                // the missing marker keeps the column count, so "\t5" becomes
                                // "-999\t5".
                                lines[0] = "-999" + lines[0];
                                // Fills an empty field between two equal separators with the
                                // missing marker. Replace works on non-overlapping pairs, so
                                // "\t\t\t" becomes "\t-999\t\t", and the second pass fills the
                                // other field, as the table built from the first lines does.
                                lines[0] = lines[0].Replace("\t\t", "\t-999\t").Replace("\t\t", "\t-999\t");
                                lines[0] = lines[0].Replace("||", "|-999|").Replace("||", "|-999|");
                                lines[0] = lines[0].Replace(",,", ",-999,").Replace(",,", ",-999,");
                            }
                            else
                            {
                                lines[0] = lines[0].Replace("\t\t", "\t-999\t").Replace("\t\t", "\t-999\t");
                                lines[0] = lines[0].Replace("||", "|-999|").Replace("||", "|-999|");
                                lines[0] = lines[0].Replace(",,", ",-999,").Replace(",,", ",-999,");
                            }

                            leaveOut = true;

                            writefile(tw, lines);

                            if (leaveOut)
                            {
                                removedlines.Add(linecount);
                            }
                        }
                    }
                    tr.Close();
                }
                else
                {
                    // This path walks every entry of Doc and does not compare against FirstLine,
                    // so any skipping of leading lines has to be reflected in Doc itself.
                    for (int docline = 0; docline < _fileInfo.Doc.Length; docline++)
                    {
                        linecount++;
                        lines[0] = _fileInfo.Doc[docline];

                        int spaceonly = 0;
                        // A line counts as space-separated only when it has a space but no pipe,
                        // tab or comma.
                        if (lines[0].IndexOf('|') <= -1 && lines[0].IndexOf('\t') <= -1
                            && lines[0].IndexOf(',') <= -1 && lines[0].IndexOf(' ') > -1)
                        {
                            spaceonly = 1;
                        }

                        if (spaceonly == 1)
                        {
                            lines[0] = lines[0].Replace(" \t", " -999 ");
                        }

                        leaveOut = true;

                        writefile(tw, lines);

                        if (leaveOut)
                        {
                            removedlines.Add(linecount);
                        }
                    }

                }
                #endregion
            }
            catch (Exception ex)
            {
                // Appended rather than assigned, so a message already set by writefile's catch
                // stays in front of this one; the count shows how far the zero-based line counter
                // got.
                _status = _status +
                    "\nExport of file " + infile +
                    "\nFailed during processing; error: " + ex.Message + "\nLines processed: " + linecount.ToString();
                if (tr != null) tr.Close();
                tw.Flush();
                tw.Close();
                return;
            }

            tw.Flush();
            tw.Close();

            return;

        }
        #endregion

        #region Methods
        /// <summary>
        /// Collapses each run of adjacent tokens equal to s into one, then moves every empty token
        /// to the end while keeping the order of the others. For ["a","","","b"] with s "" one pair
        /// matches, so the result is ["a","","b"] before the compaction step.
        /// </summary>
        private string[] RemoveExtraSeparators(string[] columns, string s)
        {
            int curr;
            int next;
            int numToRemove = 0;
            // Counts matching adjacent pairs; a run of n equal tokens yields n-1 pairs, which is
            // exactly how many must be dropped to keep one.
            for (int k = 0; k < columns.Length - 1; k++)
            {
                curr = k;
                next = curr + 1;
                if (columns[curr].Equals(columns[next]) && columns[next].Equals(s))
                {
                    numToRemove++;
                }
            }

            curr = 0;
            next = 0;
            int cnt = 0;
            string[] newline = new string[columns.Length - numToRemove];

            // next always runs one ahead of curr, so a token is copied unless it and the one
            // before it both equal s; the first token is copied unconditionally on the first pass.
            for (; curr < columns.Length - 1; curr++)
            {
                if (curr == 0)
                {
                    newline[cnt] = columns[curr];
                    cnt++;
                    next = curr + 1;
                }

                if (!columns[curr].Equals(columns[next]) || !columns[next].Equals(s))
                {
                    newline[cnt] = columns[next];
                    cnt++;
                }

                next++;
            }

            bool areempty = true;

            int testlength = newline.Length;
            int i = 0;
            int toshiftcursor = 0;
            // The array length never changes. When slot i is empty, every later entry shifts left
            // by one and "" fills the last slot; i is not advanced, so the entry just moved into i
            // is checked next. ["","a","","b"] becomes ["a","b","",""]. When only empty entries
            // were shifted in, the rest is known to be empty and the loop stops.
            while (i < testlength - 1)
            {
                toshiftcursor = i;
                if (newline[toshiftcursor].Equals(""))
                {
                    areempty = true;
                    for (; toshiftcursor < testlength - 1; toshiftcursor++)
                    {
                        newline[toshiftcursor] = newline[toshiftcursor + 1];
                        if (!newline[toshiftcursor + 1].Equals(""))
                        {
                            areempty = false;
                        }
                    }

                    // The inner loop only ends when the cursor reaches the last slot, so this puts
                    // "" there after each shift.
                    if (toshiftcursor == (testlength - 1))
                    {
                        newline[toshiftcursor] = "";
                    }

                    if (areempty)
                    {
                        i = testlength;
                    }
                }
                else
                {
                    i++;
                }
            }

            return newline;
        }

        /// <summary>
        /// Turns each non-empty line into at most one output row of date, tab, value. Any exception
        /// inside is recorded in _status and rethrown as an ApplicationException, which stops the
        /// constructor's whole run.
        /// </summary>
        private void writefile(TextWriter tw, string[] lines)
        {
            #region LOCAL_VARIABLES
            // Every single comma, whitespace character or pipe is a split point, so two separators
            // in a row produce an empty token between them.
            string colSep = "[,\\s\\t|]";
            Regex re = new Regex(colSep);

            string[] cols = null;
            string ldates = string.Empty;
            string lvalue = string.Empty;
            string ltime = string.Empty;
            double inval = double.NaN;
            double processedvalue = double.NaN;

            string strprocessedvalue = string.Empty;
            string line = string.Empty;

            // With NoTime true, index 0 is the date column and index 1 the value; otherwise 0 is
            // the date, 1 the time and 2 the value.
            int[] indexs = _fileInfo.ColNdxs;
            string[] vartype = _fileInfo.VarInfo;
            string unittoken = _fileInfo.ConvUnits;
            bool notime = _fileInfo.NoTime;
            string dateform = _fileInfo.DateFormat;
            bool isdateTime = _fileInfo.IsDateTime;

            DateTime parsed = new DateTime();
            #endregion

            #region WRITING_PROCESS
            try
            {
                for (int i = 0; i < lines.Length; i++)
                {
                    if (lines[i] == string.Empty)
                    {
                        continue;
                    }

                    // For example "12/31/1999 10:00,3.2" splits on the space and the comma into
                    // three tokens, so date, time and value sit at 0, 1 and 2.
                    cols = re.Split(lines[i]);

                    // Only the empty-token pass can match here, because the split removes every
                    // comma, pipe and whitespace character from the tokens.
                    cols = RemoveExtraSeparators(cols, "");
                    cols = RemoveExtraSeparators(cols, "    ");
                    cols = RemoveExtraSeparators(cols, "|");
                    cols = RemoveExtraSeparators(cols, ",");

                    bool areempty = true;

                    int testlength = cols.Length;
                    int k = 0;
                    int toshiftcursor = 0;

                    while (k < testlength - 1)
                    {
                        toshiftcursor = k;
                        if (cols[toshiftcursor].Equals(""))
                        {
                            areempty = true;
                            for (; toshiftcursor < testlength - 1; toshiftcursor++)
                            {
                                cols[toshiftcursor] = cols[toshiftcursor + 1];
                                if (!cols[toshiftcursor + 1].Equals(""))
                                {
                                    areempty = false;
                                }
                            }

                            if (toshiftcursor == (testlength - 1))
                            {
                                cols[toshiftcursor] = "";
                            }

                            if (areempty)
                            {
                                k = testlength;
                            }
                        }
                        else
                        {
                            k++;
                        }
                    }

                    // Lines that leave a single token after splitting and compaction produce no
                    // row and leave leaveOut set.
                    if (cols.Length > 1)
                    {
                        if (notime)
                        {
                            lvalue = cols[indexs[1]];

                            //for date format
                            ldates = cols[indexs[0]];

                            if (isdateTime)
                            {
                                // A DateFormat of "none" or empty falls back to culture-dependent
                                // TryParse; otherwise the text must match DateFormat exactly in
                                // the current culture, since the provider is null.
                                if (dateform != "none" && dateform != "")
                                {
                                    if (ldates.Equals("") || ldates.Equals("-999")
                                        || ldates.Equals("-999 -999")) { ldates = "-999"; }
                                    else
                                    {
                                        // A date that can't be read is kept as the missing marker.
                                        ldates = DateTime.TryParseExact(ldates, _fileInfo.DateFormat, null,
                                            DateTimeStyles.None, out parsed) ? parsed.ToString(outdateformat) : "-999";
                                    }
                                }
                                else
                                {
                                    if (ldates.Equals("") || ldates.Equals("-999")
                                        || ldates.Equals("-999 -999")) { ldates = "-999"; }
                                    else
                                    {
                                        ldates = DateTime.TryParse(ldates, out parsed) ? parsed.ToString(outdateformat) : "-999";
                                    }
                                }
                            }
                            else
                            {
                                if (dateform != "none" && dateform != "")
                                {
                                    if (ldates.Equals("") || ldates.Equals("-999") ||
                                        ldates.Equals("-999 -999")) { ldates = "-999"; }
                                    else
                                    {
                                        ldates = DateTime.TryParseExact(ldates, _fileInfo.DateFormat, null,
                                            DateTimeStyles.None, out parsed) ? parsed.ToString(outdatenotimeformat) : "-999";
                                    }
                                }
                                else
                                {
                                    if (ldates.Equals("") || ldates.Equals("-999") ||
                                        ldates.Equals("-999 -999")) { ldates = "-999"; }
                                    else
                                    {
                                        ldates = DateTime.TryParse(ldates, out parsed) ? parsed.ToString(outdatenotimeformat) : "-999";
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Each index is used as given; a line with fewer columns than the
                            // largest index throws, and the catch below ends the run.
                            lvalue = cols[indexs[2]];
                            ldates = cols[indexs[0]];
                            ltime = cols[indexs[1]];

                            // Date and time are joined with one space before parsing, so
                            // DateFormat must describe the combined text. Two missing parts, or a
                            // text that can't be read, give "-999 -999".
                            ldates = ldates + " " + ltime;

                            if (dateform != "none" && dateform != "")
                            {
                                if (ldates.Equals("") || ldates.Equals("-999") || ldates.Equals("-999 -999")) { ldates = "-999 -999"; }
                                else
                                {
                                    ldates = DateTime.TryParseExact(ldates, _fileInfo.DateFormat, null, DateTimeStyles.None, out parsed) ? parsed.ToString(outdateformat) : "-999 -999";
                                }
                            }
                            else
                            {
                                if (ldates.Equals("") || ldates.Equals("-999") || ldates.Equals("-999 -999")) { ldates = "-999 -999"; }
                                else
                                {
                                    ldates = DateTime.TryParse(ldates, out parsed) ? parsed.ToString(outdateformat) : "-999 -999";
                                }
                            }
                        }

                        if (lvalue.Equals("")) { lvalue = "-999"; }
                        inval = Convert.ToDouble(lvalue);

                        processedvalue = double.NaN;

                        // Missing values skip unit conversion and stay -999, so the converters
                        // never see the marker.
                        if (inval == -999)
                        {
                            processedvalue = -999;
                        }
                        else if (unittoken != "")
                        {
                            // vartype[0] selects the converter and vartype[1] is passed to it
                            // along with unittoken and the raw value; a category with no case
                            // leaves processedvalue at the NaN set above.
                            switch (vartype[0])
                            {
                                case "Flow Rate":
                                    // The cumulative-flow setting is checked first, so it wins
                                    // when both flow settings are on; the volumetric converter
                                    // takes the drainage area and its units instead of unittoken.
                                    if (_fileInfo.PerformCumulativeFlowConversion)
                                    {
                                        UnitConverterDailyCumulativeFlow daCumFlow;
                                        daCumFlow = new UnitConverterDailyCumulativeFlow(vartype[1], unittoken, inval);
                                        processedvalue = daCumFlow.ConvertedValue;
                                    }

                                    else if (_fileInfo.PerformVolumetricFlowConversion)
                                    {
                                        UnitConverterVolumetricToLinearFlow volumetric;
                                        volumetric = new UnitConverterVolumetricToLinearFlow(vartype[1],
                                              string.Empty, inval, _fileInfo.DrainageArea,
                                                        _fileInfo.DrainageAreaUnits);
                                        processedvalue = volumetric.ConvertedValue;
                                    }
                                    else
                                    {
                                        UnitConverterFlowRate flow;
                                        flow = new UnitConverterFlowRate(vartype[1], unittoken, inval);
                                        processedvalue = flow.ConvertedValue;
                                    }
                                    break;

                                case "Concentration":
                                    UnitConverterConcentration concentration;
                                    concentration = new UnitConverterConcentration(vartype[1], unittoken, inval);
                                    processedvalue = concentration.ConvertedValue;
                                    break;

                                case "Load":
                                    UnitConverterLoad load;
                                    load = new UnitConverterLoad(vartype[1], unittoken, inval);
                                    processedvalue = load.ConvertedValue;
                                    break;

                                case "Precipitation":
                                    UnitConverterPrecipitation precipitation;
                                    precipitation = new UnitConverterPrecipitation(vartype[1], unittoken, inval);
                                    processedvalue = precipitation.ConvertedValue;
                                    break;

                                case "Temperature":
                                    UnitConverterTemperature temperature;
                                    temperature = new UnitConverterTemperature(vartype[1], unittoken, inval);
                                    processedvalue = temperature.ConvertedValue;
                                    break;

                                case "Solar Radiation":
                                    UnitConverterSolarRadiation solarRadiation;
                                    solarRadiation = new UnitConverterSolarRadiation(vartype[1], unittoken, inval);
                                    processedvalue = solarRadiation.ConvertedValue;
                                    break;

                                case "Cloud Cover":
                                    UnitConverterCloudCover cloudcover;
                                    cloudcover = new UnitConverterCloudCover(vartype[1], unittoken, inval);
                                    processedvalue = cloudcover.ConvertedValue;
                                    break;

                                case "Dew Point":
                                    UnitConverterDewPoint dewPoint;
                                    dewPoint = new UnitConverterDewPoint(vartype[1], unittoken, inval);
                                    processedvalue = dewPoint.ConvertedValue;
                                    break;

                                case "Wind Speed":
                                    UnitConverterWindSpeed windSpeed;
                                    windSpeed = new UnitConverterWindSpeed(vartype[1], unittoken, inval);
                                    processedvalue = windSpeed.ConvertedValue;
                                    break;

                                case "Soil Moisture":
                                    UnitConverterSoilMoisture soilMoisture;
                                    soilMoisture = new UnitConverterSoilMoisture(vartype[1], unittoken, inval);
                                    processedvalue = soilMoisture.ConvertedValue;
                                    break;

                            }
                        }
                        else
                        {
                            processedvalue = inval;

                        }


                        // Writes up to six decimals with trailing zeros dropped, so 3.20 gives
                        // "3.2" and 1234.5678901 gives "1234.56789".
                        strprocessedvalue = processedvalue.ToString("0.######");
                        // Turns the combined missing date and time into two tab-separated fields,
                        // matching the column layout of a readable date and time.
                        if (ldates.Equals("-999 -999")) { ldates = "-999\t-999"; }
                        line = ldates + "\t" + strprocessedvalue;
                        // Rows whose date is missing or could not be read are not written, while
                        // rows with a -999 value are still written; only a write clears leaveOut.
                        if (!ldates.StartsWith("-999") && !line.StartsWith("-999\t"))
                        {
                            leaveOut = false;
                            tw.WriteLine(line);
                        }
                    }
                }
            }
            catch (Exception lx)
            {
                // Replaces any earlier status text; the constructor's catch then appends its own
                // message after this one.
                _status = "Processing/write error at line: " + lines[0] + " " + lx.Message;
                throw new ApplicationException();
            }
            #endregion
        }

        #endregion

        #region Properties
        /// <summary>
        /// Empty after a successful run; holds the error text when the constructor stopped early.
        /// </summary>
        public string Status
        {
            get { return _status; }
            set { _status = value; }
        }
        #endregion
    }
}
