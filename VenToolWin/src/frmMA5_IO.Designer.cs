namespace VenToolWin
{
    partial class frmMA5_IO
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMA5_IO));
            this.dgvMA5 = new System.Windows.Forms.DataGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmdSave = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.cmb_MA5_IO_8 = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmb_MA5_IO_7 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmb_MA5_IO_6 = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmb_MA5_IO_5 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmb_MA5_IO_4 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmb_MA5_IO_3 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmb_MA5_IO_2 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmb_MA5_IO_1 = new System.Windows.Forms.ComboBox();
            this.dgv_Changes = new System.Windows.Forms.DataGridView();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbTemplates = new System.Windows.Forms.ComboBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMA5)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Changes)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvMA5
            // 
            this.dgvMA5.AllowUserToAddRows = false;
            this.dgvMA5.AllowUserToDeleteRows = false;
            this.dgvMA5.AllowUserToResizeColumns = false;
            this.dgvMA5.AllowUserToResizeRows = false;
            this.dgvMA5.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvMA5.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMA5.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvMA5.Location = new System.Drawing.Point(12, 87);
            this.dgvMA5.Name = "dgvMA5";
            this.dgvMA5.ReadOnly = true;
            this.dgvMA5.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMA5.Size = new System.Drawing.Size(960, 275);
            this.dgvMA5.TabIndex = 2;
            this.dgvMA5.TabStop = false;
            this.dgvMA5.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMA5_CellContentClick);
            this.dgvMA5.SelectionChanged += new System.EventHandler(this.dgvMA5_SelectionChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmdSave);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.cmb_MA5_IO_8);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.cmb_MA5_IO_7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.cmb_MA5_IO_6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cmb_MA5_IO_5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.cmb_MA5_IO_4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cmb_MA5_IO_3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cmb_MA5_IO_2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmb_MA5_IO_1);
            this.groupBox1.Location = new System.Drawing.Point(12, 507);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(960, 141);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Bearbeiten";
            // 
            // cmdSave
            // 
            this.cmdSave.Location = new System.Drawing.Point(846, 13);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(108, 23);
            this.cmdSave.TabIndex = 14;
            this.cmdSave.Text = "Speichern";
            this.cmdSave.UseVisualStyleBackColor = true;
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.FromArgb(192, 0, 192);
            this.label8.Location = new System.Drawing.Point(565, 117);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(63, 13);
            this.label8.TabIndex = 20;
            this.label8.Text = "Erweiterung";
            this.label8.Visible = false;
            // 
            // cmb_MA5_IO_8
            // 
            this.cmb_MA5_IO_8.BackColor = System.Drawing.Color.FromArgb(192, 0, 192);
            this.cmb_MA5_IO_8.FormattingEnabled = true;
            this.cmb_MA5_IO_8.Location = new System.Drawing.Point(619, 114);
            this.cmb_MA5_IO_8.Name = "cmb_MA5_IO_8";
            this.cmb_MA5_IO_8.Size = new System.Drawing.Size(158, 21);
            this.cmb_MA5_IO_8.TabIndex = 19;
            this.cmb_MA5_IO_8.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(844, 55);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(48, 13);
            this.label7.TabIndex = 12;
            this.label7.Text = "Anti Prall";
            // 
            // cmb_MA5_IO_7
            // 
            this.cmb_MA5_IO_7.FormattingEnabled = true;
            this.cmb_MA5_IO_7.Location = new System.Drawing.Point(898, 52);
            this.cmb_MA5_IO_7.Name = "cmb_MA5_IO_7";
            this.cmb_MA5_IO_7.Size = new System.Drawing.Size(56, 21);
            this.cmb_MA5_IO_7.TabIndex = 13;
            this.cmb_MA5_IO_7.SelectedIndexChanged += new System.EventHandler(this.cmb_MA5_IO_7_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(544, 55);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(34, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Mode";
            // 
            // cmb_MA5_IO_6
            // 
            this.cmb_MA5_IO_6.FormattingEnabled = true;
            this.cmb_MA5_IO_6.Location = new System.Drawing.Point(579, 52);
            this.cmb_MA5_IO_6.Name = "cmb_MA5_IO_6";
            this.cmb_MA5_IO_6.Size = new System.Drawing.Size(259, 21);
            this.cmb_MA5_IO_6.TabIndex = 11;
            this.cmb_MA5_IO_6.SelectedIndexChanged += new System.EventHandler(this.cmb_MA5_IO_6_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(297, 114);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(78, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Melde Aktion 3";
            // 
            // cmb_MA5_IO_5
            // 
            this.cmb_MA5_IO_5.FormattingEnabled = true;
            this.cmb_MA5_IO_5.Location = new System.Drawing.Point(382, 111);
            this.cmb_MA5_IO_5.Name = "cmb_MA5_IO_5";
            this.cmb_MA5_IO_5.Size = new System.Drawing.Size(158, 21);
            this.cmb_MA5_IO_5.TabIndex = 9;
            this.cmb_MA5_IO_5.SelectedIndexChanged += new System.EventHandler(this.cmb_MA5_IO_5_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(297, 85);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(78, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Melde Aktion 2";
            // 
            // cmb_MA5_IO_4
            // 
            this.cmb_MA5_IO_4.FormattingEnabled = true;
            this.cmb_MA5_IO_4.Location = new System.Drawing.Point(382, 82);
            this.cmb_MA5_IO_4.Name = "cmb_MA5_IO_4";
            this.cmb_MA5_IO_4.Size = new System.Drawing.Size(158, 21);
            this.cmb_MA5_IO_4.TabIndex = 7;
            this.cmb_MA5_IO_4.SelectedIndexChanged += new System.EventHandler(this.cmb_MA5_IO_4_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(297, 55);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(78, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Melde Aktion 1";
            // 
            // cmb_MA5_IO_3
            // 
            this.cmb_MA5_IO_3.FormattingEnabled = true;
            this.cmb_MA5_IO_3.Location = new System.Drawing.Point(382, 52);
            this.cmb_MA5_IO_3.Name = "cmb_MA5_IO_3";
            this.cmb_MA5_IO_3.Size = new System.Drawing.Size(158, 21);
            this.cmb_MA5_IO_3.TabIndex = 5;
            this.cmb_MA5_IO_3.SelectedIndexChanged += new System.EventHandler(this.cmb_MA5_IO_3_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(136, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Funktion";
            // 
            // cmb_MA5_IO_2
            // 
            this.cmb_MA5_IO_2.FormattingEnabled = true;
            this.cmb_MA5_IO_2.Location = new System.Drawing.Point(190, 52);
            this.cmb_MA5_IO_2.Name = "cmb_MA5_IO_2";
            this.cmb_MA5_IO_2.Size = new System.Drawing.Size(101, 21);
            this.cmb_MA5_IO_2.TabIndex = 3;
            this.cmb_MA5_IO_2.SelectedIndexChanged += new System.EventHandler(this.cmb_MA5_IO_2_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Input/Output";
            // 
            // cmb_MA5_IO_1
            // 
            this.cmb_MA5_IO_1.FormattingEnabled = true;
            this.cmb_MA5_IO_1.Location = new System.Drawing.Point(80, 52);
            this.cmb_MA5_IO_1.Name = "cmb_MA5_IO_1";
            this.cmb_MA5_IO_1.Size = new System.Drawing.Size(41, 21);
            this.cmb_MA5_IO_1.TabIndex = 1;
            this.cmb_MA5_IO_1.SelectedIndexChanged += new System.EventHandler(this.cmb_MA5_IO_1_SelectedIndexChanged);
            // 
            // dgv_Changes
            // 
            this.dgv_Changes.AllowUserToAddRows = false;
            this.dgv_Changes.AllowUserToDeleteRows = false;
            this.dgv_Changes.AllowUserToResizeColumns = false;
            this.dgv_Changes.AllowUserToResizeRows = false;
            this.dgv_Changes.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_Changes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Changes.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgv_Changes.Location = new System.Drawing.Point(12, 369);
            this.dgv_Changes.MultiSelect = false;
            this.dgv_Changes.Name = "dgv_Changes";
            this.dgv_Changes.ReadOnly = true;
            this.dgv_Changes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Changes.Size = new System.Drawing.Size(960, 132);
            this.dgv_Changes.TabIndex = 6;
            this.dgv_Changes.TabStop = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(9, 9);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(168, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "Bitte wählen sie ein Template aus:";
            // 
            // cmbTemplates
            // 
            this.cmbTemplates.FormattingEnabled = true;
            this.cmbTemplates.Location = new System.Drawing.Point(12, 34);
            this.cmbTemplates.Name = "cmbTemplates";
            this.cmbTemplates.Size = new System.Drawing.Size(447, 21);
            this.cmbTemplates.TabIndex = 1;
            this.cmbTemplates.SelectedIndexChanged += new System.EventHandler(this.cmbTemplates_SelectedIndexChanged);
            // 
            // frmMA5_IO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 654);
            this.Controls.Add(this.cmbTemplates);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.dgv_Changes);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.dgvMA5);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMA5_IO";
            this.Text = "MA5*IO";
            this.Load += new System.EventHandler(this.frmMA5_IO_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMA5)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Changes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DataGridView dgvMA5;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmb_MA5_IO_2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmb_MA5_IO_1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmb_MA5_IO_3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmb_MA5_IO_5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmb_MA5_IO_4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmb_MA5_IO_6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmb_MA5_IO_8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmb_MA5_IO_7;
        private System.Windows.Forms.DataGridView dgv_Changes;
        private System.Windows.Forms.Button cmdSave;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmbTemplates;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
