using System;
using System.Windows.Forms;

namespace VenToolWin.Forms
{
    /// <summary>
    /// Login dialog for the online mode. It works on the caller's ClassLogIn object: the fields
    /// are filled from it, and OK writes e-mail and password back into the same object.
    /// </summary>
    public partial class LogIn : Form
    {
        private ClassLogIn objLogIn;

        public LogIn(ClassLogIn p_objLogIn)
        {
            InitializeComponent();
            try
            {
                objLogIn = p_objLogIn;

                txtEMail.Text = objLogIn.username;
                txtPassword.Text = objLogIn.password;
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "LogIn", "LogIn");
            }
        }

        private void CmdOK_Click(object sender, EventArgs e)
        {
            try
            {
                objLogIn.username = txtEMail.Text.Trim();
                objLogIn.password = txtPassword.Text;

                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "LogIn", "CmdOK_Click");
            }
        }
    }
}
