using System;
using System.Windows.Forms;

namespace VenToolWin.Forms
{
    /// <summary>
    /// Asks for the first selection number of the initial price list. The list gets 100 rows from
    /// this number on, so the highest start is 9900 and the last selection stays within 9999, the
    /// limit of the price list grid.
    /// </summary>
    public partial class frmEVA55InitialDlg : Form
    {
        private int[] countryPack;

        /// <summary>
        /// OK puts the chosen start into p_countryPack[0]. Cancel leaves the array as it is.
        /// </summary>
        public frmEVA55InitialDlg(ref int[] p_countryPack)
        {
            InitializeComponent();
            countryPack = p_countryPack;
        }

        private void CmdOK_Click(object sender, EventArgs e)
        {
            try
            {
                countryPack[0] = (int)numStartValue.Value;
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmEVA55InitialDlg", "CmdOK_Click");
            }
        }
    }
}
