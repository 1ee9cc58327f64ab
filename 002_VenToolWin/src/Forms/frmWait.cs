using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace VenToolWin.Forms
{
    /// <summary>
    /// Modal wait window for the firmware transfer. The caller's worker reports the progress
    /// through setlblProgress, and the caller's completion handler closes the window.
    /// </summary>
    public partial class frmWait : Form
    {
        private BackgroundWorker BW;

        public frmWait(ref BackgroundWorker p_BW)
        {
            InitializeComponent();
            BW = p_BW;
        }

        /// <summary>
        /// p_Progress is the plain percentage, for example "42".
        /// </summary>
        public void setlblProgress(string p_Progress)
        {
            try
            {
                lblProgress.Text = p_Progress + " %";
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmWait", "setlblProgress");
            }
        }

        /// <summary>
        /// The window cannot be closed while the transfer is still running. The worker is no longer
        /// busy when its completion handler runs, so the caller's Close goes through.
        /// </summary>
        private void FrmWait_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (BW != null && BW.IsBusy) e.Cancel = true;
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmWait", "FrmWait_FormClosing");
            }
        }
    }
}
