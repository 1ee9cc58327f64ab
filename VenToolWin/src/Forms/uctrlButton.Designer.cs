namespace VenToolWin.Forms
{
    partial class uctrlButton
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblAnwahl = new System.Windows.Forms.Label();
            this.txtAnwahl = new System.Windows.Forms.TextBox();
            this.chkDisabled = new System.Windows.Forms.CheckBox();
            this.txtPreis1 = new System.Windows.Forms.TextBox();
            this.txtPreis2 = new System.Windows.Forms.TextBox();
            this.txtPreis3 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblAnwahl
            // 
            this.lblAnwahl.AutoSize = true;
            this.lblAnwahl.Location = new System.Drawing.Point(1, 6);
            this.lblAnwahl.Name = "lblAnwahl";
            this.lblAnwahl.Size = new System.Drawing.Size(42, 13);
            this.lblAnwahl.TabIndex = 0;
            this.lblAnwahl.Text = "Anwahl";
            // 
            // txtAnwahl
            // 
            this.txtAnwahl.Location = new System.Drawing.Point(45, 3);
            this.txtAnwahl.MaxLength = 4;
            this.txtAnwahl.Name = "txtAnwahl";
            this.txtAnwahl.Size = new System.Drawing.Size(40, 20);
            this.txtAnwahl.TabIndex = 1;
            this.txtAnwahl.Text = "0";
            this.txtAnwahl.Validating += new System.ComponentModel.CancelEventHandler(this.Txt_Validating);
            this.txtAnwahl.Validated += new System.EventHandler(this.TxtAnwahl_Validated);
            // 
            // chkDisabled
            // 
            this.chkDisabled.AutoSize = true;
            this.chkDisabled.Location = new System.Drawing.Point(90, 5);
            this.chkDisabled.Name = "chkDisabled";
            this.chkDisabled.Size = new System.Drawing.Size(56, 17);
            this.chkDisabled.TabIndex = 2;
            this.chkDisabled.Text = "inaktiv";
            this.chkDisabled.UseVisualStyleBackColor = true;
            this.chkDisabled.CheckedChanged += new System.EventHandler(this.ChkDisabled_CheckedChanged);
            // 
            // txtPreis1
            // 
            this.txtPreis1.Location = new System.Drawing.Point(3, 26);
            this.txtPreis1.MaxLength = 4;
            this.txtPreis1.Name = "txtPreis1";
            this.txtPreis1.Size = new System.Drawing.Size(44, 20);
            this.txtPreis1.TabIndex = 3;
            this.txtPreis1.Text = "0";
            this.txtPreis1.Validating += new System.ComponentModel.CancelEventHandler(this.Txt_Validating);
            this.txtPreis1.Validated += new System.EventHandler(this.TxtPreis_Validated);
            // 
            // txtPreis2
            // 
            this.txtPreis2.Location = new System.Drawing.Point(51, 26);
            this.txtPreis2.MaxLength = 4;
            this.txtPreis2.Name = "txtPreis2";
            this.txtPreis2.Size = new System.Drawing.Size(44, 20);
            this.txtPreis2.TabIndex = 4;
            this.txtPreis2.Text = "0";
            this.txtPreis2.Validating += new System.ComponentModel.CancelEventHandler(this.Txt_Validating);
            this.txtPreis2.Validated += new System.EventHandler(this.TxtPreis_Validated);
            // 
            // txtPreis3
            // 
            this.txtPreis3.Location = new System.Drawing.Point(99, 26);
            this.txtPreis3.MaxLength = 4;
            this.txtPreis3.Name = "txtPreis3";
            this.txtPreis3.Size = new System.Drawing.Size(44, 20);
            this.txtPreis3.TabIndex = 5;
            this.txtPreis3.Text = "0";
            this.txtPreis3.Validating += new System.ComponentModel.CancelEventHandler(this.Txt_Validating);
            this.txtPreis3.Validated += new System.EventHandler(this.TxtPreis_Validated);
            // 
            // uctrlButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.txtPreis3);
            this.Controls.Add(this.txtPreis2);
            this.Controls.Add(this.txtPreis1);
            this.Controls.Add(this.chkDisabled);
            this.Controls.Add(this.txtAnwahl);
            this.Controls.Add(this.lblAnwahl);
            this.Name = "uctrlButton";
            this.Size = new System.Drawing.Size(148, 50);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblAnwahl;
        private System.Windows.Forms.TextBox txtAnwahl;
        private System.Windows.Forms.CheckBox chkDisabled;
        private System.Windows.Forms.TextBox txtPreis1;
        private System.Windows.Forms.TextBox txtPreis2;
        private System.Windows.Forms.TextBox txtPreis3;
    }
}
