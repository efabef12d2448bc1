using System;
using System.Data;
using System.Windows.Forms;
using TSProcess;

namespace DesktopHDFT
{
    public partial class frmIdentify : Form
    {
        private DataTable _dt;
        /// <summary>
        /// Only OK clears this, so closing the window counts as a cancel.
        /// </summary>
        private bool _canceled = true;
        private bool _notime;
        private int[] _colinfo;
        private string[] _varinfo;
        private string _dateformat = string.Empty;

        public frmIdentify(DataTable dt)
        {
            InitializeComponent();
            _dt = dt;
            foreach (DataColumn dc in dt.Columns)
            {
                cboDate.Items.Add(dc.ColumnName);
                cboTime.Items.Add(dc.ColumnName);
                cboValue.Items.Add(dc.ColumnName);
            }
            cboDate.SelectedIndex = 0;
            cboTime.SelectedIndex = Math.Min(1, dt.Columns.Count - 1);
            cboValue.SelectedIndex = dt.Columns.Count - 1;
            cboVarType.DataSource = frmConvert.variabletypes;
        }

        private void cboVarType_SelectedIndexChanged(object sender, EventArgs e)
        {
            cboUnits.DataSource = frmConvert.unitlists[cboVarType.SelectedIndex];
        }

        private void rbSeparate_CheckedChanged(object sender, EventArgs e)
        {
            // The time column is used only when date and time are in separate columns.
            cboTime.Enabled = rbSeparate.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            ProcessFileInfo procInfo = ProcessFileInfo.getProcessInfo(false);
            DateTime date;
            string sdate = _dt.Rows[0][cboDate.SelectedIndex].ToString();

            _notime = !rbSeparate.Checked;
            if (_notime)
            {
                _colinfo = new int[] { cboDate.SelectedIndex, cboValue.SelectedIndex };
            }
            else
            {
                _colinfo = new int[] { cboDate.SelectedIndex, cboTime.SelectedIndex, cboValue.SelectedIndex };
                sdate = sdate + " " + _dt.Rows[0][cboTime.SelectedIndex].ToString();
            }
            _varinfo = new string[] { cboVarType.SelectedItem.ToString(), cboUnits.SelectedItem.ToString() };

            // DateParse records the layout of the first date in the shared DateFormat. "none" makes
            // the export parse each date without a layout.
            if (!new DateParse(sdate).getDate(out date))
            {
                procInfo.DateFormat = "none";
            }
            _dateformat = procInfo.DateFormat;

            procInfo.ColNdxs = _colinfo;
            procInfo.VarInfo = _varinfo;
            procInfo.NoTime = _notime;
            procInfo.IsDateTime = rbDateTime.Checked;
            _canceled = false;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            _canceled = true;
            this.Close();
        }

        public bool Canceled
        {
            get { return _canceled; }
        }

        public bool NoTime
        {
            get { return _notime; }
        }

        /// <summary>
        /// Positions of {date, value} when NoTime, else {date, time, value}.
        /// </summary>
        public int[] ColInfo
        {
            get { return _colinfo; }
        }

        /// <summary>
        /// Index 0 is the variable type and index 1 is its units.
        /// </summary>
        public string[] VarInfo
        {
            get { return _varinfo; }
        }

        public string DateFormat
        {
            get { return _dateformat; }
        }
    }
}
