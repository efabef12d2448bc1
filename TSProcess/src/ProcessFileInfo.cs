/*
 * Holds settings shared while one file is processed: input and output paths, loaded lines, column
 * indexes, unit and date-format choices, drainage area and conversion switches. Each is a plain
 * read-write property with no validation. getProcessInfo hands out one static instance, created on
 * the first request or replaced by a fresh one when called with true. Other code, such as
 * DateParse, writes into that shared instance.
 */
using System;

namespace TSProcess
{
    public class ProcessFileInfo
    {
        /// <summary>
        /// The shared instance. It is replaced whenever getProcessInfo is called with init set to
        /// true, which drops every value set on the previous one.
        /// </summary>
        private static ProcessFileInfo _fileinfo;
        private string _filein = string.Empty;
        private string _fileout = string.Empty;
        /// <summary>
        /// Starts at -1 until a caller sets it.
        /// </summary>
        private int _firstline = -1;
        private string[] _doc;
        private int[] _colndxs;
        private string[] _varinfo;
        private string _convunits = string.Empty;
        private bool _notime, _isdatetime;
        private string _dateformat = string.Empty;
        /// <summary>
        /// Starts as NaN until assigned, so arithmetic with an unset area yields NaN.
        /// </summary>
        private double _da = Double.NaN;
        private string _daunits = string.Empty;
        private bool _bigfile;
        private bool _dovolflowconv;
        private bool _documflowconv;

        public ProcessFileInfo()
        { }

        /// <summary>
        /// Pass false to reuse the current instance, or true to start over with defaults. Objects
        /// made with the public constructor are separate and are never returned here.
        /// </summary>
        public static ProcessFileInfo getProcessInfo(bool init)
        {
            if (_fileinfo == null || init)
            {
                _fileinfo = new ProcessFileInfo();
            }

            return _fileinfo;
        }

        public bool PerformVolumetricFlowConversion
        {
            get { return this._dovolflowconv; }
            set { this._dovolflowconv = value; }
        }

        public bool PerformCumulativeFlowConversion
        {
            get { return this._documflowconv; }
            set { this._documflowconv = value; }
        }

        public double DrainageArea
        {
            get { return this._da; }
            set { this._da = value; }
        }

        public string DrainageAreaUnits
        {
            get { return this._daunits; }
            set { this._daunits = value; }
        }

        public bool BigFile
        {
            get { return this._bigfile; }
            set { this._bigfile = value;}
        }

        public string[] Doc
        {
            get { return _doc; }
            set { _doc = value; }
        }

        public string FileIn
        {
            get { return _filein; }
            set { _filein = value; }
        }

        public string FileOut
        {
            get { return _fileout; }
            set { _fileout = value; }
        }

        public int FirstLine
        {
            get { return _firstline; }
            set { _firstline = value; }
        }

        public int[] ColNdxs
        {
            get { return _colndxs; }
            set { _colndxs = value; }
        }

        public string[] VarInfo
        {
            get { return _varinfo; }
            set { _varinfo = value; }
        }

        public string ConvUnits
        {
            get { return _convunits; }
            set { _convunits = value; }
        }

        public bool NoTime
        {
            get { return _notime; }
            set { _notime = value; }
        }

        public bool IsDateTime
        {
            get { return _isdatetime; }
            set { _isdatetime = value; }
        }

        public string DateFormat
        {
            get { return _dateformat; }
            set { _dateformat = value; }
        }


    }
}
