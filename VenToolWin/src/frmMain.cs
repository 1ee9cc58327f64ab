/*
 * Main window: the constructor checks the license, applies permissions and writes product and
 * license data into the title bar, and then each menu item or button opens one modal dialog. Every
 * handler logs the exception message with Logger and then shows it through
 * Globals.GetErrorMessageBox, passing the form and method names.
 */
using System;
using System.Timers;
using System.Windows.Forms;


namespace VenToolWin
{
    public partial class frmMain : System.Windows.Forms.Form
    {
        public frmMain()
        {
            InitializeComponent();
            try
            {
                if (Globals.GetLicense() == "")
                    Close();
                
                Globals.HandlePermissions(this, null, true);

                // The title joins the assembly's product name and version with
                // Globals.License_Name and Globals.License_Value, so it shows whatever license
                // values Globals holds at this point.
                this.Text = System.Windows.Forms.Application.ProductName + " Version: " + System.Windows.Forms.Application.ProductVersion + " Lizenz: " + Globals.License_Name + " Level: " + Globals.License_Value;
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmMain", "frmMain", "");
            }
        }

        private void berechtigungenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The permissions dialog runs modally, centered on this window, and is disposed
                // once ShowDialog returns.
                frmPermissions f_Permissions = new frmPermissions
                {
                    StartPosition = FormStartPosition.CenterParent
                };
                f_Permissions.ShowDialog();
                f_Permissions.Dispose();
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmMain", "berechtigungenToolStripMenuItem_Click", "");
            }
        }

        private void lizenzDateiErzeugenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The license dialog also opens modally, centered on this window.
                frmLizenz f_Lizenz = new frmLizenz
                {
                    StartPosition = FormStartPosition.CenterParent
                };
                f_Lizenz.ShowDialog();
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmMain", "lizenzDateiErzeugenToolStripMenuItem_Click", "");
            }
        }


        private void cmdVenToolThin_Click(object sender, EventArgs e)
        {
            try
            {
                // The frmVenToolThin dialog follows the same modal pattern and is disposed after
                // it closes.
                frmVenToolThin f_ToolThin = new frmVenToolThin
                {
                    StartPosition = FormStartPosition.CenterParent
                };
                f_ToolThin.ShowDialog();
                f_ToolThin.Dispose();
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmMain", "cmdVenToolThin_Click", "");
            }
        }
        
        /// <summary>
        /// InitializeComponent binds this to menuStrip1.ItemClicked, so that binding has to go too
        /// if this method is removed.
        /// </summary>
        private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void frmMain_Load(object sender, EventArgs e)
        {
        }
    }
}
