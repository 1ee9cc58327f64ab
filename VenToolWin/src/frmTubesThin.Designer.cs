namespace VenToolWin
{
    partial class frmTubes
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTubes));
            this.dg_Tubes = new System.Windows.Forms.DataGridView();
            this.dg_Notes = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dg_Tubes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_Notes)).BeginInit();
            this.SuspendLayout();
            // 
            // dg_Tubes
            // 
            this.dg_Tubes.AllowUserToAddRows = false;
            this.dg_Tubes.AllowUserToDeleteRows = false;
            this.dg_Tubes.AllowUserToOrderColumns = true;
            this.dg_Tubes.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dg_Tubes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_Tubes.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dg_Tubes.Location = new System.Drawing.Point(12, 31);
            this.dg_Tubes.Name = "dg_Tubes";
            this.dg_Tubes.Size = new System.Drawing.Size(674, 397);
            this.dg_Tubes.TabIndex = 2;
            this.dg_Tubes.CurrentCellDirtyStateChanged += new System.EventHandler(this.dg_t_CurrentCellDirtyStateChanged);
            // Mono: raises no CurrentCellDirtyStateChanged for check-box cells, so the click commits too.
            this.dg_Tubes.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_t_CurrentCellDirtyStateChanged);
            // 
            // dg_Notes
            // 
            this.dg_Notes.AllowUserToAddRows = false;
            this.dg_Notes.AllowUserToDeleteRows = false;
            this.dg_Notes.AllowUserToOrderColumns = true;
            this.dg_Notes.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dg_Notes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_Notes.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dg_Notes.Location = new System.Drawing.Point(12, 447);
            this.dg_Notes.Name = "dg_Notes";
            this.dg_Notes.Size = new System.Drawing.Size(674, 134);
            this.dg_Notes.TabIndex = 3;
            this.dg_Notes.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Dg_Notes_CellContentClick);
            this.dg_Notes.CurrentCellDirtyStateChanged += new System.EventHandler(this.dg_Notes_CurrentCellDirtyStateChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Münzen";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 431);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Banknoten";
            // 
            // frmTubes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(698, 589);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dg_Notes);
            this.Controls.Add(this.dg_Tubes);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmTubes";
            this.Text = "Sperrmaske";
            this.Load += new System.EventHandler(this.frmTubes_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dg_Tubes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_Notes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dg_Tubes;
        private System.Windows.Forms.DataGridView dg_Notes;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
