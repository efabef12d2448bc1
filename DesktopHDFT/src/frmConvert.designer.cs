namespace DesktopHDFT
{
    partial class frmConvert
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cboUnits = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.lblVarType = new System.Windows.Forms.Label();
            this.lblVarUnits = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbDAConversion = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cbConvert2Linear = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cboDAUnits = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.gbVflow2CFlow = new System.Windows.Forms.GroupBox();
            this.cbConvert2Cumulative = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cboCumulativeFlowUnits = new System.Windows.Forms.ComboBox();
            this.btnDone = new System.Windows.Forms.Button();
            this.gbDAConversion.SuspendLayout();
            this.gbVflow2CFlow.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboUnits
            // 
            this.cboUnits.FormattingEnabled = true;
            this.cboUnits.Location = new System.Drawing.Point(40, 104);
            this.cboUnits.Name = "cboUnits";
            this.cboUnits.Size = new System.Drawing.Size(121, 21);
            this.cboUnits.TabIndex = 0;
            this.cboUnits.SelectedIndexChanged += new System.EventHandler(this.cboUnits_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Variable identified as ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "having units of ";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 88);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(178, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Convert variable to value with units: ";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(100, 433);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Visible = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblVarType
            // 
            this.lblVarType.AutoSize = true;
            this.lblVarType.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblVarType.Location = new System.Drawing.Point(126, 22);
            this.lblVarType.Name = "lblVarType";
            this.lblVarType.Size = new System.Drawing.Size(35, 13);
            this.lblVarType.TabIndex = 5;
            this.lblVarType.Text = "label4";
            // 
            // lblVarUnits
            // 
            this.lblVarUnits.AutoSize = true;
            this.lblVarUnits.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblVarUnits.Location = new System.Drawing.Point(97, 44);
            this.lblVarUnits.Name = "lblVarUnits";
            this.lblVarUnits.Size = new System.Drawing.Size(35, 13);
            this.lblVarUnits.TabIndex = 6;
            this.lblVarUnits.Text = "label5";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(194, 404);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // gbDAConversion
            // 
            this.gbDAConversion.Controls.Add(this.label7);
            this.gbDAConversion.Controls.Add(this.cbConvert2Linear);
            this.gbDAConversion.Controls.Add(this.label5);
            this.gbDAConversion.Controls.Add(this.cboDAUnits);
            this.gbDAConversion.Controls.Add(this.label4);
            this.gbDAConversion.Controls.Add(this.textBox1);
            this.gbDAConversion.Enabled = false;
            this.gbDAConversion.Location = new System.Drawing.Point(15, 131);
            this.gbDAConversion.Name = "gbDAConversion";
            this.gbDAConversion.Size = new System.Drawing.Size(303, 139);
            this.gbDAConversion.TabIndex = 8;
            this.gbDAConversion.TabStop = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(78, 113);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(129, 13);
            this.label7.TabIndex = 13;
            this.label7.Text = "(Output units are mm/day)";
            // 
            // cbConvert2Linear
            // 
            this.cbConvert2Linear.AutoSize = true;
            this.cbConvert2Linear.Location = new System.Drawing.Point(9, 20);
            this.cbConvert2Linear.Name = "cbConvert2Linear";
            this.cbConvert2Linear.Size = new System.Drawing.Size(264, 17);
            this.cbConvert2Linear.TabIndex = 12;
            this.cbConvert2Linear.Text = "Convert Volumetric Flow Rate to Linear Flow Rate ";
            this.cbConvert2Linear.UseVisualStyleBackColor = true;
            this.cbConvert2Linear.CheckedChanged += new System.EventHandler(this.cbConvert2Linear_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(73, 83);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(102, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "Drainage Area Units";
            // 
            // cboDAUnits
            // 
            this.cboDAUnits.FormattingEnabled = true;
            this.cboDAUnits.Location = new System.Drawing.Point(9, 80);
            this.cboDAUnits.Name = "cboDAUnits";
            this.cboDAUnits.Size = new System.Drawing.Size(57, 21);
            this.cboDAUnits.TabIndex = 10;
            this.cboDAUnits.SelectedIndexChanged += new System.EventHandler(this.cbDAUnits_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(73, 57);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Drainage Area";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(9, 54);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(48, 20);
            this.textBox1.TabIndex = 0;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // gbVflow2CFlow
            // 
            this.gbVflow2CFlow.Controls.Add(this.cbConvert2Cumulative);
            this.gbVflow2CFlow.Controls.Add(this.label6);
            this.gbVflow2CFlow.Controls.Add(this.cboCumulativeFlowUnits);
            this.gbVflow2CFlow.Enabled = false;
            this.gbVflow2CFlow.Location = new System.Drawing.Point(15, 270);
            this.gbVflow2CFlow.Name = "gbVflow2CFlow";
            this.gbVflow2CFlow.Size = new System.Drawing.Size(303, 97);
            this.gbVflow2CFlow.TabIndex = 9;
            this.gbVflow2CFlow.TabStop = false;
            // 
            // cbConvert2Cumulative
            // 
            this.cbConvert2Cumulative.AutoSize = true;
            this.cbConvert2Cumulative.Location = new System.Drawing.Point(6, 19);
            this.cbConvert2Cumulative.Name = "cbConvert2Cumulative";
            this.cbConvert2Cumulative.Size = new System.Drawing.Size(287, 17);
            this.cbConvert2Cumulative.TabIndex = 12;
            this.cbConvert2Cumulative.Text = "Convert Volumetric Flow Rate to Daily Cumulative Flow ";
            this.cbConvert2Cumulative.UseVisualStyleBackColor = true;
            this.cbConvert2Cumulative.CheckedChanged += new System.EventHandler(this.cbConvert2Cumulative_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(73, 56);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(199, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "Convert to Cumulative flow having units: ";
            // 
            // cboCumulativeFlowUnits
            // 
            this.cboCumulativeFlowUnits.FormattingEnabled = true;
            this.cboCumulativeFlowUnits.Location = new System.Drawing.Point(9, 53);
            this.cboCumulativeFlowUnits.Name = "cboCumulativeFlowUnits";
            this.cboCumulativeFlowUnits.Size = new System.Drawing.Size(57, 21);
            this.cboCumulativeFlowUnits.TabIndex = 10;
            this.cboCumulativeFlowUnits.SelectedIndexChanged += new System.EventHandler(this.cboCumulativeFlowUnits_SelectedIndexChanged);
            // 
            // btnDone
            // 
            this.btnDone.Location = new System.Drawing.Point(21, 404);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(75, 23);
            this.btnDone.TabIndex = 10;
            this.btnDone.Text = "Done";
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // frmConvert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(330, 462);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.gbVflow2CFlow);
            this.Controls.Add(this.gbDAConversion);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblVarUnits);
            this.Controls.Add(this.lblVarType);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cboUnits);
            this.Name = "frmConvert";
            this.Text = "Convert Units";
            this.Load += new System.EventHandler(this.frmConvert_Load);
            this.gbDAConversion.ResumeLayout(false);
            this.gbDAConversion.PerformLayout();
            this.gbVflow2CFlow.ResumeLayout(false);
            this.gbVflow2CFlow.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cboUnits;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lblVarType;
        private System.Windows.Forms.Label lblVarUnits;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox gbDAConversion;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cboDAUnits;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.GroupBox gbVflow2CFlow;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cboCumulativeFlowUnits;
        private System.Windows.Forms.CheckBox cbConvert2Linear;
        private System.Windows.Forms.CheckBox cbConvert2Cumulative;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.Button btnDone;
    }
}
