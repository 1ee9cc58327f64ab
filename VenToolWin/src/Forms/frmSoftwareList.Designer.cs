namespace VenToolWin.Forms
{
    partial class frmSoftwareList
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSoftwareList));
            this.dg_SoftwareList = new System.Windows.Forms.DataGridView();
            this.cmbColumn = new System.Windows.Forms.ComboBox();
            this.lblFilter = new System.Windows.Forms.Label();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblStartTimeStamp = new System.Windows.Forms.Label();
            this.dtpStartDate = new System.Windows.Forms.DateTimePicker();
            this.dtpStartTime = new System.Windows.Forms.DateTimePicker();
            this.timerStartTimeStamp = new System.Windows.Forms.Timer(this.components);
            this.lblDisplayStartTimeStamp = new System.Windows.Forms.Label();
            this.cmdFirmWareUpdate = new System.Windows.Forms.Button();
            this.grpCreate = new System.Windows.Forms.GroupBox();
            this.txtComment_JobGroup = new System.Windows.Forms.TextBox();
            this.grpAppend = new System.Windows.Forms.GroupBox();
            this.dg_Ass_VenCubes = new System.Windows.Forms.DataGridView();
            this.dg_JobGroupList = new System.Windows.Forms.DataGridView();
            this.chkCreateJobGroup = new System.Windows.Forms.CheckBox();
            this.chkAppendJobGroup = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dg_SoftwareList)).BeginInit();
            this.grpCreate.SuspendLayout();
            this.grpAppend.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_Ass_VenCubes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_JobGroupList)).BeginInit();
            this.SuspendLayout();
            // 
            // dg_SoftwareList
            // 
            this.dg_SoftwareList.AllowUserToAddRows = false;
            this.dg_SoftwareList.AllowUserToDeleteRows = false;
            this.dg_SoftwareList.AllowUserToOrderColumns = true;
            this.dg_SoftwareList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dg_SoftwareList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dg_SoftwareList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_SoftwareList.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dg_SoftwareList.Location = new System.Drawing.Point(-2, 40);
            this.dg_SoftwareList.Name = "dg_SoftwareList";
            this.dg_SoftwareList.ReadOnly = true;
            this.dg_SoftwareList.Size = new System.Drawing.Size(1061, 230);
            this.dg_SoftwareList.TabIndex = 3;
            // Mono: raises CellClick on mouse down, before the grid selects the clicked cell.
            this.dg_SoftwareList.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.Dg_SoftwareList_CellClick);
            this.dg_SoftwareList.SelectionChanged += new System.EventHandler(this.Dg_SoftwareList_SelectionChanged);
            // 
            // cmbColumn
            // 
            this.cmbColumn.FormattingEnabled = true;
            this.cmbColumn.Location = new System.Drawing.Point(50, 12);
            this.cmbColumn.Name = "cmbColumn";
            this.cmbColumn.Size = new System.Drawing.Size(155, 21);
            this.cmbColumn.TabIndex = 4;
            this.cmbColumn.SelectedIndexChanged += new System.EventHandler(this.cmbColumn_SelectedIndexChanged);
            // 
            // lblFilter
            // 
            this.lblFilter.AutoSize = true;
            this.lblFilter.BackColor = System.Drawing.SystemColors.Control;
            this.lblFilter.Location = new System.Drawing.Point(12, 15);
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Size = new System.Drawing.Size(32, 13);
            this.lblFilter.TabIndex = 14;
            this.lblFilter.Text = "Filter:";
            // 
            // txtSearch
            // 
            this.txtSearch.Enabled = false;
            this.txtSearch.Location = new System.Drawing.Point(235, 13);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(533, 20);
            this.txtSearch.TabIndex = 15;
            this.txtSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearch_KeyPress);
            this.txtSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyUp);
            // 
            // lblStartTimeStamp
            // 
            this.lblStartTimeStamp.AutoSize = true;
            this.lblStartTimeStamp.BackColor = System.Drawing.SystemColors.Control;
            this.lblStartTimeStamp.Location = new System.Drawing.Point(12, 544);
            this.lblStartTimeStamp.Name = "lblStartTimeStamp";
            this.lblStartTimeStamp.Size = new System.Drawing.Size(75, 13);
            this.lblStartTimeStamp.TabIndex = 16;
            this.lblStartTimeStamp.Text = "Startzeitpunkt:";
            // 
            // dtpStartDate
            // 
            this.dtpStartDate.Checked = false;
            this.dtpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpStartDate.Location = new System.Drawing.Point(93, 541);
            this.dtpStartDate.MinDate = new System.DateTime(2021, 3, 8, 0, 0, 0, 0);
            this.dtpStartDate.Name = "dtpStartDate";
            this.dtpStartDate.ShowCheckBox = true;
            this.dtpStartDate.Size = new System.Drawing.Size(119, 20);
            this.dtpStartDate.TabIndex = 17;
            this.dtpStartDate.ValueChanged += new System.EventHandler(this.dtpStartDate_ValueChanged);
            this.dtpStartDate.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dtpStartDate_MouseUp);
            // 
            // dtpStartTime
            // 
            this.dtpStartTime.Checked = false;
            this.dtpStartTime.Enabled = false;
            this.dtpStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpStartTime.Location = new System.Drawing.Point(216, 541);
            this.dtpStartTime.MinDate = new System.DateTime(2021, 3, 8, 0, 0, 0, 0);
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.Size = new System.Drawing.Size(97, 20);
            this.dtpStartTime.TabIndex = 18;
            this.dtpStartTime.ValueChanged += new System.EventHandler(this.dtpStartTime_ValueChanged);
            // 
            // timerStartTimeStamp
            // 
            this.timerStartTimeStamp.Enabled = true;
            this.timerStartTimeStamp.Interval = 1000;
            this.timerStartTimeStamp.Tick += new System.EventHandler(this.timerStartTimeStamp_Tick);
            // 
            // lblDisplayStartTimeStamp
            // 
            this.lblDisplayStartTimeStamp.AutoSize = true;
            this.lblDisplayStartTimeStamp.BackColor = System.Drawing.SystemColors.Control;
            this.lblDisplayStartTimeStamp.ForeColor = System.Drawing.Color.Red;
            this.lblDisplayStartTimeStamp.Location = new System.Drawing.Point(90, 564);
            this.lblDisplayStartTimeStamp.Name = "lblDisplayStartTimeStamp";
            this.lblDisplayStartTimeStamp.Size = new System.Drawing.Size(0, 13);
            this.lblDisplayStartTimeStamp.TabIndex = 19;
            // 
            // cmdFirmWareUpdate
            // 
            this.cmdFirmWareUpdate.Location = new System.Drawing.Point(635, 539);
            this.cmdFirmWareUpdate.Name = "cmdFirmWareUpdate";
            this.cmdFirmWareUpdate.Size = new System.Drawing.Size(156, 29);
            this.cmdFirmWareUpdate.TabIndex = 20;
            this.cmdFirmWareUpdate.Text = "Ausführen";
            this.cmdFirmWareUpdate.UseVisualStyleBackColor = true;
            this.cmdFirmWareUpdate.Click += new System.EventHandler(this.cmdFirmWareUpdate_Click);
            // 
            // grpCreate
            // 
            this.grpCreate.Controls.Add(this.txtComment_JobGroup);
            this.grpCreate.Location = new System.Drawing.Point(863, 329);
            this.grpCreate.Name = "grpCreate";
            this.grpCreate.Size = new System.Drawing.Size(196, 184);
            this.grpCreate.TabIndex = 24;
            this.grpCreate.TabStop = false;
            this.grpCreate.Text = "Neue Job Gruppe erstellen";
            // 
            // txtComment_JobGroup
            // 
            this.txtComment_JobGroup.Location = new System.Drawing.Point(7, 82);
            this.txtComment_JobGroup.Name = "txtComment_JobGroup";
            this.txtComment_JobGroup.Size = new System.Drawing.Size(167, 20);
            this.txtComment_JobGroup.TabIndex = 25;
            // 
            // grpAppend
            // 
            this.grpAppend.Controls.Add(this.dg_Ass_VenCubes);
            this.grpAppend.Controls.Add(this.dg_JobGroupList);
            this.grpAppend.Location = new System.Drawing.Point(-2, 329);
            this.grpAppend.Name = "grpAppend";
            this.grpAppend.Size = new System.Drawing.Size(848, 184);
            this.grpAppend.TabIndex = 26;
            this.grpAppend.TabStop = false;
            this.grpAppend.Text = "Zu besteheder Job Gruppe hinzufügen";
            // 
            // dg_Ass_VenCubes
            // 
            this.dg_Ass_VenCubes.AllowUserToAddRows = false;
            this.dg_Ass_VenCubes.AllowUserToDeleteRows = false;
            this.dg_Ass_VenCubes.AllowUserToOrderColumns = true;
            this.dg_Ass_VenCubes.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dg_Ass_VenCubes.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dg_Ass_VenCubes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_Ass_VenCubes.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dg_Ass_VenCubes.Location = new System.Drawing.Point(332, 17);
            this.dg_Ass_VenCubes.Name = "dg_Ass_VenCubes";
            this.dg_Ass_VenCubes.ReadOnly = true;
            this.dg_Ass_VenCubes.RowHeadersVisible = false;
            this.dg_Ass_VenCubes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dg_Ass_VenCubes.Size = new System.Drawing.Size(454, 165);
            this.dg_Ass_VenCubes.TabIndex = 27;
            // 
            // dg_JobGroupList
            // 
            this.dg_JobGroupList.AllowUserToAddRows = false;
            this.dg_JobGroupList.AllowUserToDeleteRows = false;
            this.dg_JobGroupList.AllowUserToOrderColumns = true;
            this.dg_JobGroupList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dg_JobGroupList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dg_JobGroupList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_JobGroupList.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dg_JobGroupList.Location = new System.Drawing.Point(17, 17);
            this.dg_JobGroupList.Name = "dg_JobGroupList";
            this.dg_JobGroupList.ReadOnly = true;
            this.dg_JobGroupList.Size = new System.Drawing.Size(309, 165);
            this.dg_JobGroupList.TabIndex = 26;
            // Mono: raises CellClick on mouse down, before the grid selects the clicked cell.
            this.dg_JobGroupList.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dg_JobGroupList_CellClick);
            this.dg_JobGroupList.SelectionChanged += new System.EventHandler(this.dg_JobGroupList_SelectionChanged);
            // 
            // chkCreateJobGroup
            // 
            this.chkCreateJobGroup.AutoSize = true;
            this.chkCreateJobGroup.Location = new System.Drawing.Point(863, 306);
            this.chkCreateJobGroup.Name = "chkCreateJobGroup";
            this.chkCreateJobGroup.Size = new System.Drawing.Size(196, 17);
            this.chkCreateJobGroup.TabIndex = 27;
            this.chkCreateJobGroup.Text = "Eine Job Gruppe erstellen aktivieren";
            this.chkCreateJobGroup.UseVisualStyleBackColor = true;
            this.chkCreateJobGroup.CheckedChanged += new System.EventHandler(this.chkCreateJobGroup_CheckedChanged);
            // 
            // chkAppendJobGroup
            // 
            this.chkAppendJobGroup.AutoSize = true;
            this.chkAppendJobGroup.Location = new System.Drawing.Point(3, 306);
            this.chkAppendJobGroup.Name = "chkAppendJobGroup";
            this.chkAppendJobGroup.Size = new System.Drawing.Size(227, 17);
            this.chkAppendJobGroup.TabIndex = 28;
            this.chkAppendJobGroup.Text = "Zu einer Job Gruppe hinzufügen aktivieren";
            this.chkAppendJobGroup.UseVisualStyleBackColor = true;
            this.chkAppendJobGroup.CheckedChanged += new System.EventHandler(this.chkAppendJobGroup_CheckedChanged);
            // 
            // frmSoftwareList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1071, 598);
            this.Controls.Add(this.chkAppendJobGroup);
            this.Controls.Add(this.chkCreateJobGroup);
            this.Controls.Add(this.grpAppend);
            this.Controls.Add(this.grpCreate);
            this.Controls.Add(this.cmdFirmWareUpdate);
            this.Controls.Add(this.lblDisplayStartTimeStamp);
            this.Controls.Add(this.dtpStartTime);
            this.Controls.Add(this.dtpStartDate);
            this.Controls.Add(this.lblStartTimeStamp);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.lblFilter);
            this.Controls.Add(this.cmbColumn);
            this.Controls.Add(this.dg_SoftwareList);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSoftwareList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Software Liste";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSoftwareList_FormClosing);
            this.Load += new System.EventHandler(this.frmSoftwareList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dg_SoftwareList)).EndInit();
            this.grpCreate.ResumeLayout(false);
            this.grpCreate.PerformLayout();
            this.grpAppend.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg_Ass_VenCubes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_JobGroupList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private System.Windows.Forms.DataGridView dg_SoftwareList;
        private System.Windows.Forms.ComboBox cmbColumn;
        private System.Windows.Forms.Label lblFilter;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lblStartTimeStamp;
        private System.Windows.Forms.DateTimePicker dtpStartDate;
        private System.Windows.Forms.DateTimePicker dtpStartTime;
        private System.Windows.Forms.Timer timerStartTimeStamp;
        private System.Windows.Forms.Label lblDisplayStartTimeStamp;
        private System.Windows.Forms.Button cmdFirmWareUpdate;
        private System.Windows.Forms.GroupBox grpCreate;
        private System.Windows.Forms.TextBox txtComment_JobGroup;
        private System.Windows.Forms.GroupBox grpAppend;
        private System.Windows.Forms.DataGridView dg_JobGroupList;
        private System.Windows.Forms.CheckBox chkCreateJobGroup;
        private System.Windows.Forms.CheckBox chkAppendJobGroup;
        private System.Windows.Forms.DataGridView dg_Ass_VenCubes;
    }
}
