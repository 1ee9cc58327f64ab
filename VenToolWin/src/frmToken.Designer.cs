namespace VenToolWin
{
    partial class frmToken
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
            this.dg_Token = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.cmdWriteChanges = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dg_Token)).BeginInit();
            this.SuspendLayout();
            // 
            // dg_Token
            // 
            this.dg_Token.AllowUserToAddRows = false;
            this.dg_Token.AllowUserToDeleteRows = false;
            this.dg_Token.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dg_Token.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_Token.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dg_Token.Location = new System.Drawing.Point(12, 31);
            this.dg_Token.Name = "dg_Token";
            this.dg_Token.Size = new System.Drawing.Size(474, 397);
            this.dg_Token.TabIndex = 1;
            this.dg_Token.CurrentCellDirtyStateChanged += new System.EventHandler(this.dg_Token_CurrentCellDirtyStateChanged);
            // Mono: raises no CurrentCellDirtyStateChanged for check-box cells, so the click commits too.
            this.dg_Token.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_Token_CurrentCellDirtyStateChanged);
            this.dg_Token.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_Token_CellValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Münzen";
            // 
            // cmdWriteChanges
            // 
            this.cmdWriteChanges.Location = new System.Drawing.Point(330, 438);
            this.cmdWriteChanges.Name = "cmdWriteChanges";
            this.cmdWriteChanges.Size = new System.Drawing.Size(156, 27);
            this.cmdWriteChanges.TabIndex = 2;
            this.cmdWriteChanges.Text = "Änderungen senden";
            this.cmdWriteChanges.UseVisualStyleBackColor = true;
            this.cmdWriteChanges.Click += new System.EventHandler(this.cmdWriteChanges_Click);
            // 
            // frmToken
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(498, 477);
            this.Controls.Add(this.cmdWriteChanges);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dg_Token);
            this.Name = "frmToken";
            this.Text = "Tokenmaske";
            this.Load += new System.EventHandler(this.frmToken_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dg_Token)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dg_Token;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button cmdWriteChanges;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
