/*
 * Parses a date or date-time string by trying fixed lists of exact formats in order. On the first
 * match it returns the value and records the matching format string in the shared ProcessFileInfo
 * instance's DateFormat. Strings that contain '/' or '-' are tried only against the separated
 * list. All other strings are tried against the compact date-time list and then the date-only
 * list. The constructor only stores the string and fetches the shared instance, so the parse and
 * the DateFormat write happen only when getDate is called.
 */
using System;
using System.Globalization;
using System.Linq;

namespace TSProcess
{
    public class DateParse
    {
        /// <summary>
        /// Shared instance fetched without a reset, so the format recorded here is what any later
        /// getProcessInfo(false) caller reads from DateFormat.
        /// </summary>
        private ProcessFileInfo _procInfo;
        private string _sdate = string.Empty;

        public DateParse(string sdate)
        {
            _sdate = sdate;
            _procInfo = ProcessFileInfo.getProcessInfo(false);
        }

        /// <summary>
        /// Returns true with the parsed value on the first format that fits the whole string. With
        /// no match it returns false, leaves date at DateTime.MinValue and leaves DateFormat
        /// unchanged.
        /// </summary>
        public bool getDate(out DateTime date)
        {
            date = DateTime.MinValue;
            DateTime podate;

            // Compact formats with no separators, and the first success wins. A twelve-digit
            // string is tried as yyyyMMddHHmm before yyMMddHHmmss, so the four-digit-year reading
            // is taken whenever its month, day, hour and minute are valid.
            string[] dtformats = new string[]{"yyyyMMdd HHmmss",
                                                  "yyyyMMdd HHmm",
                                                  "yyyyMMdd HH",
                                                  "yyyyMMddHHmmss",
                                                  "yyyyMMddHHmm",
                                                  "yyyyMMddHH",
                                                  "yyMMddHHmmss",
                                                  "yyMMddHHmm",
                                                  "yyMMddHH",
                                                  "yyMMdd HHmmss",
                                                  "yyMMdd HHmm",
                                                  "yyMMdd HH",
                                                  "MMddyyyy HHmm",
                                                  "others..."};

            // Date-only formats, tried only after every date-time format in dtformats has failed.
            string[] dformats = new string[] {"yyyyMMdd",
                                              "yyMMdd",
                                              "others..."};

            // A null provider means the current culture is used, so '/' in these patterns stands
            // for that culture's date separator and MMM for its abbreviated month names.
            string[] formats = new string[] {"yyyy/MM/dd HHmmss",
                                          "yyyy/MM/dd HHmm",
                                          "yyyy/MM/dd HH",
                                          "yyyy/MM/ddHHmmss",
                                          "yyyy/MM/ddHHmm",
                                          "yyyy/MM/ddHH",
                                          "yy/MM/ddHHmmss",
                                          "yy/MM/ddHHmm",
                                          "yy/MM/ddHH",
                                          "yy/MM/dd HHmmss",
                                          "yy/MM/dd HHmm",
                                          "yy/MM/dd HH",
                                          "yyyy-MM-dd HHmmss",
                                          "yyyy-MM-dd HHmm",
                                          "yyyy-MM-dd HH",
                                          "yyyy-MM-ddHHmmss",
                                          "yyyy-MM-ddHHmm",
                                          "yyyy-MM-ddHH", 
                                          "yy-MM-ddHHmmss",
                                          "yy-MM-ddHHmm",
                                          "yy-MM-ddHH",
                                          "yy-MM-dd HHmmss",
                                          "yy-MM-dd HHmm",
                                          "yy-MM-dd HH",
                                          "MM/dd/yyyy HHmm",
                                          "MMM-dd-yyyy",
                                          "MMM-dd-yy",
                                          "MMM-dd-yyyy HHmmss",
                                          "MMM-dd-yy HHmmss",
                                          "MMM-dd-yyyy HHmm",
                                          "MMM-dd-yy HHmm",
                                          "MMM-dd-yyyy HH",
                                          "MMM-dd-yy HH",
                                          "others...",
                                         };

            // Only the presence of a '/' or '-' character decides which lists are searched; a
            // string containing '-' never reaches the compact lists.
            if ((_sdate.Contains('/') || _sdate.Contains('-')))
            {
                foreach (string fmt in formats)
                {
                    if (DateTime.TryParseExact(_sdate, fmt, null, DateTimeStyles.None, out podate))
                    {
                        date = podate;
                        _procInfo.DateFormat = fmt;
                        return true;
                    }
                }
            }
            else
            {
                foreach (string dtfmt in dtformats)
                {
                    if (DateTime.TryParseExact(_sdate, dtfmt, null, DateTimeStyles.None, out podate))
                    {
                        date = podate;
                        _procInfo.DateFormat = dtfmt;
                        return true;
                    }
                }

                foreach (string fmt in dformats)
                {
                    if (DateTime.TryParseExact(_sdate, fmt, null, DateTimeStyles.None, out podate))
                    {
                        date = podate;
                        _procInfo.DateFormat = fmt;
                        return true;
                    }
                }
            }

            return false;
        }
    }
}
