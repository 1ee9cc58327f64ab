using System;
using System.Data;
using System.Windows.Forms;

namespace VenToolWin
{
    /// <summary>
    /// Tubenkonfiguration: one grid row per CA17 row of dt_EVA (CA17*tube*coin value*count, read as
    /// DataTableTube reads them: Column2 tube number, Column3 coin value, Column4 count). Only the
    /// count is edited. The coin value stays read-only, because DataTableTube pairs each CA17 row
    /// with its CA11 coin type by that value. The count is checked for 0 - 255, the range of the
    /// one byte per tube the coin changer reports (MDB tube status).
    /// Each edit is written into the CA17 row of the caller's dt_EVA the way the main window does
    /// it (Globals.setComboTextAndCheckBoxValue); dt_EVA is never accepted here, so the edit stays
    /// in dt_EVA.GetChanges().
    /// </summary>
    public partial class frmTubeConfig : Form
    {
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
        private DataTable dt_Tubes;
        private bool isLoading = true;

        public frmTubeConfig(ref ClassVenCube p_vc, ref DataTable p_dt_EVA, ref DataTable p_dt_CHG, ref DataGridView p_dg_CHG, WriteChanges p_WriteChanges, WriteChangesOnline p_WriteChangesOnline)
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

        private void frmTubeConfig_Load(object sender, EventArgs e)
        {
            LoadTubes();
        }

        /// <summary>
        /// Fills the grid from the CA17 rows of dt_EVA in their order in the table.
        /// </summary>
        private void LoadTubes()
        {
            isLoading = true;
            try
            {
                dt_Tubes = new DataTable();
                dt_Tubes.Columns.Add("Tubennummer", typeof(string));
                dt_Tubes.Columns.Add("Münzwert", typeof(string));
                dt_Tubes.Columns.Add("Anzahl", typeof(string));

                DataRow[] drBuff = dt_EVA.Select("Column1 = 'CA17'", "Row_ID ASC");
                if (drBuff.Length == 0)
                    MessageBox.Show("Tuben Informationen CA17 sind nicht vorhanden.", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                foreach (DataRow drTemp in drBuff)
                {
                    dt_Tubes.Rows.Add(drTemp["Column2"].ToString(), drTemp["Column3"].ToString(), drTemp["Column4"].ToString());
                }

                dg_Tubes.DataSource = dt_Tubes;
                dg_Tubes.Columns[0].ReadOnly = true;
                dg_Tubes.Columns[1].ReadOnly = true;
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmTubeConfig", "LoadTubes");
            }
            isLoading = false;
        }

        /// <summary>
        /// Checks the new count and writes it into Column4 (index 4) of the CA17 row with this tube
        /// number. The check runs here and not in CellValidating, because Mono commits the cell
        /// before it raises CellValidating; a rejected value is set back to the value in dt_EVA.
        /// The original value of the row is passed as the initial value, so editing back to it
        /// lets the row drop out of the changes again.
        /// </summary>
        private void dg_Tubes_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (isLoading || e.RowIndex < 0 || e.ColumnIndex != 2)
                return;
            try
            {
                string tube = dt_Tubes.Rows[e.RowIndex][0].ToString();
                string value = dt_Tubes.Rows[e.RowIndex][2].ToString();
                DataRow[] drBuff = dt_EVA.Select("Column1 = 'CA17' AND Column2 = '" + tube + "'");
                if (drBuff.Length == 0)
                    return;

                if (Globals.ValidateTextBoxRange(value, 0, 255))
                {
                    isLoading = true;
                    dt_Tubes.Rows[e.RowIndex][2] = drBuff[0][4].ToString();
                    isLoading = false;
                    return;
                }

                string iniVal = value;
                if (drBuff[0].HasVersion(DataRowVersion.Original))
                    iniVal = drBuff[0][4, DataRowVersion.Original].ToString();

                Globals.setComboTextAndCheckBoxValue(dt_EVA, dt_CHG, dg_CHG, value, iniVal, 4, "CA17", tube);
            }
            catch (Exception ex)
            {
                isLoading = false;
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmTubeConfig", "dg_Tubes_CellValueChanged");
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
                dg_Tubes.EndEdit();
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
                LoadTubes();
                Globals.ShowChanges(dt_EVA, dt_CHG, dg_CHG);
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmTubeConfig", "cmdWriteChanges_Click");
            }
        }
    }
}
