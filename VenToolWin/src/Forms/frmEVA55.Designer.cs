namespace VenToolWin.Forms
{
    partial class frmEVA55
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEVA55));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.dg_EVA55 = new System.Windows.Forms.DataGridView();
            this.dgCHG_EVA55 = new System.Windows.Forms.DataGridView();
            this.cmdWriteChanges = new System.Windows.Forms.Button();
            this.cmdCreateConfigFile = new System.Windows.Forms.Button();
            this.cmdReadFile = new System.Windows.Forms.Button();
            this.cmdWriteEVA = new System.Windows.Forms.Button();
            this.cmdInitialize = new System.Windows.Forms.Button();
            this.cmdCopySelection = new System.Windows.Forms.Button();
            this.cmbCopy = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cmbMA5_PLCD_02 = new System.Windows.Forms.ComboBox();
            this.cmbMA5_PLCD_01 = new System.Windows.Forms.ComboBox();
            this.cmdDesign = new System.Windows.Forms.Button();
            this.lblPendingJobs = new System.Windows.Forms.Label();
            this.cmdReload = new System.Windows.Forms.Button();
            this.cmdDeletePricelist = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dg_EVA55)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgCHG_EVA55)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // dg_EVA55
            // 
            this.dg_EVA55.AllowUserToAddRows = false;
            this.dg_EVA55.AllowUserToDeleteRows = false;
            this.dg_EVA55.AllowUserToOrderColumns = true;
            this.dg_EVA55.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dg_EVA55.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_EVA55.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dg_EVA55.Location = new System.Drawing.Point(12, 30);
            this.dg_EVA55.Name = "dg_EVA55";
            this.dg_EVA55.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dg_EVA55.Size = new System.Drawing.Size(782, 519);
            this.dg_EVA55.TabIndex = 3;
            this.dg_EVA55.TabStop = false;
            this.dg_EVA55.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_EVA55_CellEndEdit);
            this.dg_EVA55.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dg_EVA55_CellValidating);
            // 
            // dgCHG_EVA55
            // 
            this.dgCHG_EVA55.AllowUserToAddRows = false;
            this.dgCHG_EVA55.AllowUserToDeleteRows = false;
            this.dgCHG_EVA55.AllowUserToOrderColumns = true;
            this.dgCHG_EVA55.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgCHG_EVA55.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgCHG_EVA55.Location = new System.Drawing.Point(12, 555);
            this.dgCHG_EVA55.Name = "dgCHG_EVA55";
            this.dgCHG_EVA55.ReadOnly = true;
            this.dgCHG_EVA55.Size = new System.Drawing.Size(782, 154);
            this.dgCHG_EVA55.TabIndex = 21;
            // 
            // cmdWriteChanges
            // 
            this.cmdWriteChanges.Location = new System.Drawing.Point(10, 52);
            this.cmdWriteChanges.Name = "cmdWriteChanges";
            this.cmdWriteChanges.Size = new System.Drawing.Size(156, 27);
            this.cmdWriteChanges.TabIndex = 1;
            this.cmdWriteChanges.Text = "Änderungen senden";
            this.cmdWriteChanges.UseVisualStyleBackColor = true;
            this.cmdWriteChanges.Click += new System.EventHandler(this.cmdWriteChanges_Click);
            // 
            // cmdCreateConfigFile
            // 
            this.cmdCreateConfigFile.Location = new System.Drawing.Point(11, 51);
            this.cmdCreateConfigFile.Name = "cmdCreateConfigFile";
            this.cmdCreateConfigFile.Size = new System.Drawing.Size(155, 27);
            this.cmdCreateConfigFile.TabIndex = 1;
            this.cmdCreateConfigFile.Text = "Konfigurationsdatei erstellen";
            this.cmdCreateConfigFile.UseVisualStyleBackColor = true;
            this.cmdCreateConfigFile.Click += new System.EventHandler(this.cmdCreateConfigFile_Click);
            // 
            // cmdReadFile
            // 
            this.cmdReadFile.Location = new System.Drawing.Point(11, 18);
            this.cmdReadFile.Name = "cmdReadFile";
            this.cmdReadFile.Size = new System.Drawing.Size(155, 27);
            this.cmdReadFile.TabIndex = 0;
            this.cmdReadFile.Text = "Konfigurationsdatei einlesen";
            this.cmdReadFile.UseVisualStyleBackColor = true;
            this.cmdReadFile.Click += new System.EventHandler(this.cmdReadFile_Click);
            // 
            // cmdWriteEVA
            // 
            this.cmdWriteEVA.Location = new System.Drawing.Point(11, 18);
            this.cmdWriteEVA.Name = "cmdWriteEVA";
            this.cmdWriteEVA.Size = new System.Drawing.Size(155, 27);
            this.cmdWriteEVA.TabIndex = 0;
            this.cmdWriteEVA.Text = "Konfiguration senden";
            this.cmdWriteEVA.UseVisualStyleBackColor = true;
            this.cmdWriteEVA.Click += new System.EventHandler(this.cmdWriteEVA_Click);
            // 
            // cmdInitialize
            // 
            this.cmdInitialize.Location = new System.Drawing.Point(11, 84);
            this.cmdInitialize.Name = "cmdInitialize";
            this.cmdInitialize.Size = new System.Drawing.Size(155, 27);
            this.cmdInitialize.TabIndex = 2;
            this.cmdInitialize.Text = "Initiale Preisliste erstellen";
            this.cmdInitialize.UseVisualStyleBackColor = true;
            this.cmdInitialize.Click += new System.EventHandler(this.cmdInitialize_Click);
            // 
            // cmdCopySelection
            // 
            this.cmdCopySelection.Location = new System.Drawing.Point(11, 59);
            this.cmdCopySelection.Name = "cmdCopySelection";
            this.cmdCopySelection.Size = new System.Drawing.Size(155, 46);
            this.cmdCopySelection.TabIndex = 2;
            this.cmdCopySelection.Text = "Selektierten Preis auf Markierung übertragen";
            this.cmdCopySelection.UseVisualStyleBackColor = true;
            this.cmdCopySelection.Click += new System.EventHandler(this.cmdCopySelection_Click);
            // 
            // cmbCopy
            // 
            this.cmbCopy.FormattingEnabled = true;
            this.cmbCopy.Location = new System.Drawing.Point(11, 32);
            this.cmbCopy.Name = "cmbCopy";
            this.cmbCopy.Size = new System.Drawing.Size(155, 21);
            this.cmbCopy.TabIndex = 1;
            this.cmbCopy.SelectedIndexChanged += new System.EventHandler(this.cmbCopy_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(9, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(146, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Werte Spaltenweise kopieren";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmdWriteChanges);
            this.groupBox1.Controls.Add(this.cmdWriteEVA);
            this.groupBox1.Location = new System.Drawing.Point(800, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(176, 93);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cmdReadFile);
            this.groupBox2.Controls.Add(this.cmdInitialize);
            this.groupBox2.Controls.Add(this.cmdCreateConfigFile);
            this.groupBox2.Location = new System.Drawing.Point(800, 117);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(175, 127);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.cmbCopy);
            this.groupBox3.Controls.Add(this.cmdCopySelection);
            this.groupBox3.Location = new System.Drawing.Point(800, 250);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(175, 119);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cmbMA5_PLCD_02);
            this.groupBox4.Controls.Add(this.cmbMA5_PLCD_01);
            this.groupBox4.Location = new System.Drawing.Point(800, 375);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(175, 109);
            this.groupBox4.TabIndex = 24;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Preislistenkonfiguration";
            // 
            // cmbMA5_PLCD_02
            // 
            this.cmbMA5_PLCD_02.FormattingEnabled = true;
            this.cmbMA5_PLCD_02.Location = new System.Drawing.Point(11, 76);
            this.cmbMA5_PLCD_02.Name = "cmbMA5_PLCD_02";
            this.cmbMA5_PLCD_02.Size = new System.Drawing.Size(155, 21);
            this.cmbMA5_PLCD_02.TabIndex = 25;
            this.cmbMA5_PLCD_02.SelectedIndexChanged += new System.EventHandler(this.cmbMA5_PLCD_02_SelectedIndexChanged);
            // 
            // cmbMA5_PLCD_01
            // 
            this.cmbMA5_PLCD_01.FormattingEnabled = true;
            this.cmbMA5_PLCD_01.Location = new System.Drawing.Point(11, 34);
            this.cmbMA5_PLCD_01.Name = "cmbMA5_PLCD_01";
            this.cmbMA5_PLCD_01.Size = new System.Drawing.Size(155, 21);
            this.cmbMA5_PLCD_01.TabIndex = 24;
            this.cmbMA5_PLCD_01.SelectedIndexChanged += new System.EventHandler(this.cmbMA5_PLCD_01_SelectedIndexChanged);
            // 
            // cmdDesign
            // 
            this.cmdDesign.Location = new System.Drawing.Point(811, 512);
            this.cmdDesign.Name = "cmdDesign";
            this.cmdDesign.Size = new System.Drawing.Size(155, 27);
            this.cmdDesign.TabIndex = 25;
            this.cmdDesign.Text = "Automatenkonfiguration";
            this.cmdDesign.UseVisualStyleBackColor = true;
            this.cmdDesign.Click += new System.EventHandler(this.CmdDesign_Click);
            // 
            // lblPendingJobs
            // 
            this.lblPendingJobs.AutoSize = true;
            this.lblPendingJobs.ForeColor = System.Drawing.Color.Crimson;
            this.lblPendingJobs.Location = new System.Drawing.Point(9, 9);
            this.lblPendingJobs.Name = "lblPendingJobs";
            this.lblPendingJobs.Size = new System.Drawing.Size(69, 13);
            this.lblPendingJobs.TabIndex = 26;
            this.lblPendingJobs.Text = "Not initialized";
            // 
            // cmdReload
            // 
            this.cmdReload.Location = new System.Drawing.Point(810, 570);
            this.cmdReload.Name = "cmdReload";
            this.cmdReload.Size = new System.Drawing.Size(155, 27);
            this.cmdReload.TabIndex = 27;
            this.cmdReload.Text = "Neu Laden";
            this.cmdReload.UseVisualStyleBackColor = true;
            this.cmdReload.Click += new System.EventHandler(this.cmdReload_Click);
            // 
            // cmdDeletePricelist
            // 
            this.cmdDeletePricelist.Location = new System.Drawing.Point(812, 682);
            this.cmdDeletePricelist.Name = "cmdDeletePricelist";
            this.cmdDeletePricelist.Size = new System.Drawing.Size(155, 27);
            this.cmdDeletePricelist.TabIndex = 29;
            this.cmdDeletePricelist.Text = "Prisliste löschen";
            this.cmdDeletePricelist.UseVisualStyleBackColor = true;
            this.cmdDeletePricelist.Click += new System.EventHandler(this.cmdDeletePricelist_Click);
            // 
            // frmEVA55
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1004, 721);
            this.Controls.Add(this.cmdDeletePricelist);
            this.Controls.Add(this.cmdReload);
            this.Controls.Add(this.lblPendingJobs);
            this.Controls.Add(this.cmdDesign);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.dgCHG_EVA55);
            this.Controls.Add(this.dg_EVA55);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmEVA55";
            this.Text = "Preisekonfiguration";
            this.Load += new System.EventHandler(this.frmEVA55_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dg_EVA55)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgCHG_EVA55)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.DataGridView dg_EVA55;
        private System.Windows.Forms.DataGridView dgCHG_EVA55;
        private System.Windows.Forms.Button cmdWriteChanges;
        private System.Windows.Forms.Button cmdCreateConfigFile;
        private System.Windows.Forms.Button cmdReadFile;
        private System.Windows.Forms.Button cmdWriteEVA;
        private System.Windows.Forms.Button cmdInitialize;
        private System.Windows.Forms.Button cmdCopySelection;
        private System.Windows.Forms.ComboBox cmbCopy;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ComboBox cmbMA5_PLCD_02;
        private System.Windows.Forms.ComboBox cmbMA5_PLCD_01;
        private System.Windows.Forms.Button cmdDesign;
        private System.Windows.Forms.Label lblPendingJobs;
        private System.Windows.Forms.Button cmdReload;
        private System.Windows.Forms.Button cmdDeletePricelist;
    }
}
