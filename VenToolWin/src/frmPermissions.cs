/*
 * Edits the shared permission table Globals.dtPerm in a grid and writes it back to disk. Loading
 * binds the grid to the table and locks its first two columns, and cells in the other columns
 * accept only 0 or 1. Saving, from cmdSave_Click or on closing, turns the table into a string
 * array and then into one string, encrypts it with Globals.Encrypt, overwrites
 * Globals.FileNamePermission, and then reloads the table from Permissions.getPermissions and
 * rebinds it.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace VenToolWin
{
    public partial class frmPermissions : System.Windows.Forms.Form
    {
        public frmPermissions()
        {
            InitializeComponent();
            try
            {
                Globals.HandlePermissions(this, toolTip1, true);
                // Marks every row unchanged, so the row states start clean for this dialog.
                Globals.dtPerm.AcceptChanges();
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmPermissions", "frmPermissions", "");
            }
        }




        private void frmPermissions_Load(object sender, EventArgs e)
        {
            try
            {
                // The grid edits Globals.dtPerm directly, so changes reach the shared table before
                // anything is written.
                dgvPermissions.DataSource = Globals.dtPerm;
                dgvPermissions.Columns[0].ReadOnly = true;
                dgvPermissions.Columns[1].ReadOnly = true;
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmPermissions", "frmPermissions_Load", "");
            }
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            try
            {
                var array = Permissions.DataTableToStringArray(Globals.dtPerm);
                var txtPerms = Permissions.StringArrayToString(array);
                txtPerms = Globals.Encrypt(txtPerms, false);
                // WriteAllText replaces the whole file, and if it throws, the reload below is
                // skipped and the table keeps its edited values.
                File.WriteAllText(Globals.FileNamePermission, txtPerms);


                Globals.dtPerm = null;
                dgvPermissions.DataSource = null;
                // Globals.dtPerm is replaced by a new table from Permissions.getPermissions, so
                // anything still holding the old table no longer shares it.
                Globals.dtPerm = Permissions.getPermissions();
                dgvPermissions.DataSource = Globals.dtPerm;
                // The rebinding makes new columns, so the two label columns are made read-only again.
                dgvPermissions.Columns[0].ReadOnly = true;
                dgvPermissions.Columns[1].ReadOnly = true;
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmPermissions", "cmdSave_Click", "");
            }
        }

        private void frmPermissions_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Commits the cell still being edited into Globals.dtPerm, so the last change is
                // written too.
                dgvPermissions.CommitEdit(DataGridViewDataErrorContexts.Commit);
                var array = Permissions.DataTableToStringArray(Globals.dtPerm);
                var txtPerms = Permissions.StringArrayToString(array);
                txtPerms = Globals.Encrypt(txtPerms, false);
                File.WriteAllText(Globals.FileNamePermission, txtPerms);


                Globals.dtPerm = null;
                dgvPermissions.DataSource = null;
                Globals.dtPerm = Permissions.getPermissions();
                dgvPermissions.DataSource = Globals.dtPerm;
            }
            catch (Exception ex)
            {
                // The close is not cancelled here, so the dialog closes even if the file could not
                // be written.
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmPermissions", "frmPermissions_FormClosing", "");
            }
        }

        private void dgvPermissions_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                int x = e.ColumnIndex;

                // This applies to every column: an empty entry sets the row error and keeps the
                // cell in edit mode.
                if (string.IsNullOrEmpty(e.FormattedValue.ToString()))
                {
                    dgvPermissions.Rows[e.RowIndex].ErrorText = "Die Zelle darf nicht leer sein";
                    e.Cancel = true;
                }

                // Columns past the first two take only 0 or 1, so for example entering 2 in column
                // 2 fails. An empty cell there also fails this second check, so its message
                // replaces the empty-cell text.
                if (x > 1)
                {
                    if (e.FormattedValue.ToString() != "0" & e.FormattedValue.ToString() != "1")
                    {
                        dgvPermissions.Rows[e.RowIndex].ErrorText = "Die Zelle darf nur die Werte 0 oder 1 enthalten.";
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmPermissions", "dgvPermissions_CellValidating", "");
            }
        }

        private void dgvPermissions_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // clear error text
                dgvPermissions.Rows[e.RowIndex].ErrorText = string.Empty;
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmPermissions", "dgvPermissions_CellEndEdit", "");
            }
        }
    }
}
