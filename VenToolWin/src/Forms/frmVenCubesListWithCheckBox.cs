using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace VenToolWin.Forms
{
    /// <summary>
    /// Formular zur Auflistung von VenCubes zur Massen Update
    /// </summary>
    public partial class frmVenCubesListWithCheckBox : Form
    {
        #region "Properties"
        // X-Button für Form mit den Konstanten deklarieren
        private const int SC_CLOSE = 0xF060;
        private const int WM_SYSCOMMAND = 0x112;

        /// <summary>
        /// Set in WndProc, reset in OnShown and read in FormClosing to return DialogResult.Abort.
        /// </summary>
        public bool ClosedByXButtonOrAltF4 { get; private set; }
        #endregion

        #region "OverrideFunctions"
        // Funktion zum Prüfen ob die form per x-Button beendet wurde
        protected override void WndProc(ref Message msg)
        {
            try
            {
                // WM_SYSCOMMAND with SC_CLOSE arrives for the title bar X button, Alt+F4 and the
                // system menu's close entry. The flag must be set before base.WndProc, because the
                // default handling closes the window and FormClosing runs inside that call.
                if (msg.Msg == WM_SYSCOMMAND && (msg.WParam.ToInt32() & 0xFFF0) == SC_CLOSE)
                    this.ClosedByXButtonOrAltF4 = true;

                base.WndProc(ref msg);
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmVenCubesListWithCheckBox", "WndProc", "");
            }
        }

        #endregion
        #region "Variablen"
        /// <summary>
        /// Lokale Variable für Datentabelle mit VenCubes
        /// </summary>
        private DataTable dtVenCubes;
        /// <summary>
        /// Lokale Variable DataSource für Datagridview mit VenCube Column Namen
        /// </summary>
        List<Columns2> dataSource = new List<Columns2>();

        /// <summary>
        /// Lokale Variable für ausgewählten VenCube
        /// </summary>
        private readonly ClassVenCube objVenCube = new ClassVenCube();
        /// <summary>
        /// Lokale Variable für Datentabelle mit geänderten VenCubes
        /// </summary>
        private DataTable dt_CHG;
        /// <summary>
        /// Lokale Variable für Delegate zum aktualisieren Label im Hauptfenster
        /// </summary>
        private del_setLabelMassUpdate objSetLabelMassUpdate;
        /// <summary>
        /// Lokale Variable für ausgewählte VenCubes Liste
        /// </summary>
        private List<ClassVenCube> ListSelectedVencubesForMassUpdate;

        #endregion

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="p_objVencube"></param>
        /// <param name="p_ListSelectedVencubesForMassUpdate"></param>
        /// <param name="p_objSetLabelMassUpdate"></param>
        public frmVenCubesListWithCheckBox(ref DataTable dt, ref ClassVenCube p_objVencube, ref List<ClassVenCube> p_ListSelectedVencubesForMassUpdate, del_setLabelMassUpdate p_objSetLabelMassUpdate)
        {
            try
            {
                // Globalen Variable belegen
                dtVenCubes = dt;

                // Komponenten Initialisieren
                InitializeComponent();
                // Mono: a click toggles the check box itself after CellClick and commits it only here.
                dg_VenCubes.CellContentClick += delegate { dg_VenCubes.EndEdit(); };

                // prüfen ob Lizenz vorhanden ist
                if (Globals.GetLicense() == "")
                    Close();

                // Berechtigungen prüfen
                Globals.HandlePermissions(this, toolTip1, true);

                // Spalten der Datentabelle benennen
                dtVenCubes.Columns[0].ColumnName = "Auswahl";
                // Renames columns of the caller's table itself, since dt is the same object. The
                // filter and FormClosing address columns by these names, so the incoming table
                // must have its columns in this order.
                dtVenCubes.Columns[1].ColumnName = "Row_ID";
                dtVenCubes.Columns[2].ColumnName = "vencube_serial_number";
                dtVenCubes.Columns[3].ColumnName = "vencube_id";
                dtVenCubes.Columns[4].ColumnName = "vencube_version";
                dtVenCubes.Columns[5].ColumnName = "machine_serial_number";
                dtVenCubes.Columns[6].ColumnName = "machine_device_number";
                dtVenCubes.Columns[7].ColumnName = "site_name";
                dtVenCubes.Columns[8].ColumnName = "site_address";
                dtVenCubes.Columns[9].ColumnName = "site_zip";
                dtVenCubes.Columns[10].ColumnName = "site_city";
                dtVenCubes.Columns[11].ColumnName = "site_description";
                dtVenCubes.Columns[12].ColumnName = "container_name";

                // VenCubes in DataGridView anzeigen
                // Mono: binds at once and keeps the column names it bound with, so bind after renaming.
                dg_VenCubes.DataSource = dt;

                // Datasource für CMB mit Column Werten füllen
                getCmbColumn_Items();
                SetCMB_Datasource(cmbColumn, dataSource);
                // Selects the placeholder, which disables txtSearch through
                // cmbColumn_SelectedIndexChanged.
                cmbColumn.SelectedValue = "-1";

                // Alle Spalten Sortierbar machen
                foreach (DataGridViewColumn dc in this.dg_VenCubes.Columns)
                {
                    // Also makes the checkbox column sortable, which it is not by default.
                    dc.SortMode = DataGridViewColumnSortMode.Automatic;
                }

                // The readonly field may still be reassigned here. From now on, changes to
                // objVenCube go to the caller's object; selection changes raised while binding
                // above wrote into the field's own initial instance.
                objVenCube = p_objVencube;
                ListSelectedVencubesForMassUpdate = p_ListSelectedVencubesForMassUpdate;

                // GetChanges returns null when no row is changed, and the lower grid is then
                // empty.
                dt_CHG = dtVenCubes.GetChanges();

                dg_CHG_VenCubes.DataSource = dt_CHG;

                objSetLabelMassUpdate = p_objSetLabelMassUpdate;
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmVenCubesListWithCheckBox", "frmVenCubesListWithCheckBox_Load", "");
            }
        }
        #region "Functions"
        /// <summary>
        /// Funktion um die Horizontale Scroll Position eines Datagridviews Auszulesen
        /// </summary>
        /// <returns></returns>
        private int SaveHorizontalScrollPosition()
        {
            // Stays 0 when the grid is not scrolled or reading fails.
            int int_return = 0;

            try
            {
                if (dg_VenCubes.HorizontalScrollingOffset > 0)
                {
                    int_return = dg_VenCubes.HorizontalScrollingOffset;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmVenCubesListWithCheckBox", "SaveHorizontalScrollPosition", "");
            }

            return int_return;
        }
        /// <summary>
        /// Funktion um Horizontale Scroll Position eines Datagridviews zu setzen
        /// </summary>
        /// <param name="p_h_ScrollPosition"></param>
        /// <returns></returns>
        private bool LoadHorizontalScrollPosition(int p_h_ScrollPosition)
        {
            bool bool_return = false;

            try
            {
                if (p_h_ScrollPosition >= 0)
                {
                    dg_VenCubes.HorizontalScrollingOffset = p_h_ScrollPosition;
                }
                bool_return = true;
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmVenCubesListWithCheckBox", "LoadHorizontalScrollPosition", "");
            }

            return bool_return;
        }
        /// <summary>
        /// Funktion für Data Source von cmbColumn mit Werten befüllen
        /// </summary>
        private bool getCmbColumn_Items()
        {
            bool bl_return = false;

            try
            {
                // Value holds the grid column index as text, with "-1" for the placeholder. Row_ID
                // and Auswahl are left out, compared case-insensitively.
                dataSource.Clear();
                dataSource.Add(new Columns2 { Name = "< bitte auswählen >", Value = "-1" });

                foreach (DataGridViewColumn column in dg_VenCubes.Columns)
                {
                    if (column.HeaderText.ToUpper() != "ROW_ID" && column.HeaderText.ToUpper() != "AUSWAHL")
                    {
                        dataSource.Add(new Columns2 { Name = column.HeaderText, Value = column.Index.ToString() });
                    }
                }

                bl_return = true;
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmVenCubesListWithCheckBox", "frmVenCubesListWithCheckBox_Load", "");
            }
            return bl_return;
        }
        /// <summary>
        /// Funktion um die DataSource einer ComboBox zu setzen
        /// </summary>
        /// <param name="cmb"></param>
        /// <param name="dataSource"></param>
        private void SetCMB_Datasource(ComboBox cmb, object dataSource)
        {
            try
            {
                cmb.DataSource = dataSource;
                cmb.DisplayMember = "Name";
                cmb.ValueMember = "Value";
                cmb.DropDownStyle = ComboBoxStyle.DropDownList;
                // Leaves nothing selected; the constructor then selects the placeholder by value.
                cmb.SelectedIndex = -1;
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmVenCubesListWithCheckBox", "SetCMB_Datasource", "");
            }
        }
        #endregion

        #region "Events"
        /// <summary>
        /// Event bei Änderung der Auswahl in cmbColumn
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbColumn_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Changing the column drops the current filter. Setting Text here does not raise
                // KeyUp, so the full table is rebound directly.
                txtSearch.Text = "";
                dg_VenCubes.DataSource = dtVenCubes;

                // Index 0 is the "< bitte auswählen >" placeholder. Index -1, set while the data
                // source is assigned, falls into the else branch until the placeholder is
                // selected.
                if (cmbColumn.SelectedIndex == 0)
                {
                    txtSearch.Enabled = false;
                }
                else
                {
                    txtSearch.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmVenCubesListWithCheckBox", "cmbColumn_SelectedIndexChanged", "");
            }
        }
        /// <summary>
        /// Maskierungsfunktion für Filter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // % and * are wildcards in a DataColumn LIKE expression and ' closes its string
                // literal, so these are blocked, as is &. Letters, digits, whitespace, punctuation
                // and backspace pass. Symbols such as '+' or '$' are not punctuation and are
                // blocked.
                bool isAllowedChar = (Char.IsLetter(e.KeyChar) || Char.IsDigit(e.KeyChar) || Char.IsWhiteSpace(e.KeyChar) || Char.IsPunctuation(e.KeyChar) || (e.KeyChar == '\b')) && e.KeyChar != '%' && e.KeyChar != '&' && e.KeyChar != '\'' && e.KeyChar != '*';
                e.Handled = !isAllowedChar;
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmVenCubesListWithCheckBox", "txtSearch_KeyPress", "");
            }
        }
        /// <summary>
        /// Event bei Eingabe in txtSearch
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSearch_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                DataRow[] dr;
                string filter;
                int _data_grid_scrollbar_position = SaveHorizontalScrollPosition();
                // cmbColumn.Text is the header text and is used as the column name in the filter
                // expression, so headers must match the DataTable column names set in the
                // constructor.
                if (cmbColumn.Text.ToUpper() == "ROW_ID")
                {
                    filter = cmbColumn.Text + " = " + txtSearch.Text.TrimStart('0');
                }
                else
                {
                    // For column site_city and text "Ber" this builds "site_city like '%Ber%'".
                    // Leading zeros are cut first, so "007" searches '%7%'. The text is escaped as
                    // in frmVenCubesList, as brackets, wildcards and quotes may be typed or pasted.
                    filter = cmbColumn.Text + " like '%" + frmVenCubesList.EscapeLikeValue(txtSearch.Text.TrimStart('0')) + "%'";
                };
                dr = dtVenCubes.Select(filter);

                // When nothing matches, the grid is unbound.
                if (dr.Count() == 0)
                {
                    dg_VenCubes.DataSource = null;
                }
                else
                {
                    // The grid shows a filtered view of dtVenCubes itself, so ticks made here reach
                    // the table FormClosing reads. dtVenCubes is rebound when the column choice
                    // changes.
                    dg_VenCubes.DataSource = new DataView(dtVenCubes, filter, "", DataViewRowState.CurrentRows);
                }

                // Rebinding can reset the horizontal scroll, so the offset read before filtering
                // is restored.
                LoadHorizontalScrollPosition(_data_grid_scrollbar_position);
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmVenCubesListWithCheckBox", "txtSearch_KeyUp", "");
            }
        }
        /// <summary>
        /// Load form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmVenCubesListWithCheckBox_Load(object sender, EventArgs e)
        {
            try
            {
                // Ersten Datensatz selektieren
                if (dg_VenCubes.Rows.Count > 0)
                {
                    dg_VenCubes.Rows[0].Selected = true;
                }

                // Column 0 must stay writable so that BeginEdit in Dg_VenCubes_CellClick can edit
                // it; the other columns are display only.
                dg_VenCubes.Columns[0].ReadOnly = false;

                dg_VenCubes.Columns[1].ReadOnly = true;
                dg_VenCubes.Columns[2].ReadOnly = true;
                dg_VenCubes.Columns[3].ReadOnly = true;
                dg_VenCubes.Columns[4].ReadOnly = true;
                dg_VenCubes.Columns[5].ReadOnly = true;
                dg_VenCubes.Columns[6].ReadOnly = true;
                dg_VenCubes.Columns[7].ReadOnly = true;
                dg_VenCubes.Columns[8].ReadOnly = true;
                dg_VenCubes.Columns[9].ReadOnly = true;
                dg_VenCubes.Columns[10].ReadOnly = true;
                dg_VenCubes.Columns[11].ReadOnly = true;
                dg_VenCubes.Columns[12].ReadOnly = true;

                // Checks rows for devices already in the list and accepts each change. Afterwards
                // GetChanges only returns rows checked during this session.
                if (ListSelectedVencubesForMassUpdate.Count() > 0)
                {
                    foreach (ClassVenCube sample in ListSelectedVencubesForMassUpdate)
                    {
                        foreach (DataRow dr in dtVenCubes.Rows)
                        {
                            // Column 3 is vencube_id, the column FormClosing stores in id.
                            // Because of the break, only the first matching row gets checked.
                            if (sample.id == dr[3].ToString())
                            {
                                dr[0] = true;
                                dr.AcceptChanges();
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmVenCubesListWithCheckBox", "frmVenCubesListWithCheckBox_Load", "");
            }
        }


        /// <summary>
        /// OnShown um Variable zum prüfen ob Form per X-Button beendet wurde zurück zu setzen
        /// </summary>
        /// <param name="e"></param>
        protected override void OnShown(EventArgs e)
        {
            try
            {
                this.ClosedByXButtonOrAltF4 = false;
                base.OnShown(e);
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmVenCubesListWithCheckBox", "OnShown", "");
            }
        }
        /// <summary>
        /// Event bei Form Closing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmVenCubesListWithCheckBox_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Wenn Form per x-Button oder Alt+F4 geschlossen wird, soll Abbrechen und keine Daten zurück gegeben werden
                if (this.ClosedByXButtonOrAltF4)
                {
                    // Closing is not cancelled; only the result the caller sees changes.
                    DialogResult = DialogResult.Abort;
                }

                // After CellEndEdit every row still marked as changed has Auswahl true, so these
                // are the devices checked in this session.
                dt_CHG = dtVenCubes.GetChanges();

                if (dt_CHG != null && dt_CHG.Rows.Count > 0)
                {
                    foreach (DataRow row in dt_CHG.Rows)
                    {
                        ClassVenCube objVencube = new ClassVenCube();
                        // The Load preselection compares id with column 3, vencube_id.
                        objVencube.id = row["vencube_id"].ToString();
                        objVencube.serial_number = row["vencube_serial_number"].ToString();

                        ListSelectedVencubesForMassUpdate.Add(objVencube);
                    }

                    ClassVenCube findVencube = ListSelectedVencubesForMassUpdate.Find(x => x.id == objVenCube.id);
                    if (findVencube == null)
                    {
                        // Added only when at least one row changed. This is the same object the
                        // caller passed in.
                        ListSelectedVencubesForMassUpdate.Add(objVenCube);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmVenCubesListWithCheckBox", "frmVenCubesListWithCheckBox_FormClosing", "");
            }
        }
        /// <summary>
        /// Event bei Zeilen Auswahl geändert
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Dg_VenCubes_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (dg_VenCubes.DataSource != null && dg_VenCubes.SelectedRows.Count > 0)
                {
                    objVenCube.serial_number = dg_VenCubes.SelectedRows[0].Cells[2].Value.ToString();
                    objVenCube.id = dg_VenCubes.SelectedRows[0].Cells[3].Value.ToString();
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmVenCubesListWithCheckBox", "Dg_VenCubes_SelectionChanged", "");
            }
        }
        /// <summary>
        /// Event bei CheckBox in dg_VenCubes Spalte: selektiert klick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Dg_VenCubes_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // RowIndex is -1 for a click on the column header.
                if (e.RowIndex >= 0)
                {
                    // EditMode is EditProgrammatically, so a click does not edit by itself. A
                    // click on any cell of a row moves to that row's checkbox cell, opens the edit
                    // and toggles the value.
                    dg_VenCubes.CurrentCell = dg_VenCubes.Rows[e.RowIndex].Cells[0];

                    dg_VenCubes.BeginEdit(true);

                    dg_VenCubes.Rows[e.RowIndex].Selected = true;

                    // if bool value is true or false
                    if ((bool)dg_VenCubes.Rows[e.RowIndex].Cells[0].Value)
                    {
                        dg_VenCubes.Rows[e.RowIndex].Cells[0].Value = false;
                    }
                    else
                    {
                        dg_VenCubes.Rows[e.RowIndex].Cells[0].Value = true;
                    }

                    // EndEdit raises CellEndEdit, which commits the value and refreshes the change
                    // grid and the counter.
                    dg_VenCubes.EndEdit();
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmVenCubesListWithCheckBox", "Dg_VenCubes_CellClick", "");
            }
        }
        /// <summary>
        /// Event bei Beginn der Änderung der Zelle in dg_VenCubes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dg_VenCubes_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmVenCubesListWithCheckBox", "dg_VenCubes_CellBeginEdit", "");
            }
        }
        /// <summary>
        /// Event bei Ende der Änderung der Zelle in dg_VenCubes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dg_VenCubes_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Pushes the edited checkbox value into the bound DataRow. Without it, RowState in
                // the loop below would still show the old state.
                dg_VenCubes.BindingContext[dg_VenCubes.DataSource].EndCurrentEdit();

                foreach (DataRow r in dtVenCubes.Rows)
                {
                    if (r.RowState != DataRowState.Unchanged)
                    {
                        // Unchecked rows are accepted, so they drop out of GetChanges and the
                        // lower grid, and their entry leaves the shared list. When no entry has
                        // the row's id, Find returns null and Remove does nothing.
                        if ((bool)r[0] == false)
                        {
                            r[0] = false;
                            r.AcceptChanges();
                            ListSelectedVencubesForMassUpdate.Remove(ListSelectedVencubesForMassUpdate.Find(x => x.id == r[3].ToString()));
                        }
                    }
                }


                dt_CHG = dtVenCubes.GetChanges();

                dg_CHG_VenCubes.DataSource = dt_CHG;

                // Refreshes the main window's counter. The delegate passed to the constructor must
                // not be null.
                objSetLabelMassUpdate();
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmVenCubesListWithCheckBox", "dg_VenCubes_CellEndEdit", "");
            }
        }
        /// <summary>
        /// Event bei Button Click cmdClear
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdClear_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears the list the caller passed in, not a copy.
                ListSelectedVencubesForMassUpdate.Clear();

                foreach (DataRow r in dtVenCubes.Rows)
                {
                    if (r[0] != null && ((bool)r[0] == true))
                    {
                        r[0] = false;
                        // Accepting each cleared row keeps it out of GetChanges, so afterwards the
                        // change grid normally shows nothing.
                        r.AcceptChanges();
                    }
                }


                dt_CHG = dtVenCubes.GetChanges();

                dg_CHG_VenCubes.DataSource = dt_CHG;

                objSetLabelMassUpdate();
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmVenCubesListWithCheckBox", "cmdClear_Click", "");
            }
        }
        #endregion
    }
    /// <summary>
    /// Klasse für VenCubes DataSource für Datagridview mit VenCube Column Namen
    /// </summary>
    public class Columns2
    {
        #region "Properties"
        /// <summary>
        /// Text shown in cmbColumn; the filter uses it as the column name.
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Column index as text, or "-1" for the placeholder.
        /// </summary>
        public string Value { get; set; }
        #endregion
    }
}
