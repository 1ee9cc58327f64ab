/*
 * Shows the software versions from the DataTable the caller passes in and lets the user filter
 * them by column, set an optional start time, and either create a new job group or add to an
 * existing one. The caller's objects are shared with the form: selecting a software row writes its
 * fields into objSoftwareVersion, and retValues receives the start timestamp and the job group
 * choice. The constructor renames the table's columns and binds the grid. Load selects the first
 * row and fetches its job groups through WR; selecting a job group then loads its assigned
 * VenCubes. The Execute button validates the group option and closes with OK, while closing
 * through the window's close command gives Abort.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VenToolWin.Forms
{
    public partial class frmSoftwareList : Form
    {
        #region WndProc

        /// <summary>
        /// These are the Win32 system-command values. The low four bits of wParam are used by the
        /// system, so WndProc masks them off with 0xFFF0 before comparing with SC_CLOSE.
        /// </summary>
        const int SC_CLOSE = 0xF060;
        const int WM_SYSCOMMAND = 0x0112;
        /// <summary>
        /// Set when a system close command arrives (the X button, Alt+F4 or the system menu).
        /// OnShown resets it to false, and FormClosing reads it to decide whether the result is
        /// Abort.
        /// </summary>
        public bool ClosedByXButtonOrAltF4 { get; private set; }
        protected override void WndProc(ref Message msg)
        {
            try
            {
                // This line only records the close request. The message still goes on to the base
                // class below, so the window closes as usual.
                if (msg.Msg == WM_SYSCOMMAND && (msg.WParam.ToInt32() & 0xFFF0) == SC_CLOSE) ClosedByXButtonOrAltF4 = true;

                // Must run for every message; without it the form would process no window messages
                // at all.
                base.WndProc(ref msg);
            }
            catch(Exception ex)
            {
                // Exceptions are logged with a fixed number and shown in a message box instead of
                // being rethrown, so the form stays open. Most methods in this form follow the
                // same pattern.
                Logger.WriteToErrorLog(ex.Message.ToString(), 38);
                Globals.GetErrorMessageBox(ex, "frmSoftwareList", "WndProc");
            }
        }
        #endregion WndProc

        #region Global Vars

        //Global Vars
        private List<Columns> dataSource = new List<Columns>();
        /// <summary>
        /// Although readonly, the constructor replaces this with the caller's instance, so the
        /// values written on row selection reach the caller.
        /// </summary>
        private readonly SoftwareVersions objSoftwareVersion = new SoftwareVersions();
        /// <summary>
        /// Holds the full, unfiltered list. Each search binds a filtered copy, and changing the
        /// filter column rebinds this table to drop the old filter.
        /// </summary>
        private DataTable dtSoftwareList; 
        /// <summary>
        /// Rebuilt by dtc from WR's job group results on every FillJobGroupsGrid call.
        /// </summary>
        private DataTable dtJobGroupList;
        /// <summary>
        /// Builds the job group and VenCube tables from the data WR holds after a request.
        /// </summary>
        private DataTableCS dtc = new DataTableCS();
        /// <summary>
        /// Replaced in the constructor by the caller's instance. Its id is sent when a software row
        /// is clicked.
        /// </summary>
        private ClassVenCube objVenCube = new ClassVenCube();
        /// <summary>
        /// Holds the VenCubes assigned to the selected job group; dg_Ass_VenCubes is bound to it.
        /// </summary>
        private DataTable dtAss_VenCubes;
        /// <summary>
        /// The caller's request object. Requests go out through it, and their results are read back
        /// from it, for example List_JobGroups after GetJobGroups.
        /// </summary>
        private WebReq WR;
        /// <summary>
        /// Carries the user's choices back to the caller: StartTST, bCreateJobGroup, Comment and
        /// JobGroupID.
        /// </summary>
        private frmSoftWareRetValues retValues;
        #endregion Global Vars
       
        #region Form Load

        /// <summary>
        /// The ref parameters are only read here. The form keeps references to the same objects, so
        /// changes it makes later are visible to the caller.
        /// </summary>
        public frmSoftwareList(ref DataTable dt, ref SoftwareVersions p_SoftwareVersion, 
                               ref WebReq p_WR, ref frmSoftWareRetValues p_SoftWareReturnValues, ref ClassVenCube p_objVenCube)
        {
            try
            {
                // Stored before InitializeComponent because the DataBindingComplete handler and
                // the renaming below both depend on this table.
                dtSoftwareList = dt;
                InitializeComponent();
                // Each binding builds the columns anew (every rebind, and under Mono again when the
                // grid gets its handle), so Row_ID and id are hidden after each one.
                dg_SoftwareList.DataBindingComplete += delegate
                {
                    if (dg_SoftwareList.Columns.Count < 2) return;   // unbound: no match
                    dg_SoftwareList.Columns[0].Visible = false;
                    dg_SoftwareList.Columns[1].Visible = false;
                };

                if (Globals.GetLicense() == "")
                    this.Close();

                Globals.HandlePermissions(this, toolTip1, true);

                WR = p_WR;
                retValues = p_SoftWareReturnValues;

                // Renaming by position requires at least six columns in this order: row id, id,
                // software, creation date, comment, VenCube type. SelectionChanged later reads
                // cells 1 to 5 by the same positions.
                dtSoftwareList.Columns[0].ColumnName = "Row_ID";
                dtSoftwareList.Columns[1].ColumnName = "id";
                dtSoftwareList.Columns[2].ColumnName = "Software";
                dtSoftwareList.Columns[3].ColumnName = "Erstellungsdatum";
                dtSoftwareList.Columns[4].ColumnName = "Kommentar";
                dtSoftwareList.Columns[5].ColumnName = "VenCube Typ";
                // Mono: binds at once and keeps the column names it bound with, so bind after renaming.
                dg_SoftwareList.DataSource = dt;

                // Reads the grid's columns, so it must run after binding; the combo therefore
                // shows the renamed headers.
                getCmbColumn_Items();
                SetCMB_Datasource(cmbColumn, dataSource);
                // Selects the placeholder entry, whose value is "-1". The resulting index change
                // runs cmbColumn_SelectedIndexChanged, which disables the search box at index 0.
                cmbColumn.SelectedValue = "-1";

                // From here on, row selections write into the caller's object.
                objSoftwareVersion = p_SoftwareVersion;

                // Set DateTimePickers for TimeStamps
                dtpStartTime.Format = DateTimePickerFormat.Time;
                // Makes the time picker a spin control instead of a calendar drop-down.
                dtpStartTime.ShowUpDown = true;

                // The time picker is still disabled at this point, so the label shows the not-set
                // text and StartTST stays null.
                Set_lblDisplayStartTimeStamp();

                // Hides the two id columns right away, in addition to the handler above that hides
                // them after each binding.
                dg_SoftwareList.Columns[0].Visible = false;
                dg_SoftwareList.Columns[1].Visible = false;

                // Its id is sent with each pending-jobs request made when a software row is
                // clicked.
                objVenCube = p_objVenCube;
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 89);
                Globals.GetErrorMessageBox(ex, "frmSoftwareList", "frmSoftwareList_Load");
            }
        }

        //Scrollposition: Speichern
        private int SaveHorizontalScrollPosition()
        {
            // Returns 0 when the grid is not scrolled sideways or when reading the offset fails.
            int _savedHorizontalScrollPosition = 0;
            try
            {
                if (dg_SoftwareList.HorizontalScrollingOffset > 0)
                {
                    _savedHorizontalScrollPosition = dg_SoftwareList.HorizontalScrollingOffset;
                }
                
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 109);
                Globals.GetErrorMessageBox(ex, "frmSoftwareList", "SaveHorizontalScrollPosition");
            }
            return _savedHorizontalScrollPosition;
        }

        //Scrollposition: Laden
        private bool LoadHorizontalScrollPosition(int p_h_ScrollPosition)
        {
            bool bOk = false;
            try
            {
                // A negative position is ignored but still counts as success. Only an exception
                // makes the result false.
                if (p_h_ScrollPosition >= 0)
                {
                    dg_SoftwareList.HorizontalScrollingOffset = p_h_ScrollPosition;
                }
                bOk = true;
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 128);
                Globals.GetErrorMessageBox(ex, "frmSoftwareList", "LoadHorizontalScrollPosition");
            }
            return bOk;
        }

        /// <summary>
        /// Rebuilds the filter entries. Index 0 is the placeholder with value "-1", followed by one
        /// entry per grid column whose header is not Row_ID (compared case-insensitively), valued
        /// by its column index. With the six renamed columns this gives the placeholder, then id
        /// "1", Software "2", Erstellungsdatum "3", Kommentar "4" and VenCube Typ "5".
        /// </summary>
        private bool getCmbColumn_Items()
        {
            bool bOk = false;
            try
            {
                dataSource.Clear();
                dataSource.Add(new Columns { Name = "< bitte auswählen >", Value = "-1" });
                foreach (DataGridViewColumn col in dg_SoftwareList.Columns)
                {
                    if (col.HeaderText.ToUpper() != "ROW_ID")
                    {
                        dataSource.Add(new Columns { Name = col.HeaderText, Value = col.Index.ToString() });
                    }
                }
                bOk = true;
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 153);
                Globals.GetErrorMessageBox(ex, "frmSoftwareList", "frmSoftwareList_Load");
            }
            return bOk;
        }
        /// <summary>
        /// DropDownList prevents free typing, so cmb.Text is always one of the listed names. The
        /// search builds its filter expression from that text.
        /// </summary>
        private void SetCMB_Datasource(ComboBox cmb, object dataSource)
        {
            try
            {
                cmb.DataSource = dataSource;
                cmb.DisplayMember = "Name";
                cmb.ValueMember = "Value";
                cmb.DropDownStyle = ComboBoxStyle.DropDownList;
                cmb.SelectedIndex = -1;
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 174);
                Globals.GetErrorMessageBox(ex, "frmSoftwareList", "SetCMB_Datasource");
            }
        }

        #endregion Form Load

        #region Filter

        /// <summary>
        /// Choosing a column clears the search text and rebinds the full table, so an earlier
        /// filter never carries over to the new column.
        /// </summary>
        private void cmbColumn_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Set search text to empty
                txtSearch.Text = "";
                //remove old filter
                dg_SoftwareList.DataSource = dtSoftwareList;
                // Only the placeholder at index 0 disables the search box; any other index,
                // including -1, enables it.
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
                Logger.WriteToErrorLog(ex.Message.ToString(), 196);
                Globals.GetErrorMessageBox(ex, "frmSoftwareList", "cmbColumn_SelectedIndexChanged");
            }
        }

        private void txtSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Allows letters, digits, whitespace, punctuation and backspace (8), but rejects
                // %, &, ' and *. Setting Handled drops the key, so symbol characters such as + or
                // $, which are not punctuation, are dropped as well.
                bool isAllowedChar = (char.IsLetter(e.KeyChar) || char.IsDigit(e.KeyChar) || char.IsWhiteSpace(e.KeyChar)
                                      || char.IsPunctuation(e.KeyChar) || e.KeyChar == 8)
                                     && (e.KeyChar != '%' && e.KeyChar != '&' && e.KeyChar != '\'' && e.KeyChar != '*');
                e.Handled = !isAllowedChar;
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 226);
                Globals.GetErrorMessageBox(ex, "frmSoftwareList", "txtSearch_KeyPress");
            }
        }
        private void txtSearch_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                
                // The grid is rebound on every key release, so the horizontal offset is saved
                // before the rebind and restored afterwards.
                DataRow[] result;
                //Scrollposition: Speichern
                int h_ScrollPosition = SaveHorizontalScrollPosition();
                if (cmbColumn.Text.ToUpper() == "ROW_ID")
                {
                    result = dtSoftwareList.Select("[" + cmbColumn.Text + "] = " + txtSearch.Text.TrimStart(new Char[] { '0' }));
                }
                else
                {
                    // The text is escaped as in frmVenCubesList, because pasted text does not pass
                    // through KeyPress. For example, typing V1 with Software selected gives
                    // [Software] like '%V1%'.
                    result = dtSoftwareList.Select("[" + cmbColumn.Text + "] like '%" + frmVenCubesList.EscapeLikeValue(txtSearch.Text) + "%'");
                }
                // With no match the grid is unbound and loses its columns; the DataBindingComplete
                // handler then returns early. A match is copied into a new table with the same
                // column names, so the id columns are hidden again after binding.
                if (result.Count() == 0)
                {
                    dg_SoftwareList.DataSource = null;
                }
                else
                {
                    DataTable searchDt = result.CopyToDataTable();
                    dg_SoftwareList.DataSource = searchDt;
                }
                //Scrollposition: Laden
                LoadHorizontalScrollPosition(h_ScrollPosition);
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 258);
                Globals.GetErrorMessageBox(ex, "frmSoftwareList", "txtSearch_KeyUp");
            }
        }

        #endregion Filter

        /// <summary>
        /// Selects the first software row and loads its job groups. The pickers are preset to one
        /// hour from now but left unchecked, so no start time is chosen. Set_CreateGroupState
        /// disables both group boxes while neither option is checked.
        /// </summary>
        private void frmSoftwareList_Load(object sender, EventArgs e)
        {
            try
            {
                if (dg_SoftwareList.Rows.Count > 0)
                {
                    dg_SoftwareList.Rows[0].Selected = true;

                    //Job Gruppen aller an diesem Software Zeitpunkt zugewiesenen VenCubes in Grid laden
                    GetJobGroups();
                }
                
                // Set DateTimePickers for TimeStamps
                dtpStartDate.Value = DateTime.Now.AddMinutes(60);
                // Setting the values raises ValueChanged, and the label refresh keeps StartTST
                // null because the time picker is still disabled.
                dtpStartTime.Value = DateTime.Now.AddMinutes(60);
                dtpStartDate.Checked = false;
                dtpStartTime.Checked = false;

                Set_CreateGroupState();
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 283);
                Globals.GetErrorMessageBox(ex, "frmSoftwareList", "frmSoftwareList_Load");
            }
        }
        protected override void OnShown(EventArgs e)
        {
            try
            {
                // Resetting the flag here means only close requests made after the form is shown
                // can lead to Abort.
                ClosedByXButtonOrAltF4 = false;
                base.OnShown(e);
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 295);
                Globals.GetErrorMessageBox(ex, "frmSoftwareList", "OnShown");
            }
        }
        private void frmSoftwareList_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (ClosedByXButtonOrAltF4)
                {
                    // Abort tells the caller the form was dismissed. Other ways of closing leave
                    // DialogResult as it is, for example OK set by the Execute button.
                    this.DialogResult = DialogResult.Abort;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 313);
                Globals.GetErrorMessageBox(ex, "frmSoftwareList", "frmSoftwareList_FormClosing");
            }
        }
        /// <summary>
        /// Copies cells 1 to 5 of the first selected row into the caller's objSoftwareVersion.
        /// While the grid is unbound after a search with no match, the previous values stay. A null
        /// cell value throws and is only logged.
        /// </summary>
        private void Dg_SoftwareList_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (dg_SoftwareList.DataSource != null)
                {
                    if (dg_SoftwareList.SelectedRows.Count > 0)
                    {
                        objSoftwareVersion.id = dg_SoftwareList.SelectedRows[0].Cells[1].Value.ToString();
                        objSoftwareVersion.identifier = dg_SoftwareList.SelectedRows[0].Cells[2].Value.ToString();
                        objSoftwareVersion.file_date = dg_SoftwareList.SelectedRows[0].Cells[3].Value.ToString();
                        objSoftwareVersion.comment = dg_SoftwareList.SelectedRows[0].Cells[4].Value.ToString();
                        objSoftwareVersion.vencube_type = dg_SoftwareList.SelectedRows[0].Cells[5].Value.ToString();

                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 334);
                Globals.GetErrorMessageBox(ex, "frmSoftwareList", "Dg_VenCubes_SelectionChanged");
            }
        }
        /// <summary>
        /// Clicks on the header row give index -1 and are ignored. The pending-jobs request uses
        /// objVenCube.id, the VenCube the caller passed in, not a value from the clicked row. The
        /// job groups are then reloaded for the software now selected.
        /// </summary>
        private void Dg_SoftwareList_CellClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0)
                {
                    //set row selection
                    dg_SoftwareList.Rows[e.RowIndex].Selected = true;
                    if (dg_SoftwareList.SelectedRows.Count == 1)
                    {
                        WR.Get_PendingJobs(objVenCube.id);

                        // Job Gruppen in Grid laden
                        GetJobGroups();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 359);
                Globals.GetErrorMessageBox(ex, "frmSoftwareList", "Dg_VenCubes_CellClick");
            }
        }
        #region Job Group

        /// <summary>
        /// Clears the VenCube grid first so entries of a previously selected group do not linger.
        /// It then requests the job groups for the selected software's id (cell 1). The result is
        /// true even when FillJobGroupsGrid fails, and false only when this method itself throws,
        /// for example when no row is selected.
        /// </summary>
        private bool GetJobGroups()
        {
            bool bOk = false;
            try
            {
                // Reset Grid 
                dg_Ass_VenCubes.DataSource = null;

                WR.GetJobGroups(dg_SoftwareList.SelectedRows[0].Cells[1].Value.ToString());
                if(WR.List_JobGroups.Count > 0)
                {
                    if (FillJobGroupsGrid())
                    {

                    }
                    else
                    {

                    }
                    
                }
                else
                {
                    // No job groups for this software: the group grid is emptied, and the VenCube
                    // grid was already cleared above.
                    dg_JobGroupList.DataSource = null;
                }
                
                bOk = true;
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 390);
                Globals.GetErrorMessageBox(ex, "frmSoftwareList", "GetJobGroups");
            }
            return bOk;
        }

        /// <summary>
        /// dtc fills dtJobGroupList from WR through the ref parameter, and columns are then renamed
        /// by position, so at least four are required. Binding and then selecting row 0 raises
        /// dg_JobGroupList_SelectionChanged, which loads the VenCubes of the first group.
        /// </summary>
        private bool FillJobGroupsGrid()
        { 
            bool bOk = false;
            try
            {
                dtc.DefineDataTableJobGroupList(ref WR, ref dtJobGroupList);

                dtJobGroupList.Columns[0].ColumnName = "Row_ID";
                dtJobGroupList.Columns[1].ColumnName = "id";
                dtJobGroupList.Columns[2].ColumnName = "Job Gruppe";
                dtJobGroupList.Columns[3].ColumnName = "Erstellungsdatum";

                dg_JobGroupList.DataSource = dtJobGroupList;
                if(dg_JobGroupList.Rows.Count > 0)
                {
                    dg_JobGroupList.Rows[0].Selected = true; 
                }
                // Columns exist only after binding, so the id columns are hidden afterwards.
                dg_JobGroupList.Columns[0].Visible = false;
                dg_JobGroupList.Columns[1].Visible = false;
                                
                bOk = true;
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 420);
                Globals.GetErrorMessageBox(ex, "frmSoftwareList", "FillJobGroups");
            }
            return bOk;
       
        }
        #endregion Job Group

        #region Start TimeStamp
        /// <summary>
        /// Runs every second (interval 1000, enabled in the designer). While the date is checked,
        /// both minimums move to one hour from now; at 10:15 nothing earlier than 11:15 can be
        /// picked. The check below compares the time picker's value with 01:00 today and, if it is
        /// earlier, sets the date picker to that instant.
        /// </summary>
        private void timerStartTimeStamp_Tick(object sender, EventArgs e)
        {
            try
            {
                if (dtpStartDate.Checked == true)
                {
                    dtpStartTime.MinDate = DateTime.Now.AddMinutes(60);
                    dtpStartDate.MinDate = DateTime.Now.AddMinutes(60);

                    if (dtpStartTime.Value < DateTime.Now.Date.AddMinutes(60))
                    {
                        dtpStartDate.Value = DateTime.Now.Date.AddMinutes(60);
                    }
                }

                if (dtpStartTime.Checked == true)
                {
                    // A checked time that has fallen behind now plus 60 minutes is moved forward.
                    // This raises ValueChanged, which refreshes the label and StartTST.
                    if (dtpStartTime.Value < DateTime.Now.AddMinutes(60))
                    {
                        dtpStartTime.Value = DateTime.Now.AddMinutes(60);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 452);
                Globals.GetErrorMessageBox(ex, "frmSoftwareList", "timerStartTimeStamp_Tick");
            }
        }

        /// <summary>
        /// Builds StartTST from the date part of the date picker and the time of day of the time
        /// picker, but only while the time picker is enabled. For example, day D with 14:30 gives D
        /// 14:30. Otherwise StartTST is null and the label shows the not-set text in black.
        /// </summary>
        private void Set_lblDisplayStartTimeStamp()    // Startzeitpunkt wird angezeigt und ReturnWert gesetzt 
        {
            try
            {
                 retValues.StartTST = null;
                 if(dtpStartTime.Enabled == true)
                 {                                             
                    DateTime dtValueStartTimeStamp = dtpStartDate.Value.Date + dtpStartTime.Value.TimeOfDay;
                    lblDisplayStartTimeStamp.ForeColor = Color.Red;
                    lblDisplayStartTimeStamp.Text = dtValueStartTimeStamp.ToString();
                    retValues.StartTST = dtValueStartTimeStamp;
                }
                else
                {
                    lblDisplayStartTimeStamp.ForeColor = Color.Black;
                    lblDisplayStartTimeStamp.Text = "nicht gestzt";
                    retValues.StartTST = null;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 483);
                Globals.GetErrorMessageBox(ex, "frmSoftwareList", "Set_lblDisplayStartTimeStamp");
            }                    
        }

        /// <summary>
        /// Keeps the time picker in step with the date picker's checkbox: checking the date enables
        /// and checks the time, and unchecking disables both. The label and StartTST are then
        /// recomputed.
        /// </summary>
        private void dtpStartDate_MouseUp(object sender, MouseEventArgs e)
        {
           
            //Start Time
            if (dtpStartDate.Checked == true)
            {
                dtpStartTime.Enabled = true;
                dtpStartTime.Checked = true;
            }
            if (dtpStartDate.Checked == false)
            {
                dtpStartTime.Enabled = false;
                dtpStartTime.Checked = false;
            }
            //SendStartTimeStamp
            Set_lblDisplayStartTimeStamp();
        }

        
        /// <summary>
        /// Each change to either picker updates StartTST immediately, so retValues always matches
        /// the current pickers.
        /// </summary>
        private void dtpStartTime_ValueChanged(object sender, EventArgs e)
        {
            //SendStartTimeStamp
            Set_lblDisplayStartTimeStamp();
        }

        private void dtpStartDate_ValueChanged(object sender, EventArgs e)
        {
            //SendStartTimeStamp
            Set_lblDisplayStartTimeStamp();
        }

        #endregion Start TimeStamp

        #region CMDButton
        /// <summary>
        /// If create is checked, a non-blank name is required; it goes into Comment and JobGroupID
        /// is set to null. Otherwise, if append is checked, exactly one group must be selected, and
        /// its id (cell 1) becomes JobGroupID. If neither is checked, no group fields are written.
        /// Any failed check shows a message and returns, leaving the form open.
        /// </summary>
        private void cmdFirmWareUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                // Job Groups
                retValues.bCreateJobGroup = chkCreateJobGroup.Checked;

                if (retValues.bCreateJobGroup == true)
                {
                    if (txtComment_JobGroup.Text.Trim() == "")
                    {
                        MessageBox.Show("Bitte einen Namen für die Job Gruppe angeben.", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    else
                    {
                        retValues.Comment = txtComment_JobGroup.Text.Trim();
                        retValues.JobGroupID = null;
                    }
                }
                else if (chkAppendJobGroup.Checked == true)
                {
                    if (dg_JobGroupList.SelectedRows.Count > 0)
                    {
                        if (dg_JobGroupList.SelectedRows.Count == 1)
                        {
                            retValues.JobGroupID = dg_JobGroupList.SelectedRows[0].Cells[1].Value.ToString();
                        }
                        else
                        {
                            MessageBox.Show("Bitte nur eine Job Gruppe auswahlen.", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Bitte eine Job Gruppe auswahlen.", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }

                // Only reached after the checks pass. OK tells the caller to use retValues.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 572);
                Globals.GetErrorMessageBox(ex, "frmSoftwareList", "cmdFirmWareUpdate_Click");
            }
        }
        #endregion CMDButton

        /// <summary>
        /// Header clicks give index -1 and are ignored. Selecting the row raises SelectionChanged,
        /// which loads that group's VenCubes.
        /// </summary>
        private void dg_JobGroupList_CellClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0)
                {
                    //set row selection
                    dg_JobGroupList.Rows[e.RowIndex].Selected = true;
                   
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 595);
                Globals.GetErrorMessageBox(ex, "frmSoftwareList", "dg_JobGroupList_CellClick");
            }

        }

        #region Options

        private void chkCreateJobGroup_CheckedChanged(object sender, EventArgs e)
        {
            try
            {   
                Set_CreateGroupState();
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 609);
                Globals.GetErrorMessageBox(ex, "frmSoftwareList", "chkCreateJobGroup_CheckedChanged");
            }
        }

        /// <summary>
        /// Create and append exclude each other. Unchecking append below runs Set_AppendGroupState,
        /// which disables both boxes, so the enabling lines must come after the uncheck.
        /// </summary>
        private void Set_CreateGroupState()
        {
            try
            {
                if (chkCreateJobGroup.Checked == true)
                {
                    chkAppendJobGroup.Checked = false;
                    grpCreate.Enabled = true;
                    grpAppend.Enabled = false;
                }
                else
                {
                    grpCreate.Enabled = false;
                    grpAppend.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 634);
                Globals.GetErrorMessageBox(ex, "frmSoftwareList", "Set_CreateGroupState");
            }
        }

        private void chkAppendJobGroup_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                Set_AppendGroupState();
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 646);
                Globals.GetErrorMessageBox(ex, "frmSoftwareList", "chkAppendJobGroup_CheckedChanged");
            }
        }

        /// <summary>
        /// Mirrors Set_CreateGroupState. Unchecking create first runs its handler, which disables
        /// both boxes, and then grpAppend is enabled again.
        /// </summary>
        private void Set_AppendGroupState()
        {
            try
            {
                if (chkAppendJobGroup.Checked == true)
                {
                    chkCreateJobGroup.Checked = false;
                    grpCreate.Enabled = false;
                    grpAppend.Enabled = true;
                }
                else
                {
                    grpCreate.Enabled = false;
                    grpAppend.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 670);
                Globals.GetErrorMessageBox(ex, "frmSoftwareList", "Set_AppendGroupState");
            }
        }

        #endregion Options

        /// <summary>
        /// Requests the VenCubes assigned to the first selected group, and dtc builds
        /// dtAss_VenCubes from WR's result. Columns 0, 2, 3 and 6 are hidden by position after
        /// binding, so at least seven are required. Clearing the selection and the current cell
        /// leaves no VenCube row looking chosen.
        /// </summary>
        private void dg_JobGroupList_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (dg_JobGroupList.SelectedRows.Count > 0)
                {
                     
                    //Get_JobGroup_VenCube_Assignment
                    WR.Get_JobGroup_VenCube_Assignment(dg_JobGroupList.SelectedRows[0].Cells[1].Value.ToString());

                    dtc.DefineDataTableAss_VenCubes(ref WR, ref dtAss_VenCubes);                                     
                    dg_Ass_VenCubes.DataSource = dtAss_VenCubes;

                    dg_Ass_VenCubes.Columns[0].Visible = false;
                    dg_Ass_VenCubes.Columns[2].Visible = false;
                    dg_Ass_VenCubes.Columns[3].Visible = false;
                    dg_Ass_VenCubes.Columns[6].Visible = false;

                    dg_Ass_VenCubes.ClearSelection();
                    dg_Ass_VenCubes.CurrentCell = null;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 704);
                Globals.GetErrorMessageBox(ex, "frmSoftwareList", "dg_JobGroupList_SelectionChanged");
            }
        }
    }
}
