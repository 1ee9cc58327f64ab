using System;
using System.Data;
using System.Windows.Forms;

namespace VenToolWin
{
    /// <summary>
    /// Tokenmaske: a check box per CA11 coin type that marks the coin as a token. The mask row is
    /// MA5*GW5 (no code names the token mask's key; GW5 is the first MA5*GW number no code uses),
    /// '1' = token, the last character for the first CA11 row as in the MA5*GW1 bitmap of
    /// DataTableTube; a missing row is not added. Each edit is written into the mask row of the
    /// caller's dt_EVA the way the main window does it (Globals.setComboTextAndCheckBoxValue);
    /// dt_EVA is never accepted here, so the edit stays in dt_EVA.GetChanges().
    /// </summary>
    public partial class frmToken : Form
    {
        private const string TokenMaskKey = "GW5";
        private const int MaskLength = 16;

        private ClassVenCube objVenCube;
        private DataTable dt_EVA;
        /// <summary>
        /// The table the caller's dt_CHG points at. A ref parameter can't be kept, so the
        /// constructor points the caller's dt_CHG at this table and every edit refills it from
        /// dt_EVA.GetChanges().
        /// </summary>
        private DataTable dt_CHG;
        private DataGridView dg_CHG;
        private WriteChanges objWriteChanges;
        private WriteChangesOnline objWriteChangesOnline;
        private DataTable dt_Token;
        private bool isLoading = true;

        public frmToken(ref ClassVenCube p_vc, ref DataTable p_dt_EVA, ref DataTable p_dt_CHG, ref DataGridView p_dg_CHG, WriteChanges p_WriteChanges, WriteChangesOnline p_WriteChangesOnline)
        {
            InitializeComponent();

            if (Globals.GetLicense() == "")
                this.Close();

            Globals.HandlePermissions(this, toolTip1, true);

            if (p_dt_CHG == null)
                p_dt_CHG = new DataTable();

            this.objVenCube = p_vc;
            this.dt_EVA = p_dt_EVA;
            this.dt_CHG = p_dt_CHG;
            this.dg_CHG = p_dg_CHG;
            this.objWriteChanges = p_WriteChanges;
            this.objWriteChangesOnline = p_WriteChangesOnline;
        }

        private void frmToken_Load(object sender, EventArgs e)
        {
            LoadToken();
        }

        /// <summary>
        /// One grid row per CA11 row (at most 16, one per mask position), checked where the mask
        /// has a '1'.
        /// </summary>
        private void LoadToken()
        {
            isLoading = true;
            try
            {
                dt_Token = new DataTable();
                dt_Token.Columns.Add("Münztyp", typeof(int));
                dt_Token.Columns.Add("Münzwert", typeof(string));
                dt_Token.Columns.Add("Token", typeof(bool));

                DataRow[] drBuff = dt_EVA.Select("Column1 = 'CA11'", "Row_ID ASC");
                if (drBuff.Length == 0)
                    MessageBox.Show("Münz Informationen CA11 sind nicht vorhanden.", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                string mask = "";
                DataRow[] drMask = dt_EVA.Select("Column1 = 'MA5' AND Column2 = '" + TokenMaskKey + "'");
                if (drMask.Length == 0)
                {
                    MessageBox.Show("Die Tokenmaske MA5*" + TokenMaskKey + " ist in der Konfiguration nicht vorhanden.", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    mask = drMask[0][3].ToString();
                }

                for (int i = 0; i < drBuff.Length && i < MaskLength; i++)
                {
                    dt_Token.Rows.Add(i, drBuff[i]["Column2"].ToString(), drMask.Length > 0 && mask[MaskLength - 1 - i] == '1');
                }

                dg_Token.DataSource = dt_Token;
                dg_Token.Columns[0].ReadOnly = true;
                dg_Token.Columns[1].ReadOnly = true;
                dg_Token.Columns[2].ReadOnly = drMask.Length == 0;
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmToken", "LoadToken");
            }
            isLoading = false;
        }

        // Commits a check box at once, so CellValueChanged follows the click.
        private void dg_Token_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (!isLoading && dg_Token.CurrentCell != null && dg_Token.CurrentCell.ColumnIndex == 2)
                dg_Token.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Rebuilds the whole mask from the grid and writes it into Column3 (index 3) of the mask
        /// row. The row's original mask is passed as the initial value, so unchecking back to it
        /// lets the row drop out of the changes again.
        /// </summary>
        private void dg_Token_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (isLoading || e.RowIndex < 0 || e.ColumnIndex != 2)
                return;
            try
            {
                DataRow[] drMask = dt_EVA.Select("Column1 = 'MA5' AND Column2 = '" + TokenMaskKey + "'");
                if (drMask.Length == 0)
                    return;

                char[] arrMask = new string('0', MaskLength).ToCharArray();
                for (int i = 0; i < dt_Token.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(dt_Token.Rows[i][2]))
                        arrMask[MaskLength - 1 - i] = '1';
                }
                string value = new string(arrMask);

                string iniVal = value;
                if (drMask[0].HasVersion(DataRowVersion.Original))
                    iniVal = drMask[0][3, DataRowVersion.Original].ToString();

                Globals.setComboTextAndCheckBoxValue(dt_EVA, dt_CHG, dg_CHG, value, iniVal, 3, "MA5", TokenMaskKey);
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmToken", "dg_Token_CellValueChanged");
            }
        }

        /// <summary>
        /// Same choice as frmEVA55/frmEVA99: online the current VenCube, or every VenCube of the
        /// mass-update list; offline the serial writer. The writer returns the main window's dt_EVA,
        /// which the serial writer has read again, so the grid is rebuilt from it.
        /// </summary>
        private void cmdWriteChanges_Click(object sender, EventArgs e)
        {
            try
            {
                if (Globals.isOnlineMode)
                {
                    if (Globals.ListSelectedVencubesForMassUpdate.Count == 0)
                    {
                        dt_EVA = objWriteChangesOnline(objVenCube);
                    }
                    else
                    {
                        foreach (ClassVenCube item in Globals.ListSelectedVencubesForMassUpdate)
                        {
                            dt_EVA = objWriteChangesOnline(item);
                        }
                    }
                }
                else
                {
                    dt_EVA = objWriteChanges();
                }
                LoadToken();
                Globals.ShowChanges(dt_EVA, dt_CHG, dg_CHG);
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmToken", "cmdWriteChanges_Click");
            }
        }
    }
}
