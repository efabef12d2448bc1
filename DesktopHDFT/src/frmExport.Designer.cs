namespace DesktopHDFT
{
	partial class frmExport
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.dgv1 = new System.Windows.Forms.DataGridView();
			this.btnGO = new System.Windows.Forms.Button();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
			this.SuspendLayout();
			// 
			// dgv1
			// 
			this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgv1.Location = new System.Drawing.Point(12, 12);
			this.dgv1.Name = "dgv1";
			this.dgv1.Size = new System.Drawing.Size(279, 161);
			this.dgv1.TabIndex = 0;
			// 
			// btnGO
			// 
			this.btnGO.Location = new System.Drawing.Point(104, 190);
			this.btnGO.Name = "btnGO";
			this.btnGO.Size = new System.Drawing.Size(75, 23);
			this.btnGO.TabIndex = 1;
			this.btnGO.Text = "Go";
			this.btnGO.UseVisualStyleBackColor = true;
			this.btnGO.Click += new System.EventHandler(this.btnGO_Click);
			// 
			// frmExport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(306, 266);
			this.Controls.Add(this.btnGO);
			this.Controls.Add(this.dgv1);
			this.Name = "frmExport";
			this.Text = "Export Data to Text File";
			this.Load += new System.EventHandler(this.frmExport_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.DataGridView dgv1;
		private System.Windows.Forms.Button btnGO;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
	}
}
