/*
 * Shows a caller's VenCube table in a read-only grid, lets the user filter it by one chosen column
 * and hands the chosen row back through objects the caller passed in. The constructor renames the
 * table's twelve columns and binds the grid, then builds the column picker from the grid's
 * headers. Picking a column clears the filter and enables the search box, and each key release
 * re-filters the full table by a LIKE match on that column. Selecting a row copies its serial
 * number and id into the shared ClassVenCube, and a double-click confirms it through the WebReq.
 * DialogResult tells the caller how the form ended: OK after a confirmed double-click, Abort after
 * X or Alt+F4.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace VenToolWin.Forms
{
    public partial class frmVenCubesList : Form
    {
        #region ClosingWithXButton and AltF4
        /// <summary>
        /// Alt+F4 and the title bar's X both send WM_SYSCOMMAND with SC_CLOSE, so watching for it
        /// tells a user close apart from a call to Close().
        /// </summary>
        private const int SC_CLOSE = 0xF060;
        private const int WM_SYSCOMMAND = 0x112;
        public bool ClosedByXButtonOrAltF4 { get; private set; }
        protected override void WndProc(ref Message msg)
        {
            try
            {
                // The system uses the low four bits of wParam internally, so they are masked off
                // before comparing; for example 0xF061 still counts as SC_CLOSE.
                if (msg.Msg == WM_SYSCOMMAND && (msg.WParam.ToInt32() & 0xFFF0) == SC_CLOSE)
                    ClosedByXButtonOrAltF4 = true;
                base.WndProc(ref msg);
            }
            catch (Exception e)
            {
                Logger.WriteToErrorLog(e.Message.ToString(), Logger.GetLineNumber(), System.Reflection.MethodBase.GetCurrentMethod().Name, Logger.GetFileName());
                Globals.GetErrorMessageBox(e, "frmVenCubesList", System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }
        #endregion

        /// <summary>
        /// The full, unfiltered table, and the same object the caller passed in; every filter
        /// starts again from it.
        /// </summary>
        DataTable dtVenCubes;
        /// <summary>
        /// Entries for the column picker: a placeholder with Value "-1", then one entry per grid
        /// column.
        /// </summary>
        private readonly List<Columns> dataSource = new List<Columns>();

        /// <summary>
        /// Replaced in the constructor by the caller's instance, so the serial number and id
        /// written on selection are seen by the caller.
        /// </summary>
        private readonly ClassVenCube objVenCube = new ClassVenCube();
        WebReq WR;

        public frmVenCubesList(ref DataTable dt, ref ClassVenCube p_vc, ref WebReq p_WR)
        {
            try
            {
                dtVenCubes = dt;
                InitializeComponent();
                if (Globals.GetLicense() == "") Close();
                Globals.HandlePermissions(this, toolTip1, true);
                WR = p_WR;
                // Renaming goes by position, so the table needs at least twelve columns; with
                // fewer, the indexer throws and the catch below logs it. The renames also change
                // the caller's table, since it is the same object.
                dtVenCubes.Columns[0].ColumnName = "Row_ID";
                dtVenCubes.Columns[1].ColumnName = "vencube_serial_number";
                dtVenCubes.Columns[2].ColumnName = "vencube_id";
                dtVenCubes.Columns[3].ColumnName = "vencube_version";
                dtVenCubes.Columns[4].ColumnName = "machine_serial_number";
                dtVenCubes.Columns[5].ColumnName = "machine_device_number";
                dtVenCubes.Columns[6].ColumnName = "site_name";
                dtVenCubes.Columns[7].ColumnName = "site_address";
                dtVenCubes.Columns[8].ColumnName = "site_zip";
                dtVenCubes.Columns[9].ColumnName = "site_city";
                dtVenCubes.Columns[10].ColumnName = "site_description";
                dtVenCubes.Columns[11].ColumnName = "container_name";
                // Mono: binds at once and keeps the column names it bound with, so bind after renaming.
                dg_VenCubes.DataSource = dt;
                // Needs the grid already bound, because the picker entries are read from the
                // grid's generated columns.
                getCmbColumn_Items();
                SetCMB_Datasource(cmbColumn, dataSource);
                // SetCMB_Datasource leaves no item selected, which enables the search box;
                // selecting the placeholder (index 0) here raises SelectedIndexChanged again and
                // disables it until a real column is chosen.
                cmbColumn.SelectedValue = "-1";
                this.objVenCube = p_vc;
            }
            catch (Exception e)
            {
                Logger.WriteToErrorLog(e.Message.ToString(), Logger.GetLineNumber(), System.Reflection.MethodBase.GetCurrentMethod().Name, Logger.GetFileName());
                Globals.GetErrorMessageBox(e, "frmVenCubesList", "FrmVenCubesList_Load");
            }
        }

        private int SaveHorizontalScrollPosition()
        {
            // Stays 0 when the grid has not been scrolled sideways.
            int h_ScrollPosition = 0;
            try
            {
                if (dg_VenCubes.HorizontalScrollingOffset > 0)
                {
                    h_ScrollPosition = dg_VenCubes.HorizontalScrollingOffset;
                }
            }
            catch (Exception e)
            {
                Logger.WriteToErrorLog(e.Message.ToString(), Logger.GetLineNumber(), System.Reflection.MethodBase.GetCurrentMethod().Name, Logger.GetFileName());
                Globals.GetErrorMessageBox(e, "frmVenCubesList", System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            return h_ScrollPosition;
        }
        private bool LoadHorizontalScrollPosition(int p_h_ScrollPosition)
        {
            bool retVal = false;
            try
            {
                // A negative offset is ignored, but the method still returns true; it returns
                // false only when setting the offset throws.
                if (p_h_ScrollPosition < 0)
                { }
                else
                {
                    dg_VenCubes.HorizontalScrollingOffset = p_h_ScrollPosition;
                }
                retVal = true;
            }
            catch (Exception e)
            {
                Logger.WriteToErrorLog(e.Message.ToString(), Logger.GetLineNumber(), System.Reflection.MethodBase.GetCurrentMethod().Name, Logger.GetFileName());
                Globals.GetErrorMessageBox(e, "frmVenCubesList", System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            return retVal;
        }

        private bool getCmbColumn_Items()
        {
            bool retVal = false;
            try
            {
                dataSource.Clear();
                dataSource.Add(new Columns { Name = "< bitte auswählen >", Value = "-1" });

                foreach (DataGridViewColumn column in dg_VenCubes.Columns)
                {
                    // The header text is compared in upper case, so "Row_ID" in any casing is left
                    // out of the picker.
                    if (column.HeaderText.ToUpper() != "ROW_ID")
                    {
                        // The header text is later used as the column name in the filter
                        // expression, so it has to match a DataTable column name. Value is the
                        // column's position as a string; with twelve columns this adds eleven
                        // entries after the placeholder.
                        dataSource.Add(new Columns { Name = column.HeaderText, Value = column.Index.ToString() });
                    }
                }
                retVal = true;
            }
            catch (Exception e)
            {
                Logger.WriteToErrorLog(e.Message.ToString(), Logger.GetLineNumber(), System.Reflection.MethodBase.GetCurrentMethod().Name, Logger.GetFileName());
                Globals.GetErrorMessageBox(e, "frmVenCubesList", "FrmVenCubesList_Load");
            }
            return retVal;
        }
        private void SetCMB_Datasource(ComboBox cmb, object dataSource)
        {
            try
            {
                cmb.DataSource = dataSource;
                cmb.DisplayMember = "Name";
                cmb.ValueMember = "Value";
                // DropDownList stops free typing, so cmbColumn.Text is always one of the listed
                // names.
                cmb.DropDownStyle = ComboBoxStyle.DropDownList;
                // Binding selects the first item, so the selection is cleared here.
                cmb.SelectedIndex = -1;
            }
            catch (Exception e)
            {
                Logger.WriteToErrorLog(e.Message.ToString(), Logger.GetLineNumber(), System.Reflection.MethodBase.GetCurrentMethod().Name, Logger.GetFileName());
                Globals.GetErrorMessageBox(e, "frmVenCubesList", System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void cmbColumn_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Clearing the text and rebinding the full table drops any filter made on the
                // previous column.
                txtSearch.Text = "";
                dg_VenCubes.DataSource = dtVenCubes;
                // Index 0 is the placeholder; any other index, including -1 for no selection,
                // enables the search box.
                if (cmbColumn.SelectedIndex == 0) { txtSearch.Enabled = false; } else { txtSearch.Enabled = true; }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), Logger.GetLineNumber(), System.Reflection.MethodBase.GetCurrentMethod().Name, Logger.GetFileName());
                Globals.GetErrorMessageBox(ex, "frmVenCubesList", System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }
        private void txtSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // char.IsPunctuation accepts '%', '&', '\'' and '*', so those are rejected by
                // name; symbols such as '+', '<' or '=' are not punctuation and are rejected as
                // well. Backspace is the only control character let through.
                bool isAllowedChar = ((char.IsLetter(e.KeyChar) || (char.IsDigit(e.KeyChar)) ||
                    (char.IsWhiteSpace(e.KeyChar) || (char.IsPunctuation(e.KeyChar)) || (e.KeyChar == (char)Keys.Back))) &&
                    (e.KeyChar != '%' && e.KeyChar != '&' && e.KeyChar != '\'' && e.KeyChar != '*'));
                e.Handled = !isAllowedChar;
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), Logger.GetLineNumber(), System.Reflection.MethodBase.GetCurrentMethod().Name, Logger.GetFileName());
                Globals.GetErrorMessageBox(ex, "frmVenCubesList", System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }
        /// <summary>
        /// Makes text safe to put inside a quoted DataTable LIKE pattern: '[', ']', '%' and '*' are
        /// wrapped in brackets so they match literally, and a single quote is doubled. For example
        /// "50%" becomes "50[%]" and "O'Neil" becomes "O''Neil"; null gives an empty string.
        /// </summary>
        internal static string EscapeLikeValue(string value)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in value ?? "")
            {
                if (c == '[' || c == ']' || c == '%' || c == '*') { sb.Append('[').Append(c).Append(']'); }
                else if (c == '\'') { sb.Append("''"); }
                else { sb.Append(c); }
            }
            return sb.ToString();
        }
        private void txtSearch_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                DataRow[] dr;
                // Rebinding the grid below would otherwise lose the sideways scroll, so it is
                // saved first and restored afterwards.
                int h_ScrollPosition = SaveHorizontalScrollPosition();

                // A Row_ID search is an exact match after leading zeros are stripped, so "007"
                // looks for '7'. Any other column gets a contains-match: "ab" becomes LIKE '%ab%'.
                if (cmbColumn.Text.ToUpper() == "ROW_ID") { dr = dtVenCubes.Select(cmbColumn.Text + " = '" + txtSearch.Text.TrimStart('0').Replace("'", "''") + "'"); }
                else { dr = dtVenCubes.Select(cmbColumn.Text + " like '%" + EscapeLikeValue(txtSearch.Text) + "%'"); }

                // CopyToDataTable throws on an empty sequence, so no match unbinds the grid
                // instead. The copy keeps the column order, so cell indexes 1 and 2 still hold the
                // serial number and id.
                if (dr.Count() == 0) { dg_VenCubes.DataSource = null; } else { DataTable dtFiltered = dr.CopyToDataTable();dg_VenCubes.DataSource = dtFiltered; }

                LoadHorizontalScrollPosition(h_ScrollPosition);
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), Logger.GetLineNumber(), System.Reflection.MethodBase.GetCurrentMethod().Name, Logger.GetFileName());
                Globals.GetErrorMessageBox(ex, "frmVenCubesList", System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void FrmVenCubesList_Load(object sender, EventArgs e)
        {
            try
            {
                // Selecting the first row raises SelectionChanged, so objVenCube is filled even if
                // the user never clicks a row.
                if (dg_VenCubes.Rows.Count > 0)
                {
                    dg_VenCubes.Rows[0].Selected = true;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), Logger.GetLineNumber(), System.Reflection.MethodBase.GetCurrentMethod().Name, Logger.GetFileName());
                Globals.GetErrorMessageBox(ex, "frmVenCubesList", System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }
        protected override void OnShown(EventArgs e)
        {
            try
            {
                // Resets the flag once the form is shown, so only a close request after that point
                // marks the form as closed by X or Alt+F4.
                ClosedByXButtonOrAltF4 = false;
                base.OnShown(e);
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), Logger.GetLineNumber(), System.Reflection.MethodBase.GetCurrentMethod().Name, Logger.GetFileName());
                Globals.GetErrorMessageBox(ex, "frmVenCubesList", System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }
        private void FrmVenCubesList_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Abort lets the caller tell a user-cancelled close apart from the OK set by a
                // confirmed double-click.
                if (ClosedByXButtonOrAltF4){DialogResult = DialogResult.Abort;}

                if (dg_VenCubes.SelectedRows == null)
                {
                    MessageBox.Show("Sie haben keinen VenCube ausgewählt." + Environment.NewLine + "Möchten sie das Formular dennoch schließen?", "Kein VenCube ausgewählt", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), Logger.GetLineNumber(), System.Reflection.MethodBase.GetCurrentMethod().Name, Logger.GetFileName());
                Globals.GetErrorMessageBox(ex, "frmVenCubesList", System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        private void Dg_VenCubes_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // DataSource is null while a filter matches nothing; the check also skips the
                // moments when no row is selected.
                if (dg_VenCubes.DataSource != null && dg_VenCubes.SelectedRows.Count > 0)
                {
                    // Cells 1 and 2 are vencube_serial_number and vencube_id, following the
                    // renaming done in the constructor.
                    objVenCube.serial_number = dg_VenCubes.SelectedRows[0].Cells[1].Value.ToString();
                    objVenCube.id = dg_VenCubes.SelectedRows[0].Cells[2].Value.ToString();
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), Logger.GetLineNumber(), System.Reflection.MethodBase.GetCurrentMethod().Name, Logger.GetFileName());
                Globals.GetErrorMessageBox(ex, "frmVenCubesList", System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }
        private void Dg_VenCubes_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // RowIndex is -1 for a header click, which is ignored.
                if (e.RowIndex < 0) { }
                else
                    dg_VenCubes.Rows[e.RowIndex].Selected = true;
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), Logger.GetLineNumber(), System.Reflection.MethodBase.GetCurrentMethod().Name, Logger.GetFileName());
                Globals.GetErrorMessageBox(ex, "frmVenCubesList", System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }
        private void Dg_VenCubes_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The id comes from the last row selection; the form closes with OK only when this
                // call returns true, and otherwise it stays open.
                if (WR.Get_LatestEVA50_JobID(objVenCube.id))
                {
                    DialogResult = DialogResult.OK;
                    this.Close();
                }

            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), Logger.GetLineNumber(), System.Reflection.MethodBase.GetCurrentMethod().Name, Logger.GetFileName());
                Globals.GetErrorMessageBox(ex, "frmVenCubesList", System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

    }
    /// <summary>
    /// Display/value pair bound to the column picker: Name is shown and Value is the column
    /// position as a string, or "-1" for the placeholder.
    /// </summary>
    public class Columns
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
