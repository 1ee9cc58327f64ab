namespace VenToolWin.Forms
{
    partial class frmVenCubesList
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVenCubesList));
            this.dg_VenCubes = new System.Windows.Forms.DataGridView();
            this.cmbColumn = new System.Windows.Forms.ComboBox();
            this.lblFilter = new System.Windows.Forms.Label();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dg_VenCubes)).BeginInit();
            this.SuspendLayout();
            // 
            // dg_VenCubes
            // 
            this.dg_VenCubes.AllowUserToAddRows = false;
            this.dg_VenCubes.AllowUserToDeleteRows = false;
            this.dg_VenCubes.AllowUserToOrderColumns = true;
            this.dg_VenCubes.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dg_VenCubes.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dg_VenCubes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_VenCubes.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dg_VenCubes.Location = new System.Drawing.Point(-2, 40);
            this.dg_VenCubes.Name = "dg_VenCubes";
            this.dg_VenCubes.ReadOnly = true;
            this.dg_VenCubes.Size = new System.Drawing.Size(1006, 481);
            this.dg_VenCubes.TabIndex = 3;
            this.dg_VenCubes.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Dg_VenCubes_CellClick);
            this.dg_VenCubes.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Dg_VenCubes_CellDoubleClick);
            this.dg_VenCubes.SelectionChanged += new System.EventHandler(this.Dg_VenCubes_SelectionChanged);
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
            // frmVenCubesList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1005, 524);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.lblFilter);
            this.Controls.Add(this.cmbColumn);
            this.Controls.Add(this.dg_VenCubes);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmVenCubesList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "VenCube Liste";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmVenCubesList_FormClosing);
            this.Load += new System.EventHandler(this.FrmVenCubesList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dg_VenCubes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dg_VenCubes;
        private System.Windows.Forms.ComboBox cmbColumn;
        private System.Windows.Forms.Label lblFilter;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
