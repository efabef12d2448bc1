namespace DesktopHDFT
{
    partial class frmIdentify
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
            this.label1 = new System.Windows.Forms.Label();
            this.cboDate = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cboTime = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cboValue = new System.Windows.Forms.ComboBox();
            this.gbLayout = new System.Windows.Forms.GroupBox();
            this.rbDateOnly = new System.Windows.Forms.RadioButton();
            this.rbDateTime = new System.Windows.Forms.RadioButton();
            this.rbSeparate = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.cboVarType = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cboUnits = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Date column";
            // 
            // cboDate
            // 
            this.cboDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDate.FormattingEnabled = true;
            this.cboDate.Location = new System.Drawing.Point(110, 15);
            this.cboDate.Name = "cboDate";
            this.cboDate.Size = new System.Drawing.Size(160, 21);
            this.cboDate.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Time column";
            // 
            // cboTime
            // 
            this.cboTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTime.FormattingEnabled = true;
            this.cboTime.Location = new System.Drawing.Point(110, 42);
            this.cboTime.Name = "cboTime";
            this.cboTime.Size = new System.Drawing.Size(160, 21);
            this.cboTime.TabIndex = 3;
            this.cboTime.Enabled = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Value column";
            // 
            // cboValue
            // 
            this.cboValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboValue.FormattingEnabled = true;
            this.cboValue.Location = new System.Drawing.Point(110, 69);
            this.cboValue.Name = "cboValue";
            this.cboValue.Size = new System.Drawing.Size(160, 21);
            this.cboValue.TabIndex = 5;
            // 
            // gbLayout
            // 
            this.gbLayout.Controls.Add(this.rbDateOnly);
            this.gbLayout.Controls.Add(this.rbDateTime);
            this.gbLayout.Controls.Add(this.rbSeparate);
            this.gbLayout.Location = new System.Drawing.Point(12, 96);
            this.gbLayout.Name = "gbLayout";
            this.gbLayout.Size = new System.Drawing.Size(258, 82);
            this.gbLayout.TabIndex = 6;
            this.gbLayout.TabStop = false;
            this.gbLayout.Text = "Date and time";
            // 
            // rbDateOnly
            // 
            this.rbDateOnly.AutoSize = true;
            this.rbDateOnly.Checked = true;
            this.rbDateOnly.Location = new System.Drawing.Point(6, 19);
            this.rbDateOnly.Name = "rbDateOnly";
            this.rbDateOnly.Size = new System.Drawing.Size(240, 17);
            this.rbDateOnly.TabIndex = 0;
            this.rbDateOnly.Text = "Date only";
            this.rbDateOnly.UseVisualStyleBackColor = true;
            // 
            // rbDateTime
            // 
            this.rbDateTime.AutoSize = true;
            this.rbDateTime.Location = new System.Drawing.Point(6, 39);
            this.rbDateTime.Name = "rbDateTime";
            this.rbDateTime.Size = new System.Drawing.Size(240, 17);
            this.rbDateTime.TabIndex = 1;
            this.rbDateTime.Text = "Date and time in one column";
            this.rbDateTime.UseVisualStyleBackColor = true;
            // 
            // rbSeparate
            // 
            this.rbSeparate.AutoSize = true;
            this.rbSeparate.Location = new System.Drawing.Point(6, 59);
            this.rbSeparate.Name = "rbSeparate";
            this.rbSeparate.Size = new System.Drawing.Size(240, 17);
            this.rbSeparate.TabIndex = 2;
            this.rbSeparate.Text = "Date and time in separate columns";
            this.rbSeparate.UseVisualStyleBackColor = true;
            this.rbSeparate.CheckedChanged += new System.EventHandler(this.rbSeparate_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 188);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Variable type";
            // 
            // cboVarType
            // 
            this.cboVarType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVarType.FormattingEnabled = true;
            this.cboVarType.Location = new System.Drawing.Point(110, 185);
            this.cboVarType.Name = "cboVarType";
            this.cboVarType.Size = new System.Drawing.Size(160, 21);
            this.cboVarType.TabIndex = 8;
            this.cboVarType.SelectedIndexChanged += new System.EventHandler(this.cboVarType_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 215);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(90, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Units";
            // 
            // cboUnits
            // 
            this.cboUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUnits.FormattingEnabled = true;
            this.cboUnits.Location = new System.Drawing.Point(110, 212);
            this.cboUnits.Name = "cboUnits";
            this.cboUnits.Size = new System.Drawing.Size(160, 21);
            this.cboUnits.TabIndex = 10;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(110, 250);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 11;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(195, 250);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmIdentify
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 285);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cboUnits);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cboVarType);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.gbLayout);
            this.Controls.Add(this.cboValue);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cboTime);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cboDate);
            this.Controls.Add(this.label1);
            this.Name = "frmIdentify";
            this.Text = "Identify Columns";
            this.gbLayout.ResumeLayout(false);
            this.gbLayout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboTime;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cboValue;
        private System.Windows.Forms.GroupBox gbLayout;
        private System.Windows.Forms.RadioButton rbDateOnly;
        private System.Windows.Forms.RadioButton rbDateTime;
        private System.Windows.Forms.RadioButton rbSeparate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cboVarType;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cboUnits;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
