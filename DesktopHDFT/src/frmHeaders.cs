using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace DesktopHDFT
{
    public partial class frmHeaders : Form
    {
        private DataTable _dt;
        private int _rowcount;

        public frmHeaders(DataTable dt)
        {
            InitializeComponent();
            _dt = dt;
            _rowcount = dt.Rows.Count;
            dgv1.DataSource = _dt;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // The rows are collected before any is deleted, because deleting changes the selection.
            List<DataRow> rows = new List<DataRow>();
            foreach (DataGridViewRow row in dgv1.SelectedRows)
            {
                rows.Add(((DataRowView)row.DataBoundItem).Row);
            }
            foreach (DataRow dr in rows)
            {
                dr.Delete();
            }
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            _dt.AcceptChanges();
            this.Close();
        }

        public DataTable ReturnDT
        {
            get { return _dt; }
        }

        /// <summary>
        /// How many lines the user removed from the grid; MainForm drops that many leading lines.
        /// </summary>
        public int RecordsDeleted
        {
            get { return _rowcount - _dt.Rows.Count; }
        }
    }
}
