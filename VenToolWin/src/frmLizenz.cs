/*
 * Offers a level list that depends on the current license value, then encrypts the chosen level
 * together with a user name and saves the result to a file the user picks. A license value of "5"
 * offers levels 1 to 5, "4" offers 1 to 3, "3" offers 1 and 2, and "2" offers only level 1. Any
 * other value, null included, leaves cmbLevel unbound. Both handlers log any exception and show it
 * in a message box instead of letting it propagate.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VenToolWin
{
    public partial class frmLizenz : Form
    {
        public frmLizenz()
        {
            InitializeComponent();
            // Called after InitializeComponent, so toolTip1 and the form's controls already exist
            // when they are passed.
            Globals.HandlePermissions(this, toolTip1, true);
        }

        private void frmLizenz_Load(object sender, EventArgs e)
        {
            string License_Value = Globals.License_Value;
            try
            {
                List<UserLevel> levelList = null;

                if(License_Value == "5")
                {
                    levelList = new List<UserLevel>()
                    {
                        new UserLevel(){ Name = "Level 1", Value = "1" },
                        new UserLevel(){ Name = "Level 2", Value = "2" },
                        new UserLevel(){ Name = "Level 3", Value = "3" },
                        new UserLevel(){ Name = "Level 4", Value = "4" },
                        new UserLevel(){ Name = "Level 5", Value = "5" },

                    };   
                }
                else if(License_Value == "4")
                {
                    levelList = new List<UserLevel>()
                    {
                        new UserLevel(){ Name = "Level 1", Value = "1" },
                        new UserLevel(){ Name = "Level 2", Value = "2" },
                        new UserLevel(){ Name = "Level 3", Value = "3" },

                    };
                }
                else if(License_Value == "3")
                {
                    levelList = new List<UserLevel>()
                    {
                        new UserLevel(){ Name = "Level 1", Value = "1" },
                        new UserLevel(){ Name = "Level 2", Value = "2" },

                    };
                }
                else if(License_Value == "2")
                {
                    levelList = new List<UserLevel>()
                    {
                        new UserLevel(){ Name = "Level 1", Value = "1" },

                    };
                }


                // With no list bound, cmbLevel has no selection, so SelectedValue in btnSave_Click
                // is null and its ToString call throws into that handler's catch block.
                if (levelList != null)
                {
                    Globals.SetCMB_Datasource(cmbLevel, levelList);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, this.Name, "frmLizenz_Load");
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                string sSelLevel = cmbLevel.SelectedValue.ToString();
                string sUserName = txtUserName.Text.ToString().Trim();
                // Each run of whitespace becomes one underscore, so "a  b c" turns into "a_b_c".
                // The name then holds no space, which keeps the single space added below as the
                // only separator, and the same name goes into the default file name.
                sUserName = System.Text.RegularExpressions.Regex.Replace(sUserName, @"\s+", "_");

                // For level 3 and name "a_b", the plain text is "3 a_b".
                string sValue = sSelLevel + " " + sUserName;
                string sValueEncrypted = Globals.Encrypt(sValue, false);

                SaveFileDialog sf = new SaveFileDialog()
                {
                    Title = "Lizez Datei speichern",
                    RestoreDirectory = true,
                    FileName = Globals.FileNameLicense + "_" + sUserName

                };

                DialogResult result = sf.ShowDialog();

                // Nothing is written if the dialog is cancelled or returns an empty path;
                // WriteAllText replaces any existing file at the chosen path.
                if (result == DialogResult.OK && sf.FileName != "")
                {
                    System.IO.File.WriteAllText(sf.FileName, sValueEncrypted);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, this.Name, "btnSave_Click");
            }
        }
    }

    /// <summary>
    /// Items for cmbLevel: Name holds display text such as "Level 3", and Value holds only the
    /// digit.
    /// </summary>
    public class UserLevel
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }

}
