namespace VenToolWin.Forms
{
    partial class frmEVA99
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEVA99));
            this.dg_EVA99 = new System.Windows.Forms.DataGridView();
            this.cmbMA5_NET_MODE_01 = new System.Windows.Forms.ComboBox();
            this.cmbMA5_NET_IP_01 = new System.Windows.Forms.ComboBox();
            this.cmbMA5_NET_WLAN_01 = new System.Windows.Forms.ComboBox();
            this.cmbMA5_VC_MOD_01 = new System.Windows.Forms.ComboBox();
            this.cmbMA5_MPOS_01 = new System.Windows.Forms.ComboBox();
            this.txtMA5_NET_IP_02 = new System.Windows.Forms.TextBox();
            this.txtMA5_NET_IP_03 = new System.Windows.Forms.TextBox();
            this.txtMA5_NET_IP_04 = new System.Windows.Forms.TextBox();
            this.txtMA5_NET_IP_05 = new System.Windows.Forms.TextBox();
            this.txtMA5_NET_WLAN_02 = new System.Windows.Forms.TextBox();
            this.txtMA5_NET_WLAN_03 = new System.Windows.Forms.TextBox();
            this.txtMA5_NET_PPP_01 = new System.Windows.Forms.TextBox();
            this.txtMA5_NET_PPP_03 = new System.Windows.Forms.TextBox();
            this.txtMA5_NET_PPP_02 = new System.Windows.Forms.TextBox();
            this.txtMA5_SCANNER_01 = new System.Windows.Forms.TextBox();
            this.txtMA5_AUTH_01 = new System.Windows.Forms.TextBox();
            this.txtMA5_AUTH_02 = new System.Windows.Forms.TextBox();
            this.dgCHG_EVA99 = new System.Windows.Forms.DataGridView();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.cmbReadEvaDirect = new System.Windows.Forms.Button();
            this.cmbWriteChanges = new System.Windows.Forms.Button();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.btnCreateConfigFile = new System.Windows.Forms.Button();
            this.cmbSaveChanges = new System.Windows.Forms.Button();
            this.btnReadFile = new System.Windows.Forms.Button();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.cmbReadEVA_2 = new System.Windows.Forms.Button();
            this.cmdWriteEVA = new System.Windows.Forms.Button();
            this.btnSubmitChanges = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dg_EVA99)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgCHG_EVA99)).BeginInit();
            this.groupBox7.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.SuspendLayout();
            // 
            // dg_EVA99
            // 
            this.dg_EVA99.AllowUserToAddRows = false;
            this.dg_EVA99.AllowUserToDeleteRows = false;
            this.dg_EVA99.AllowUserToOrderColumns = true;
            this.dg_EVA99.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_EVA99.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dg_EVA99.Location = new System.Drawing.Point(7, 325);
            this.dg_EVA99.Name = "dg_EVA99";
            this.dg_EVA99.ReadOnly = true;
            this.dg_EVA99.Size = new System.Drawing.Size(989, 284);
            this.dg_EVA99.TabIndex = 2;
            // 
            // cmbMA5_NET_MODE_01
            // 
            this.cmbMA5_NET_MODE_01.FormattingEnabled = true;
            this.cmbMA5_NET_MODE_01.Location = new System.Drawing.Point(339, 66);
            this.cmbMA5_NET_MODE_01.Name = "cmbMA5_NET_MODE_01";
            this.cmbMA5_NET_MODE_01.Size = new System.Drawing.Size(121, 21);
            this.cmbMA5_NET_MODE_01.TabIndex = 3;
            this.cmbMA5_NET_MODE_01.SelectedIndexChanged += new System.EventHandler(this.cmbMA5_NET_MODE_01_SelectedIndexChanged);
            // 
            // cmbMA5_NET_IP_01
            // 
            this.cmbMA5_NET_IP_01.FormattingEnabled = true;
            this.cmbMA5_NET_IP_01.Location = new System.Drawing.Point(339, 12);
            this.cmbMA5_NET_IP_01.Name = "cmbMA5_NET_IP_01";
            this.cmbMA5_NET_IP_01.Size = new System.Drawing.Size(121, 21);
            this.cmbMA5_NET_IP_01.TabIndex = 1;
            this.cmbMA5_NET_IP_01.SelectedIndexChanged += new System.EventHandler(this.cmbMA5_NET_IP_01_SelectedIndexChanged);
            // 
            // cmbMA5_NET_WLAN_01
            // 
            this.cmbMA5_NET_WLAN_01.FormattingEnabled = true;
            this.cmbMA5_NET_WLAN_01.Location = new System.Drawing.Point(339, 93);
            this.cmbMA5_NET_WLAN_01.Name = "cmbMA5_NET_WLAN_01";
            this.cmbMA5_NET_WLAN_01.Size = new System.Drawing.Size(121, 21);
            this.cmbMA5_NET_WLAN_01.TabIndex = 4;
            this.cmbMA5_NET_WLAN_01.SelectedIndexChanged += new System.EventHandler(this.cmbMA5_NET_WLAN_01_SelectedIndexChanged);
            // 
            // cmbMA5_VC_MOD_01
            // 
            this.cmbMA5_VC_MOD_01.FormattingEnabled = true;
            this.cmbMA5_VC_MOD_01.Location = new System.Drawing.Point(339, 120);
            this.cmbMA5_VC_MOD_01.Name = "cmbMA5_VC_MOD_01";
            this.cmbMA5_VC_MOD_01.Size = new System.Drawing.Size(121, 21);
            this.cmbMA5_VC_MOD_01.TabIndex = 5;
            this.cmbMA5_VC_MOD_01.SelectedIndexChanged += new System.EventHandler(this.cmbMA5_VC_MOD_01_SelectedIndexChanged);
            // 
            // cmbMA5_MPOS_01
            // 
            this.cmbMA5_MPOS_01.FormattingEnabled = true;
            this.cmbMA5_MPOS_01.Location = new System.Drawing.Point(339, 39);
            this.cmbMA5_MPOS_01.Name = "cmbMA5_MPOS_01";
            this.cmbMA5_MPOS_01.Size = new System.Drawing.Size(121, 21);
            this.cmbMA5_MPOS_01.TabIndex = 2;
            this.cmbMA5_MPOS_01.SelectedIndexChanged += new System.EventHandler(this.cmbMA5_MPOS_01_SelectedIndexChanged);
            // 
            // txtMA5_NET_IP_02
            // 
            this.txtMA5_NET_IP_02.Location = new System.Drawing.Point(339, 147);
            this.txtMA5_NET_IP_02.Name = "txtMA5_NET_IP_02";
            this.txtMA5_NET_IP_02.Size = new System.Drawing.Size(83, 20);
            this.txtMA5_NET_IP_02.TabIndex = 6;
            this.txtMA5_NET_IP_02.TextChanged += new System.EventHandler(this.txtMA5_NET_IP_02_TextChanged);
            // 
            // txtMA5_NET_IP_03
            // 
            this.txtMA5_NET_IP_03.Location = new System.Drawing.Point(339, 174);
            this.txtMA5_NET_IP_03.Name = "txtMA5_NET_IP_03";
            this.txtMA5_NET_IP_03.Size = new System.Drawing.Size(83, 20);
            this.txtMA5_NET_IP_03.TabIndex = 7;
            this.txtMA5_NET_IP_03.TextChanged += new System.EventHandler(this.txtMA5_NET_IP_03_TextChanged);
            // 
            // txtMA5_NET_IP_04
            // 
            this.txtMA5_NET_IP_04.Location = new System.Drawing.Point(339, 201);
            this.txtMA5_NET_IP_04.Name = "txtMA5_NET_IP_04";
            this.txtMA5_NET_IP_04.Size = new System.Drawing.Size(83, 20);
            this.txtMA5_NET_IP_04.TabIndex = 8;
            this.txtMA5_NET_IP_04.TextChanged += new System.EventHandler(this.txtMA5_NET_IP_04_TextChanged);
            // 
            // txtMA5_NET_IP_05
            // 
            this.txtMA5_NET_IP_05.Location = new System.Drawing.Point(339, 228);
            this.txtMA5_NET_IP_05.Name = "txtMA5_NET_IP_05";
            this.txtMA5_NET_IP_05.Size = new System.Drawing.Size(83, 20);
            this.txtMA5_NET_IP_05.TabIndex = 9;
            this.txtMA5_NET_IP_05.TextChanged += new System.EventHandler(this.txtMA5_NET_IP_05_TextChanged);
            // 
            // txtMA5_NET_WLAN_02
            // 
            this.txtMA5_NET_WLAN_02.Location = new System.Drawing.Point(339, 255);
            this.txtMA5_NET_WLAN_02.Name = "txtMA5_NET_WLAN_02";
            this.txtMA5_NET_WLAN_02.Size = new System.Drawing.Size(121, 20);
            this.txtMA5_NET_WLAN_02.TabIndex = 10;
            this.txtMA5_NET_WLAN_02.TextChanged += new System.EventHandler(this.txtMA5_NET_WLAN_02_TextChanged);
            // 
            // txtMA5_NET_WLAN_03
            // 
            this.txtMA5_NET_WLAN_03.Location = new System.Drawing.Point(339, 281);
            this.txtMA5_NET_WLAN_03.Name = "txtMA5_NET_WLAN_03";
            this.txtMA5_NET_WLAN_03.Size = new System.Drawing.Size(121, 20);
            this.txtMA5_NET_WLAN_03.TabIndex = 11;
            this.txtMA5_NET_WLAN_03.TextChanged += new System.EventHandler(this.txtMA5_NET_WLAN_03_TextChanged);
            // 
            // txtMA5_NET_PPP_01
            // 
            this.txtMA5_NET_PPP_01.Location = new System.Drawing.Point(688, 12);
            this.txtMA5_NET_PPP_01.Name = "txtMA5_NET_PPP_01";
            this.txtMA5_NET_PPP_01.Size = new System.Drawing.Size(104, 20);
            this.txtMA5_NET_PPP_01.TabIndex = 12;
            this.txtMA5_NET_PPP_01.TextChanged += new System.EventHandler(this.txtMA5_NET_PPP_01_TextChanged);
            // 
            // txtMA5_NET_PPP_03
            // 
            this.txtMA5_NET_PPP_03.Location = new System.Drawing.Point(688, 64);
            this.txtMA5_NET_PPP_03.Name = "txtMA5_NET_PPP_03";
            this.txtMA5_NET_PPP_03.Size = new System.Drawing.Size(104, 20);
            this.txtMA5_NET_PPP_03.TabIndex = 14;
            this.txtMA5_NET_PPP_03.TextChanged += new System.EventHandler(this.txtMA5_NET_PPP_03_TextChanged);
            // 
            // txtMA5_NET_PPP_02
            // 
            this.txtMA5_NET_PPP_02.Location = new System.Drawing.Point(688, 38);
            this.txtMA5_NET_PPP_02.Name = "txtMA5_NET_PPP_02";
            this.txtMA5_NET_PPP_02.Size = new System.Drawing.Size(104, 20);
            this.txtMA5_NET_PPP_02.TabIndex = 13;
            this.txtMA5_NET_PPP_02.TextChanged += new System.EventHandler(this.txtMA5_NET_PPP_02_TextChanged);
            // 
            // txtMA5_SCANNER_01
            // 
            this.txtMA5_SCANNER_01.Location = new System.Drawing.Point(688, 90);
            this.txtMA5_SCANNER_01.Name = "txtMA5_SCANNER_01";
            this.txtMA5_SCANNER_01.Size = new System.Drawing.Size(104, 20);
            this.txtMA5_SCANNER_01.TabIndex = 15;
            this.txtMA5_SCANNER_01.TextChanged += new System.EventHandler(this.txtMA5_SCANNER_01_TextChanged);
            // 
            // txtMA5_AUTH_01
            // 
            this.txtMA5_AUTH_01.Location = new System.Drawing.Point(688, 116);
            this.txtMA5_AUTH_01.Name = "txtMA5_AUTH_01";
            this.txtMA5_AUTH_01.Size = new System.Drawing.Size(104, 20);
            this.txtMA5_AUTH_01.TabIndex = 16;
            this.txtMA5_AUTH_01.TextChanged += new System.EventHandler(this.txtMA5_AUTH_01_TextChanged);
            // 
            // txtMA5_AUTH_02
            // 
            this.txtMA5_AUTH_02.Location = new System.Drawing.Point(688, 142);
            this.txtMA5_AUTH_02.Name = "txtMA5_AUTH_02";
            this.txtMA5_AUTH_02.Size = new System.Drawing.Size(104, 20);
            this.txtMA5_AUTH_02.TabIndex = 17;
            this.txtMA5_AUTH_02.TextChanged += new System.EventHandler(this.txtMA5_AUTH_02_TextChanged);
            // 
            // dgCHG_EVA99
            // 
            this.dgCHG_EVA99.AllowUserToAddRows = false;
            this.dgCHG_EVA99.AllowUserToDeleteRows = false;
            this.dgCHG_EVA99.AllowUserToOrderColumns = true;
            this.dgCHG_EVA99.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgCHG_EVA99.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgCHG_EVA99.Location = new System.Drawing.Point(7, 617);
            this.dgCHG_EVA99.Name = "dgCHG_EVA99";
            this.dgCHG_EVA99.ReadOnly = true;
            this.dgCHG_EVA99.Size = new System.Drawing.Size(989, 97);
            this.dgCHG_EVA99.TabIndex = 20;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.cmbReadEvaDirect);
            this.groupBox7.Controls.Add(this.cmbWriteChanges);
            this.groupBox7.Location = new System.Drawing.Point(7, 12);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(172, 96);
            this.groupBox7.TabIndex = 0;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "VenCube direkt";
            // 
            // cmbReadEvaDirect
            // 
            this.cmbReadEvaDirect.Location = new System.Drawing.Point(6, 24);
            this.cmbReadEvaDirect.Name = "cmbReadEvaDirect";
            this.cmbReadEvaDirect.Size = new System.Drawing.Size(156, 27);
            this.cmbReadEvaDirect.TabIndex = 0;
            this.cmbReadEvaDirect.Text = "VenCube auslesen";
            this.cmbReadEvaDirect.UseVisualStyleBackColor = true;
            this.cmbReadEvaDirect.Click += new System.EventHandler(this.cmbReadEvaDirect_Click);
            // 
            // cmbWriteChanges
            // 
            this.cmbWriteChanges.Location = new System.Drawing.Point(6, 59);
            this.cmbWriteChanges.Name = "cmbWriteChanges";
            this.cmbWriteChanges.Size = new System.Drawing.Size(156, 27);
            this.cmbWriteChanges.TabIndex = 1;
            this.cmbWriteChanges.Text = "Änderungen senden";
            this.cmbWriteChanges.UseVisualStyleBackColor = true;
            this.cmbWriteChanges.Click += new System.EventHandler(this.cmbWriteChanges_Click);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.btnCreateConfigFile);
            this.groupBox9.Controls.Add(this.cmbSaveChanges);
            this.groupBox9.Controls.Add(this.btnReadFile);
            this.groupBox9.Location = new System.Drawing.Point(802, 12);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(194, 127);
            this.groupBox9.TabIndex = 18;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Konfiguration PC";
            // 
            // btnCreateConfigFile
            // 
            this.btnCreateConfigFile.Location = new System.Drawing.Point(17, 59);
            this.btnCreateConfigFile.Name = "btnCreateConfigFile";
            this.btnCreateConfigFile.Size = new System.Drawing.Size(156, 27);
            this.btnCreateConfigFile.TabIndex = 1;
            this.btnCreateConfigFile.Text = "Konfigurationsdatei erstellen";
            this.btnCreateConfigFile.UseVisualStyleBackColor = true;
            this.btnCreateConfigFile.Click += new System.EventHandler(this.btnCreateConfigFile_Click);
            // 
            // cmbSaveChanges
            // 
            this.cmbSaveChanges.Location = new System.Drawing.Point(17, 92);
            this.cmbSaveChanges.Name = "cmbSaveChanges";
            this.cmbSaveChanges.Size = new System.Drawing.Size(156, 27);
            this.cmbSaveChanges.TabIndex = 2;
            this.cmbSaveChanges.Text = "Änderungsdatei erstellen";
            this.cmbSaveChanges.UseVisualStyleBackColor = true;
            this.cmbSaveChanges.Click += new System.EventHandler(this.cmbSaveChanges_Click);
            // 
            // btnReadFile
            // 
            this.btnReadFile.Location = new System.Drawing.Point(18, 25);
            this.btnReadFile.Name = "btnReadFile";
            this.btnReadFile.Size = new System.Drawing.Size(155, 27);
            this.btnReadFile.TabIndex = 0;
            this.btnReadFile.Text = "Konfigurationsdatei einlesen";
            this.btnReadFile.UseVisualStyleBackColor = true;
            this.btnReadFile.Click += new System.EventHandler(this.btnReadFile_Click);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.cmbReadEVA_2);
            this.groupBox8.Controls.Add(this.cmdWriteEVA);
            this.groupBox8.Controls.Add(this.btnSubmitChanges);
            this.groupBox8.Location = new System.Drawing.Point(802, 143);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(194, 158);
            this.groupBox8.TabIndex = 19;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Konfiguration VenCube";
            // 
            // cmbReadEVA_2
            // 
            this.cmbReadEVA_2.Location = new System.Drawing.Point(17, 18);
            this.cmbReadEVA_2.Name = "cmbReadEVA_2";
            this.cmbReadEVA_2.Size = new System.Drawing.Size(156, 40);
            this.cmbReadEVA_2.TabIndex = 0;
            this.cmbReadEVA_2.Text = "VenCube Konfiguration einlesen/speichern";
            this.cmbReadEVA_2.UseVisualStyleBackColor = true;
            this.cmbReadEVA_2.Click += new System.EventHandler(this.cmbReadEVA_2_Click);
            // 
            // cmdWriteEVA
            // 
            this.cmdWriteEVA.Location = new System.Drawing.Point(17, 67);
            this.cmdWriteEVA.Name = "cmdWriteEVA";
            this.cmdWriteEVA.Size = new System.Drawing.Size(156, 39);
            this.cmdWriteEVA.TabIndex = 1;
            this.cmdWriteEVA.Text = "VenCube Konfigurationsdatei  laden/senden";
            this.cmdWriteEVA.UseVisualStyleBackColor = true;
            this.cmdWriteEVA.Click += new System.EventHandler(this.cmdWriteEVA_Click);
            // 
            // btnSubmitChanges
            // 
            this.btnSubmitChanges.Location = new System.Drawing.Point(17, 112);
            this.btnSubmitChanges.Name = "btnSubmitChanges";
            this.btnSubmitChanges.Size = new System.Drawing.Size(156, 27);
            this.btnSubmitChanges.TabIndex = 2;
            this.btnSubmitChanges.Text = "Änderungsdatei senden";
            this.btnSubmitChanges.UseVisualStyleBackColor = true;
            this.btnSubmitChanges.Click += new System.EventHandler(this.btnSubmitChanges_Click);
            // 
            // frmEVA99
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1004, 721);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.groupBox9);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.dgCHG_EVA99);
            this.Controls.Add(this.txtMA5_AUTH_02);
            this.Controls.Add(this.txtMA5_AUTH_01);
            this.Controls.Add(this.txtMA5_SCANNER_01);
            this.Controls.Add(this.txtMA5_NET_PPP_02);
            this.Controls.Add(this.txtMA5_NET_PPP_03);
            this.Controls.Add(this.txtMA5_NET_PPP_01);
            this.Controls.Add(this.txtMA5_NET_WLAN_03);
            this.Controls.Add(this.txtMA5_NET_WLAN_02);
            this.Controls.Add(this.txtMA5_NET_IP_05);
            this.Controls.Add(this.txtMA5_NET_IP_04);
            this.Controls.Add(this.txtMA5_NET_IP_03);
            this.Controls.Add(this.txtMA5_NET_IP_02);
            this.Controls.Add(this.cmbMA5_MPOS_01);
            this.Controls.Add(this.cmbMA5_VC_MOD_01);
            this.Controls.Add(this.cmbMA5_NET_WLAN_01);
            this.Controls.Add(this.cmbMA5_NET_IP_01);
            this.Controls.Add(this.cmbMA5_NET_MODE_01);
            this.Controls.Add(this.dg_EVA99);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmEVA99";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "EVA Liste 99";
            this.Load += new System.EventHandler(this.frmEVA99_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dg_EVA99)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgCHG_EVA99)).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dg_EVA99;
        private System.Windows.Forms.ComboBox cmbMA5_NET_MODE_01;
        private System.Windows.Forms.ComboBox cmbMA5_NET_IP_01;
        private System.Windows.Forms.ComboBox cmbMA5_NET_WLAN_01;
        private System.Windows.Forms.ComboBox cmbMA5_VC_MOD_01;
        private System.Windows.Forms.ComboBox cmbMA5_MPOS_01;
        private System.Windows.Forms.TextBox txtMA5_NET_IP_02;
        private System.Windows.Forms.TextBox txtMA5_NET_IP_03;
        private System.Windows.Forms.TextBox txtMA5_NET_IP_04;
        private System.Windows.Forms.TextBox txtMA5_NET_IP_05;
        private System.Windows.Forms.TextBox txtMA5_NET_WLAN_02;
        private System.Windows.Forms.TextBox txtMA5_NET_WLAN_03;
        private System.Windows.Forms.TextBox txtMA5_NET_PPP_01;
        private System.Windows.Forms.TextBox txtMA5_NET_PPP_03;
        private System.Windows.Forms.TextBox txtMA5_NET_PPP_02;
        private System.Windows.Forms.TextBox txtMA5_SCANNER_01;
        private System.Windows.Forms.TextBox txtMA5_AUTH_01;
        private System.Windows.Forms.TextBox txtMA5_AUTH_02;
        private System.Windows.Forms.DataGridView dgCHG_EVA99;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Button cmbReadEvaDirect;
        private System.Windows.Forms.Button cmbWriteChanges;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Button btnCreateConfigFile;
        private System.Windows.Forms.Button cmbSaveChanges;
        private System.Windows.Forms.Button btnReadFile;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Button cmbReadEVA_2;
        private System.Windows.Forms.Button cmdWriteEVA;
        private System.Windows.Forms.Button btnSubmitChanges;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
