/*
 * Shows the given table as date and value pairs and, on Go, asks for a text file path and runs the
 * export. The constructor stores the source table and loads the process settings. The Load handler
 * builds a two-column string table with createExportTable and fills it row by row, rewriting each
 * date in one of two fixed formats. The Go handler stores the chosen path in the settings, creates
 * DesktopHDFTProcess and reports any Status it returns.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using TSProcess;

namespace DesktopHDFT
{
	public partial class frmExport : Form
	{
		/// <summary>
		/// Output formats for the grid: the first when a time is present (a DateTime column, a Time
		/// column or IsDateTime), the second for date-only rows.
		/// </summary>
		private const string dateformat = "MM/dd/yyyy HH:mm";
		private const string datenotimeformat = "MM/dd/yyyy";
		private ProcessFileInfo _procInfo;
		private DataTable _dt;
		private string _dateformat = String.Empty;

		public frmExport(DataTable dt)
		{
			InitializeComponent();
			this._dt = dt;
			this._procInfo = ProcessFileInfo.getProcessInfo(false);
		}

		private void btnGO_Click(object sender, EventArgs e)
		{
			saveFileDialog1.Filter = "Text File|*.txt";
			DialogResult dr = saveFileDialog1.ShowDialog();
			// Cancel leaves the form open and the settings unchanged.
			if (dr == DialogResult.Cancel) { return; }

			string outFilePath = saveFileDialog1.FileName;

			// The path is stored in the settings before the process object is created, and any
			// non-empty Status is shown as the reason the export failed.
			this._procInfo.FileOut = outFilePath;
			Cursor.Current = Cursors.WaitCursor;
			DesktopHDFTProcess procE = new DesktopHDFTProcess();
			if (procE.Status != String.Empty)
			{
				MessageBox.Show("Export failed: " + procE.Status, "Cannot Process Entire File", MessageBoxButtons.OK);
			}
			Cursor.Current = Cursors.Default;

			// The form closes whether or not the export reported a failure.
			this.Close();
		}

		private void frmExport_Load(object sender, EventArgs e)
		{
			DateTime dtDate;
			string checkDate = String.Empty;
			int index = -1;

			DataTable dtcopy = this.createExportTable();

			string exportDateTimeFormat = String.Empty;

			for (int i = 0; i < this._dt.Rows.Count; i++)
			{
				// The source layout is read from the column names: Date in column 0, optionally
				// followed by Time in column 1, or DateTime in column 0.
				if (this._dt.Columns[0].ColumnName == "Date")
				{
					if (this._procInfo.IsDateTime)
					{
						checkDate = this._dt.Rows[i][0].ToString();
						exportDateTimeFormat = dateformat;
					}
					else
					{
						checkDate = this._dt.Rows[i][0].ToString();
						exportDateTimeFormat = datenotimeformat;
						// An 8-character date-only value with NoTime set switches the parse format
						// to yyyyMMdd, and the change stays in the shared settings for later rows.
						if (checkDate.Length == 8 && this._procInfo.NoTime)
						{
							this._procInfo.DateFormat = "yyyyMMdd";
						}
					}
				}

				if (this._dt.Columns[1].ColumnName == "Time")
				{
					// The Date and Time cells are joined with a space and then parsed as one
					// value.
					checkDate = checkDate + " " + this._dt.Rows[i][1].ToString();
					exportDateTimeFormat = dateformat;
				}

				if (this._dt.Columns[0].ColumnName == "DateTime")
				{
					checkDate = this._dt.Rows[i][0].ToString();
					exportDateTimeFormat = dateformat;
				}

				object[] obj = new object[2];

				// -999 rows are copied through unchanged, so their value still appears in the
				// grid.
				if (!checkDate.Equals("-999"))
				{
					// The exact parse with the configured format is tried first, as in the export; the
					// general parse only runs if it fails.
					if (DateTime.TryParseExact(checkDate, this._procInfo.DateFormat, null, DateTimeStyles.None, out dtDate)
						|| DateTime.TryParse(checkDate, out dtDate))
					{
						string sDate = dtDate.ToString(exportDateTimeFormat);

						// For two, three or four columns, the value comes from the last column.
						if (this._dt.Columns.Count == 2)
						{
							index = 1;
						}
						else if (this._dt.Columns.Count == 3)
						{
							index = 2;
						}
						else if (this._dt.Columns.Count == 4)
						{
							index = 3;
						}

						string val = this._dt.Rows[i][index].ToString();

						obj[0] = sDate;
						obj[1] = val;

						dtcopy.Rows.Add(obj);

					}
					else
					{
						MessageBox.Show("Cannot convert to date " + checkDate,
							"Date/Time Conversion Error", MessageBoxButtons.OK);
						// One date that cannot be parsed stops the loop and closes the form before
						// the grid is bound.
						this.Close();
						return;
					}
				}
				// bad date 
				else
				{
					string sDate = checkDate;

					if (this._dt.Columns.Count == 2)
					{
						index = 1;
					}
					else if (this._dt.Columns.Count == 3)
					{
						index = 2;
					}
					else if (this._dt.Columns.Count == 4)
					{
						index = 3;
					}

					string val = this._dt.Rows[i][index].ToString();

					obj[0] = sDate;
					obj[1] = val;

					dtcopy.Rows.Add(obj);
				}
			}
			this.dgv1.DataSource = dtcopy;
		}

		private DataTable createExportTable()
		{
			int index = -1;
			if (this._dt.Columns.Count == 2)
			{
				index = 1;
			}
			else if (this._dt.Columns.Count == 3)
			{
				index = 2;
			}
			else if (this._dt.Columns.Count == 4)
			{
				index = 3;
			}

			string colname = this._dt.Columns[index].ColumnName;

			DataColumn dc;
			DataTable dtcopy = new DataTable();

			// NoTime decides the first column header. The second column keeps the name of the
			// source value column, and both columns hold strings.
			if (this._procInfo.NoTime)
			{
				dc = new DataColumn("Date", typeof(System.String));
			}
			else
			{
				dc = new DataColumn("DateTime", typeof(System.String));
			}
			dtcopy.Columns.Add(dc);

			dc = new DataColumn(colname, typeof(System.String));
			dtcopy.Columns.Add(dc);

			return dtcopy;
		}
	}
}
