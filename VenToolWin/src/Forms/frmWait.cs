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
        public frmWait(ref BackgroundWorker p_BW)
        {
            InitializeComponent();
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
    }
}
