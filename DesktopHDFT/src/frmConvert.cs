/*
 * Lets the user choose how to convert a series whose type and current units arrive as a
 * two-element array. On load it fills the target-unit combo with the list matching the type. For
 * Flow Rate only, it also enables two extra options: volumetric to linear flow using a drainage
 * area, or volumetric to daily cumulative flow. The event handlers keep the Done button, the
 * chosen units and two conversion flags in step, and Done checks the inputs before closing. The
 * caller then reads Cancel, ToUnits, DrainageArea, DrainageAreaUnits and the two flags.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DesktopHDFT
{
    public partial class frmConvert : Form
    {
        /// <summary>
        /// Element 0 is the variable type, matched against the names in variabletypes, and element
        /// 1 is the current units, compared with the selected unit, so at least two elements are
        /// needed.
        /// </summary>
        private string[] _varinfo;

        /// <summary>
        /// The Load switch matches these same strings, so a new type needs an entry here, a unit
        /// list in unitlists and a case in that switch.
        /// </summary>
        internal static string[] variabletypes = { "Flow Rate", "Concentration", "Load", "Precipitation", "Temperature", "Solar Radiation", "Cloud Cover", "Dew Point", "Wind Speed", "Soil Moisture" };
        internal static string[] unitsflow = { "cfs", "cms", "acre-ft/day" };
        internal static string[] unitsconc = { "mg/l", "ug/l" };
        internal static string[] unitsload = { "lbs/day", "kg/day", "tons/day", "kg/sec"};
        internal static string[] unitsprecip = { "in OR in/interval", "mm OR mm/interval" };
        internal static string[] unitstemp = { "degC", "degF" };
        internal static string[] unitssolarrad = { "langley/min", "langley/hr", "watt/sqm" };
        internal static string[] unitscloudcov = { "tenths"};
        internal static string[] unitsdewpt = { "degC", "degF" };
        internal static string[] unitsws = { "mph", "m/s" };
        internal static string[] unitssoilm = { "in/hr", "mm/hr" };
        /// <summary>
        /// The units offered for each entry of variabletypes, in the same order.
        /// </summary>
        internal static string[][] unitlists = { unitsflow, unitsconc, unitsload, unitsprecip, unitstemp, unitssolarrad, unitscloudcov, unitsdewpt, unitsws, unitssoilm };
        private string[] unitsda = { "sqmi", "acres", "sqkm" };
        private string[] unitscumflow = { "cuft", "m^3", "acre-ft" };

        /// <summary>
        /// Result read through ToUnits; several handlers write it, and Done rewrites it from
        /// cboUnits or cboCumulativeFlowUnits before closing, except for the linear conversion.
        /// </summary>
        private string _tounits = string.Empty;
        /// <summary>
        /// Stays empty until cboDAUnits raises a selection change.
        /// </summary>
        private string _daunits = string.Empty;
        /// <summary>
        /// Only Done clears this, so closing the window counts as a cancel.
        /// </summary>
        private bool _cancel = true;
        /// <summary>
        /// NaN means no valid drainage area has been entered yet; Done tests it with Equals because
        /// NaN == NaN is false, while double.Equals treats NaN as equal to itself.
        /// </summary>
        private double _da = double.NaN;
        private bool _performCumFlowConversion;
        private bool _performVolFlowConversion;

        public frmConvert(string[] varinfo)
        {
            InitializeComponent();
            _varinfo = varinfo;
        }

        private void frmConvert_Load(object sender, EventArgs e)
        {
            lblVarType.Text = _varinfo[0];
            lblVarUnits.Text = _varinfo[1];
            gbDAConversion.Enabled = false;
            gbVflow2CFlow.Enabled = false;
            // Assigning a DataSource selects the first item, which can raise that combo's
            // SelectedIndexChanged handler before Load finishes.
            switch (_varinfo[0])
            {
                case "Flow Rate":
                    cboUnits.DataSource = unitsflow;
                    gbDAConversion.Enabled = true;
                    gbVflow2CFlow.Enabled = true;
                    cboDAUnits.DataSource = unitsda;
                    // Binding this combo can set _tounits to its first item through
                    // cboCumulativeFlowUnits_SelectedIndexChanged; for a plain conversion Done
                    // reads cboUnits again, so that value does not reach ToUnits.
                    cboCumulativeFlowUnits.DataSource = unitscumflow;
                    break;
                case "Concentration":
                    cboUnits.DataSource = unitsconc;
                    break;
                case "Load":
                    cboUnits.DataSource = unitsload;
                    break;
                case "Precipitation":
                    cboUnits.DataSource = unitsprecip;
                    break;
                case "Temperature":
                    cboUnits.DataSource = unitstemp;
                    break;
                case "Solar Radiation":
                    cboUnits.DataSource = unitssolarrad;
                    break;
                case "Cloud Cover":
                    cboUnits.DataSource = unitscloudcov;
                    break;
                case "Dew Point":
                    cboUnits.DataSource = unitsdewpt;
                    break;
                case "Wind Speed":
                    cboUnits.DataSource = unitsws;
                    break;
                case "Soil Moisture":
                    cboUnits.DataSource = unitssoilm;
                    break;
            }
            cboUnits.SelectedIndex = 0;
            cboCumulativeFlowUnits.SelectedItem = unitscumflow[0];
            // Runs after the selections above, so it overrides what cboUnits_SelectedIndexChanged
            // set: Done starts disabled until the user picks a unit, except for Cloud Cover, whose
            // one-item list leaves nothing to pick.
            if (_varinfo[0].Equals("Cloud Cover"))
            {
                btnDone.Enabled = true;
            }
            else
            {
                btnDone.Enabled= false;
            }
        }

        private void cboUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            _tounits = cboUnits.SelectedItem.ToString();
            // Example: with current units cfs, picking cfs disables Done and picking cms enables
            // it; Cloud Cover is exempt because its list holds only tenths.
            if (_tounits == _varinfo[1] && !_varinfo[0].Equals("Cloud Cover"))
            {
                btnDone.Enabled = false;
            }
            else
            {
                btnDone.Enabled = true;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {  }


        public string ToUnits
        {
            get { return _tounits; }
            set { _tounits = value; }
        }

        public double DrainageArea
        {
            get { return _da; }
            set { _da = value; }
        }

        public string DrainageAreaUnits
        {
            get { return _daunits; }
            set { _daunits = value; }
        }

        public bool PerformCumFlowConversion
        {
            get { return _performCumFlowConversion; }
            set { _performCumFlowConversion = value; }
        }

        public bool PerformVolFlowConversion
        {
            get { return _performVolFlowConversion; }
            set { _performVolFlowConversion = value; }
        }
        /// <summary>
        /// Done closes without setting DialogResult, and a modal form closed that way reports
        /// Cancel, so this flag, not DialogResult, tells Done apart from Cancel.
        /// </summary>
        public bool Cancel
        {
            get { return _cancel; }
            set { _cancel = value; }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            _cancel = true;
            this.Close();
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            double val = double.NaN;
            string txt = textBox1.Text;
            // Runs on every keystroke and accepts only positive numbers; a rejected entry keeps
            // the last accepted area, so typing 5 and then deleting it shows the numeric error
            // while _da stays 5.
            if (double.TryParse(txt, out val))
            {
                if (!(val <= 0.0))
                {
                    _da = val;
                }
                else
                {
                    MessageBox.Show("Drainage area must be greater than 0", "Input Error", MessageBoxButtons.OK);
                }
            }
            else
            {
                MessageBox.Show("Value entered must be numeric.", "Conversion Error", MessageBoxButtons.OK);
            }
        }

        private void cbDAUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            _daunits = cboDAUnits.SelectedItem.ToString();
        }

        private void cbConvert2Linear_CheckedChanged(object sender, EventArgs e)
        {
            // cbConvert2Cumulative sits inside gbVflow2CFlow and this checkbox inside
            // gbDAConversion, so checking either disables the other and at most one flag is set;
            // unchecking disables Done until a unit is picked again.
            gbVflow2CFlow.Enabled = !cbConvert2Linear.Checked;
            cboUnits.Enabled = !cbConvert2Linear.Checked;
            btnDone.Enabled = cbConvert2Linear.Checked;
            _performVolFlowConversion = cbConvert2Linear.Checked;
        }

        private void cbConvert2Cumulative_CheckedChanged(object sender, EventArgs e)
        {
            // Mirror of cbConvert2Linear_CheckedChanged for the cumulative option, with the group
            // roles swapped.
            gbDAConversion.Enabled = !cbConvert2Cumulative.Checked;
            cboUnits.Enabled = !cbConvert2Cumulative.Checked;
            btnDone.Enabled = cbConvert2Cumulative.Checked;
            _performCumFlowConversion = cbConvert2Cumulative.Checked;
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            // The linear conversion requires an area; while _da is still NaN the focus goes back
            // to the text box and the dialog stays open.
            if (_performVolFlowConversion && _da.Equals(double.NaN))
            {
                MessageBox.Show("Must provide a value for drainage area.", "Enter a number.", MessageBoxButtons.OK);
                textBox1.Focus();
                return;
            }
            else if (!_performCumFlowConversion && !_performVolFlowConversion)
            {
                // A plain unit conversion refuses a target equal to the current units, except for
                // Cloud Cover, whose only unit may match.
                if (_tounits == _varinfo[1] && !_varinfo[0].Equals("Cloud Cover"))
                {
                    MessageBox.Show("Conversion units same as existing units.  Cancel or select different units.", "Unit Selection Error", MessageBoxButtons.OK);
                    return;
                }
                else
                {
                    _tounits = cboUnits.SelectedItem.ToString();
                    _cancel = false;
                    // Closing a dialog does not dispose it, so the caller can still read ToUnits,
                    // DrainageArea and the flags afterwards.
                    this.Close();
                }
            }
            else
            {
                // The cumulative conversion takes its units from its own combo.
                if (_performCumFlowConversion) _tounits = cboCumulativeFlowUnits.SelectedItem.ToString();
                _cancel = false;
                this.Close();
            }
        }

        private void cboCumulativeFlowUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Done reads the unit combo of the chosen conversion again, so ToUnits does not depend
            // on which combo changed last.
            _tounits = cboCumulativeFlowUnits.SelectedItem.ToString();
        }
    }
}
