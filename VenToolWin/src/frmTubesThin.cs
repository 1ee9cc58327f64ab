/*
 * Shows two grids that DataTableTube fills from the caller's tables: dg_Tubes under the "Münzen"
 * label and dg_Notes under "Banknoten". Load builds both grids and locks or hides the columns that
 * aren't edited, and isLoading keeps the change handlers idle until then. After that, each change
 * in a watched column is committed at once, and its row, column and value are passed to
 * Tube.UpdateDataTable with the grid's type.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace VenToolWin
{

    public partial class frmTubes : System.Windows.Forms.Form
    {

        public DataTable dt_EVA;
        public DataTable dt_CHG;
        private DataTableTube Tube = new DataTableTube();
        public System.Windows.Forms.DataGridView dg_CHG;
        /// <summary>
        /// This stays true until frmTubes_Load ends, and while it is set both change handlers
        /// return without doing anything.
        /// </summary>
        private bool isLoading = true;

        /// <summary>
        /// Keeps references to the caller's tables and grid, so any change made here acts on the
        /// caller's objects. The caller's dt_CHG (an empty table if it was null) is refilled in
        /// place by DataTableTube, so the caller sends what is edited here.
        /// </summary>
        public frmTubes(ref DataTable p_dt_EVA, ref DataTable p_dt_CHG, ref System.Windows.Forms.DataGridView p_dg_CHG)
        {
            InitializeComponent();
            
            if (Globals.GetLicense() == "")
                this.Close();

            Globals.HandlePermissions(this, toolTip1, true);

            if (p_dt_CHG == null)
                p_dt_CHG = new DataTable();

            this.dt_EVA = p_dt_EVA;
            this.dt_CHG = p_dt_CHG;
            this.dg_CHG = p_dg_CHG;
        }

        private void frmTubes_Load(object sender, System.EventArgs e)
        {
            try
            {
                Tube.DefineDataTableTubes(ref this.dg_Tubes, ref this.dg_CHG, ref this.dt_EVA, ref this.dt_CHG);
                // Of the shown columns, only 5 and 6 are left unlocked, and these are the ones the
                // change handler watches.
                this.dg_Tubes.Columns[0].Visible = true;
                this.dg_Tubes.Columns[0].ReadOnly = true;
                this.dg_Tubes.Columns[1].Visible = false;
                this.dg_Tubes.Columns[2].ReadOnly = true;
                this.dg_Tubes.Columns[3].ReadOnly = true;
                this.dg_Tubes.Columns[4].ReadOnly = true;
            }
            catch
            {
                MessageBox.Show("Es war nicht möglich die Tubendaten zu laden.");
            }

            // Each grid is built in its own try, so a failure with dg_Tubes still lets dg_Notes
            // load; failures only show a message and are not logged.
            try
            {
                Tube.DefineDataTableNotes(ref this.dg_Notes, ref this.dg_CHG, ref this.dt_EVA, ref this.dt_CHG);
                // Columns 0, 1, 2 and 4 are hidden and column 3 is read-only, while columns 5 to
                // 7, which the notes handler watches, are not locked here.
                this.dg_Notes.Columns[0].Visible = false;
                this.dg_Notes.Columns[1].Visible = false;
                this.dg_Notes.Columns[2].Visible = false;
                this.dg_Notes.Columns[4].Visible = false;
                this.dg_Notes.Columns[3].ReadOnly = true;
            }
            catch
            {
                MessageBox.Show("Es war nicht möglich die Banknotendaten zu laden.");
            }


            isLoading = false;
        }

        // This event handler manually raises the CellValueChanged event 
        // by calling the CommitEdit method. 
        private void dg_t_CurrentCellDirtyStateChanged(object sender, System.EventArgs e)
        {

            // This also runs on CellContentClick, so it reads the cell from CurrentCell instead of
            // from the event arguments.
            if (isLoading == false)
            {
                int cellRow = dg_Tubes.CurrentCell.RowIndex;
                int cellIndex = dg_Tubes.CurrentCell.ColumnIndex;
                if (cellIndex == 6)
                {
                    // Committing first puts the new value into the cell's Value. For a check-box
                    // cell, ticking gives true, which Convert.ToInt32 turns into 1, and clearing
                    // it gives 0.
                    this.dg_Tubes.CommitEdit(DataGridViewDataErrorContexts.Commit);

                    int checkVal = System.Convert.ToInt32(dg_Tubes.Rows[cellRow].Cells[cellIndex].Value);

                    Tube.UpdateDataTable(DataTableTube.Type.Tube, cellRow, cellIndex, checkVal);
                }
                else
                {
                    if (cellIndex == 5)
                    {
                        this.dg_Tubes.CommitEdit(DataGridViewDataErrorContexts.Commit);

                        int checkVal = System.Convert.ToInt32(dg_Tubes.Rows[cellRow].Cells[cellIndex].Value);

                        Tube.UpdateDataTable(DataTableTube.Type.Tube, cellRow, cellIndex, checkVal);
                    }
                }
            }
        }

        // This event handler manually raises the CellValueChanged event 
        // by calling the CommitEdit method. 
        private void dg_Notes_CurrentCellDirtyStateChanged(object sender, System.EventArgs e)
        {

            if (isLoading == false)
            {
                int cellRow = dg_Notes.CurrentCell.RowIndex;
                int cellIndex = dg_Notes.CurrentCell.ColumnIndex;

                // Only columns 5, 6 and 7 are passed on, and this handler leaves edits in other
                // columns uncommitted.
                if (cellIndex == 5 || cellIndex == 6 || cellIndex == 7)
                {
                    this.dg_Notes.CommitEdit(DataGridViewDataErrorContexts.Commit);

                    int checkVal = System.Convert.ToInt32(dg_Notes.Rows[cellRow].Cells[cellIndex].Value);

                    Tube.UpdateDataTable(DataTableTube.Type.Notes, cellRow, cellIndex, checkVal);
                }
            }
        }

        // Mono: raises no CurrentCellDirtyStateChanged for check-box cells, so the click commits too.
        private void Dg_Notes_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Passes the cell event arguments as plain EventArgs; the handler ignores them and
            // uses CurrentCell.
            dg_Notes_CurrentCellDirtyStateChanged(sender, e);
        }
    }
}
