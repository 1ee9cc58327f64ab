using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VenToolWin.Forms
{
    /// <summary>
    /// One key of the machine's keypad in frmDesign: selection number, three prices and a
    /// "disabled" box. An edited text box is copied into its field when the box is left, so
    /// frmDesign sees the value before any of its buttons runs.
    /// </summary>
    public partial class uctrlButton : UserControl
    {
        public int intAnwahl;
        public int intPreis1;
        public int intPreis2;
        public int intPreis3;
        public bool bDisabled;

        /// <summary>
        /// Column and row of the key, and the grid size. frmDesign writes them into the template.
        /// </summary>
        public int X_Value;
        public int Y_Value;
        public int ArrayDimension_X;
        public int ArrayDimension_Y;

        /// <summary>
        /// Raised after the user has changed the selection number, not when frmDesign sets it.
        /// </summary>
        public event EventHandler AnwahlChanged;

        public uctrlButton()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the field values in the controls, after frmDesign has set them from a template.
        /// </summary>
        public void SetControlValues()
        {
            try
            {
                txtAnwahl.Text = intAnwahl.ToString();
                txtPreis1.Text = intPreis1.ToString();
                txtPreis2.Text = intPreis2.ToString();
                txtPreis3.Text = intPreis3.ToString();
                chkDisabled.Checked = bDisabled;
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "uctrlButton", "SetControlValues");
            }
        }

        /// <summary>
        /// Ticks or clears the box; its CheckedChanged handler sets bDisabled.
        /// </summary>
        public void SetChkDisabled(bool p_Disabled)
        {
            chkDisabled.Checked = p_Disabled;
        }

        /// <summary>
        /// Marks the selection number as used by more than one key.
        /// </summary>
        public void SetAnwahlBackColorBisque()
        {
            txtAnwahl.BackColor = Color.Bisque;
        }

        public void SetAnwahlBackColorWindow()
        {
            txtAnwahl.BackColor = SystemColors.Window;
        }

        /// <summary>
        /// The four text boxes share this check: an integer from 0 to 9999, else focus stays.
        /// </summary>
        private void Txt_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = Globals.ValidateTextBoxRange(((TextBox)sender).Text, 0, 9999, true);
        }

        private void TxtAnwahl_Validated(object sender, EventArgs e)
        {
            try
            {
                int anwahl = Convert.ToInt32(txtAnwahl.Text);
                if (anwahl != intAnwahl)
                {
                    intAnwahl = anwahl;
                    AnwahlChanged?.Invoke(this, EventArgs.Empty);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "uctrlButton", "TxtAnwahl_Validated");
            }
        }

        private void TxtPreis_Validated(object sender, EventArgs e)
        {
            try
            {
                int preis = Convert.ToInt32(((TextBox)sender).Text);
                if (sender == txtPreis1) intPreis1 = preis;
                else if (sender == txtPreis2) intPreis2 = preis;
                else if (sender == txtPreis3) intPreis3 = preis;
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "uctrlButton", "TxtPreis_Validated");
            }
        }

        private void ChkDisabled_CheckedChanged(object sender, EventArgs e)
        {
            bDisabled = chkDisabled.Checked;
        }
    }
}
