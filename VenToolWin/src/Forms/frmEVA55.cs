/*
 * Edits the price list held in dt_EVA55 in a grid and sends it, together with two price-list
 * selectors kept in an EVA 50 table. It sends either over the serial link in rS232 or through the
 * web requests of WR to one or more ClassVenCube targets. The constructor used sets up the mode:
 * the serial one reads EVA 50 from the device and hides the pending-job controls, while the online
 * one fetches EVA 50 through WR and shows them; Globals.isOnlineMode picks the send and delete
 * paths. Grid edits and selector picks go through the HandleChanges overloads, which rebuild the
 * change tables dt_CHG_EVA55 and dt_CHG_EVA50 and can drop rows whose values match their baseline
 * again. The send methods join each price row with '*', expand it into three PC1 lines, and pass
 * the text to the device or to WriteEVA_XX_Online, after which the lists are read back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SerialDLL;
using System.Threading;

namespace VenToolWin.Forms
{
    public partial class frmEVA55 : Form
    {
        /// <summary>
        /// Web request helper, set only by the online constructor. Its calls leave their results in
        /// its own fields, such as List_PendingEvaXXJobs and the fetched EVA files, and later code
        /// reads them back from there.
        /// </summary>
        private WebReq WR;
        /// <summary>
        /// The ClassVenCube the online form was opened for. It is the send target when the
        /// mass-update list is empty, and it is used by delete, reload and the pending-job check.
        /// </summary>
        private ClassVenCube objVenCube;
        
        /// <summary>
        /// Baseline copy of the price list, taken at construction and taken again by
        /// cmdInitialize_Click; DefineDataTableEVA55 also receives it by ref. HandleChanges looks
        /// changed rows up here by Row_ID to decide whether they really differ.
        /// </summary>
        private DataTable dt_EVA55_Org;
        /// <summary>
        /// The live price list bound to dg_EVA55. In both constructors it is the same DataTable
        /// instance the caller passed in, so grid edits also change the caller's table.
        /// </summary>
        private DataTable dt_EVA55;
        /// <summary>
        /// EVA 50 settings table, set only through the ref argument of dtc.DefineDataTable. Only
        /// its first row with Column1 'MA5' and Column2 'PLCD' is read and written, at ordinal
        /// columns 3 and 4.
        /// </summary>
        private DataTable dt_EVA50;
        /// <summary>
        /// Changed price rows from dt_EVA55.GetChanges, shown read-only in dgCHG_EVA55. Null means
        /// either no changes or not yet computed, so the send paths compute it again when they find
        /// it null.
        /// </summary>
        private DataTable dt_CHG_EVA55;
        /// <summary>
        /// Changed EVA 50 rows produced by the selector combo boxes. Handle_Changes_EVA_50 sets it
        /// back to null after sending, and the write methods take it again from dt_EVA50 when it is
        /// null.
        /// </summary>
        private DataTable dt_CHG_EVA50;
        /// <summary>
        /// Serial link handed to the first constructor; it stays null in the online form. The
        /// serial paths check it and its port before every read or write.
        /// </summary>
        private SerialDLL.RS232 rS232;
        /// <summary>
        /// Shown as the title of the save dialog in cmdCreateConfigFile_Click.
        /// </summary>
        public string ComPort;
        /// <summary>
        /// Fixed request frames for rS232.ReadFromDevice: this one is sent by ReadEvaDirect for the
        /// EVA 50 file, and the next one by ReadEVA_55 for the EVA 55 list.
        /// </summary>
        public byte[] Command_EVA50 = new byte[] { 2, 2, 0, 0, 0, 32, 50, 0, 84, 3 };
        public byte[] Command_EVA55 = new byte[] { 2, 2, 0, 0, 0, 32, 55, 0, 89, 3 };
        /// <summary>
        /// Selector values as first read by InitializeControls. They stay null until then, which
        /// keeps the selector change handlers from writing during setup.
        /// </summary>
        InitialValues iniVal = new InitialValues();
        /// <summary>
        /// Last status stored by On_RS232_ByteListReady, starting at the cast value -1 until the
        /// first event. The serial paths compare it with State.OK after each read or write and show
        /// it in a message box when it differs.
        /// </summary>
        SerialDLL.State CommandResultStatus = (SerialDLL.State)(-1);
        /// <summary>
        /// Bytes of the last device answer, replaced as a whole by On_RS232_ByteListReady. The read
        /// methods trim it with FitArrayToRelevantInformation only when it holds more than six
        /// bytes.
        /// </summary>
        public List<byte> ListByteDataReceived = new List<byte>();
        private bool FinishedEventReceived = false;
        /// <summary>
        /// Receives file lines through its Define methods and fills the tables passed to it by ref.
        /// Its m_ fields are pointed at this form's tables and grid in each constructor.
        /// </summary>
        DataTableCS dtc = new DataTableCS();
        /// <summary>
        /// These two instances are used only for their EVA_50_Description text, which becomes the
        /// label above each selector.
        /// </summary>
        MA5_PLCD_01 objMA5_PLCD_01 = new MA5_PLCD_01();
        MA5_PLCD_02 objMA5_PLCD_02 = new MA5_PLCD_02();
        #region *** INITIAL VALUES ***
        /// <summary>
        /// Keeps the selector values as first loaded, so HandleChanges can tell a return to the
        /// starting value apart from a real change.
        /// </summary>
        public class InitialValues
        {
            public string MA5_PLCD_01 { get; set; }
            public string MA5_PLCD_02 { get; set; }
        }
        #endregion

        #region *** CONSTRUCTOR ***
        /// <summary>
        /// Serial constructor. It works on p_rS232 and reads EVA 50 straight from the device before
        /// the grid is bound. It also subscribes to the RS232 events, which is how the read and
        /// write methods later get their answer bytes and status.
        /// </summary>
        public frmEVA55(DataTable        p_dtEVA55, 
                        SerialDLL.RS232  p_rS232, 
                        string           p_ComPort)
        {
            InitializeComponent();
            // These are static events, so the handlers stay attached to the class rather than to
            // p_rS232; every instance that subscribed is called when one of them is raised.
            SerialDLL.RS232.OnClientByteListReady += new SerialDLL.RS232.OnByteListReady(On_RS232_ByteListReady);
            SerialDLL.RS232.OnClientError += new SerialDLL.RS232.OnError(On_RS232_Error);

            if (Globals.GetLicense() == "") 
                Close();

            try
            {
                // Sprache/Tooltips
                Globals.HandlePermissions(this, toolTip1, true);

                rS232 = p_rS232;

                // The snapshot must be taken before any edit, because HandleChanges treats it as
                // the unchanged state of each row.
                dt_EVA55_Org = p_dtEVA55.Copy();
                dt_EVA55     = p_dtEVA55;

                // EVA 50 einlesen
                ReadEvaDirect();
                //**//

                // Datatable an Datagrid übergeben
                dg_EVA55.DataSource = p_dtEVA55;

                // Spalten nach Datatable ausrichten
                dg_EVA55.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

                //DataTableCS
                dtc.m_dt_EVA    = dt_EVA50;
                // m_dt_EVA is set only after ReadEvaDirect, because dt_EVA50 gets its table solely
                // through the ref argument of DefineDataTable and is null before that.
                dtc.m_dg        = dg_EVA55;
                dtc.m_dt_EVA55  = dt_EVA55;

                dtc.SetHeader(p_dtEVA55);

                // There are no backend jobs in serial mode, so the pending-job label and the
                // reload button are hidden.
                lblPendingJobs.Visible  = false;
                cmdReload.Visible       = false;
            }
            catch (Exception ex)
            {
                // Errors are logged and shown but not rethrown, so the form still opens with
                // whatever had been set up before the failure.
                Logger.WriteToErrorLog(ex.Message.ToString(), 75, ".ctor");
                Globals.GetErrorMessageBox(ex, "frmEVA55", "frmEVA55");
            }
        }

        /// <summary>
        /// Online constructor. EVA 50 comes from the latest backend job through WR, and the
        /// pending-job label is filled at once. It does not subscribe to the RS232 events, so
        /// serial state such as CommandResultStatus keeps its initial value here.
        /// </summary>
        public frmEVA55(DataTable p_dtEVA55, 
                        ClassVenCube p_objVenCube,
                        WebReq p_WR)
        {
            InitializeComponent();

            objVenCube  = p_objVenCube;
            WR          = p_WR;

            if (Globals.GetLicense() == "")
                Close();
            try
            {
                Globals.HandlePermissions(this, toolTip1, true);

                dt_EVA55_Org = p_dtEVA55.Copy();
                dt_EVA55     = p_dtEVA55;

                // EVA 50 einlesen
                 ReadEva50_DirectOnline();
                //**//

                // Datatable an Datagrid übergeben
                dg_EVA55.DataSource = p_dtEVA55;

                // Spalten nach Datatable ausrichten
                dg_EVA55.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

                //DataTableCS
                dtc.m_dt_EVA   = dt_EVA50;
                dtc.m_dg       = dg_EVA55;
                dtc.m_dt_EVA55 = dt_EVA55;

                dtc.SetHeader(p_dtEVA55);

                // The label is made visible here, and ExistsPendingJob then sets its text and
                // colour from the backend's job count.
                lblPendingJobs.Visible = true;
                ExistsPendingJob();
                cmdReload.Visible = true;
            }
            catch(Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 124, ".ctor");
                Globals.GetErrorMessageBox(ex, "frmEVA55", "frmEVA55");
            }
        }

        /// <summary>
        /// Returns true when WR reports at least one pending job for objVenCube, and false when it
        /// reports none. Because returnvalue starts as true, a failed request also yields true,
        /// which makes cmdReload_Click skip its reload.
        /// </summary>
        private bool ExistsPendingJob()
        {
            bool returnvalue = true;
            try
            {
                // The kinds "55" and "50" are passed as the second and third arguments, and the
                // answer lands in WR.List_PendingEvaXXJobs.
                WR.GetPendingEvaXXJobs(objVenCube.id, "55", "50");

                if (WR.List_PendingEvaXXJobs.Count > 0)
                {
                    lblPendingJobs.ForeColor = Color.Crimson;

                    // A count of 1 gives the singular sentence; a count of 3, for example, gives
                    // the plural sentence with "3" inserted.
                    if (WR.List_PendingEvaXXJobs.Count == 1)
                    {
                        lblPendingJobs.Text = "Für diesen VenCube existiert bereits ein Job in der Warteschlange.";
                    }
                    else
                        lblPendingJobs.Text = "Für diesen VenCube existieren bereits " + WR.List_PendingEvaXXJobs.Count.ToString() + " in der Warteschlange.";

                    returnvalue = true;
                }
                else
                {
                    lblPendingJobs.ForeColor = SystemColors.ControlText;
                    lblPendingJobs.Text = "Für diesen VenCube existieren keine Jobs in der Warteschlange.";

                    returnvalue = false;
                }
            }
            catch(Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 158, "ExistsPendingJob");
                Globals.GetErrorMessageBox(ex, "frmEVA55", "ExistsPendingJob");
            }

            // This runs after the try, so the list is emptied even when the request or the label
            // update failed, and the next query starts from an empty list.
            WR.List_PendingEvaXXJobs.Clear();

            return returnvalue;
        }

        #endregion

        #region *** RS232 EVENTS ***
        private void On_RS232_ByteListReady(List<byte> pReceivedByteList, SerialDLL.State pStatus)
        {
            // The field now refers to the list object the event passed. A read method that checks
            // it afterwards sees this answer, or the previous one if no new event arrived.
            ListByteDataReceived = pReceivedByteList;
            CommandResultStatus = pStatus;
            FinishedEventReceived = true;
        }

        /// <summary>
        /// Event receiver method Error
        /// </summary>
        private void On_RS232_Error(Exception ex)
        {
            // Only shows the serial error text; unlike the other error paths here, nothing is
            // written to the log.
            MessageBox.Show(ex.Message.ToString());
        }
        #endregion

        #region *** METHODS ***
        /// <summary>
        /// Methode legt fest, welche Inhalte in den ComboBoxen zur Verfügung stehen
        /// </summary>
        private void FillComboBoxes()
        {
            // Both selectors offer the same four entries with values "0" to "3". These strings are
            // what setMA5_PLCD_01 and setMA5_PLCD_02 write into dt_EVA50, and what
            // InitializeControls selects by.
            var dS_01 = new List<MA5_PLCD_01>
            {
                new MA5_PLCD_01() {Name = "Standard", Value = "0"},
                new MA5_PLCD_01() {Name = "Preisliste 1", Value = "1"},
                new MA5_PLCD_01() {Name = "Preisliste 2", Value = "2"},
                new MA5_PLCD_01() {Name = "Preisliste 3", Value = "3"}
            };

            // If binding raises SelectedIndexChanged, the handlers return at once, because iniVal
            // is still null during Load.
            Globals.SetCMB_Datasource(cmbMA5_PLCD_01, dS_01);

            var dS_02 = new List<MA5_PLCD_02>
            {
                new MA5_PLCD_02() {Name = "Standard",    Value = "0"},
                new MA5_PLCD_02() {Name = "Preisliste 1",Value = "1"},
                new MA5_PLCD_02() {Name = "Preisliste 2",Value = "2"},
                new MA5_PLCD_02() {Name = "Preisliste 3",Value = "3"}
            };

            Globals.SetCMB_Datasource(cmbMA5_PLCD_02, dS_02);
        }

        /// <summary>
        /// Writes the first selector's value into ordinal column 3 of the first MA5/PLCD row of
        /// dt_EVA50, then refreshes the EVA 50 change set; without such a row nothing happens.
        /// Example: the starting value is "0" and the user picks "Preisliste 2", so a[3] becomes
        /// "2" and the row appears in dt_CHG_EVA50.
        /// </summary>
        private void setMA5_PLCD_01(string value)
        {
            try
            {
                DataRow[] foundRows = dt_EVA50.Select("Column1 = 'MA5' AND Column2 = 'PLCD'");
                if (foundRows.Count() > 0)
                {
                    DataRow a = foundRows[0];
                    a[3] = value;
                    HandleChanges(a, iniVal.MA5_PLCD_01, value);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 235, "setMA5_PLCD_01");
                Globals.GetErrorMessageBox(ex, "frmEVA55", "setMA5_PLCD_01");
            }
        }

        /// <summary>
        /// Same as setMA5_PLCD_01, but for the second selector, whose value sits in ordinal column
        /// 4 of the same row.
        /// </summary>
        private void setMA5_PLCD_02(string value)
        {
            try
            {
                DataRow[] foundRows = dt_EVA50.Select("Column1 = 'MA5' AND Column2 = 'PLCD'");
                if (foundRows.Count() > 0)
                {
                    DataRow a = foundRows[0];
                    a[4] = value;
                    HandleChanges(a, iniVal.MA5_PLCD_02, value);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 254, "setMA5_PLCD_02");
                Globals.GetErrorMessageBox(ex, "frmEVA55", "setMA5_PLCD_02");
            }
        }

        /// <summary>
        /// Refreshes dt_CHG_EVA50 after a selector write. Only when the new value equals the
        /// starting value does CheckChanges look for a full revert; in every case the change table
        /// is taken again from dt_EVA50. Example: going "0" to "2" and back to "0" on the first
        /// selector, with the second untouched, leaves dt_CHG_EVA50 null.
        /// </summary>
        private void HandleChanges(DataRow a, string initialVal, string value)
        {
            try
            {
                if (initialVal == value)
                {
                    CheckChanges(a);
                }
                dt_CHG_EVA50 = dt_EVA50.GetChanges();
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 272, "HandleChanges");
                Globals.GetErrorMessageBox(ex, "frmEVA55", "HandleChanges");
            }
        }

        /// <summary>
        /// Compares every field of the row's Original and Current versions as strings, and rejects
        /// the row's changes only when none of them differ. All fields count because both selectors
        /// share this row: if the second selector still differs, the row stays changed even though
        /// the first is back at its start value.
        /// </summary>
        private void CheckChanges(DataRow a)
        {
            try
            {
                bool isChanged = false;

                for (int i = 0; i < a.ItemArray.Length; i++)
                {
                    if (a[i, DataRowVersion.Original].ToString() != a[i, DataRowVersion.Current].ToString())
                    {
                        isChanged = true;
                    }
                }
                if (!isChanged)
                    a.RejectChanges();
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 295, "CheckChanges");
                Globals.GetErrorMessageBox(ex, "frmEVA55", "CheckChanges");
            }
        }

        /// <summary>
        /// Methode setzt die Standardeigenschaften der Zellen
        /// 1) Zellen nach Datatable ausrichten
        /// 2) Nicht benötigte Spalten ausblenden
        /// </summary>
        private void ConfigureDatagrids()
        {
            try
            {
                // Both grids get the same layout: Row_ID and Column1, 3, 7, 8 and 9 are hidden,
                // and Column2 and Column4 to Column6 get captions. Columns are looked up by name,
                // so a table missing one of them throws; the catch logs it, and the rest of the
                // layout is not applied.
                if (dt_EVA55 != null)
                {
                    #region ** MASTER PRICELIST **
                    //Hide columns
                    dg_EVA55.Columns["Row_ID"].Visible = false;
                    dg_EVA55.Columns["Column1"].Visible = false;
                    dg_EVA55.Columns["Column3"].Visible = false;
                    dg_EVA55.Columns["Column7"].Visible = false;
                    dg_EVA55.Columns["Column8"].Visible = false;
                    dg_EVA55.Columns["Column9"].Visible = false;

                    //Named columns
                    dg_EVA55.Columns["Column2"].HeaderText = "Anwahl";
                    dg_EVA55.Columns["Column4"].HeaderText = "Preis 1";
                    dg_EVA55.Columns["Column5"].HeaderText = "Preis 2";
                    dg_EVA55.Columns["Column6"].HeaderText = "Preis 3";

                    //Ausrichten der Breite nach Window
                    dg_EVA55.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

                    //Alle Spalten größer 9 ausblenden
                    for (int i = 0; i < dg_EVA55.Columns.Count; i++)
                    {
                        // Columns at ordinals 0 to 9 keep the settings above, and every column
                        // from ordinal 10 on is hidden, whatever its name.
                        if (i > 9)
                            dg_EVA55.Columns[i].Visible = false;
                    }
                    #endregion
                }

                // The change grid is laid out only when it actually shows rows; otherwise it is
                // left as it is.
                if (dt_CHG_EVA55 != null && dgCHG_EVA55.Rows.Count > 0)
                {
                    #region ** CHANGE PRICELIST **
                    //Hide columns
                    dgCHG_EVA55.Columns["Row_ID"].Visible = false;
                    dgCHG_EVA55.Columns["Column1"].Visible = false;
                    dgCHG_EVA55.Columns["Column3"].Visible = false;
                    dgCHG_EVA55.Columns["Column7"].Visible = false;
                    dgCHG_EVA55.Columns["Column8"].Visible = false;
                    dgCHG_EVA55.Columns["Column9"].Visible = false;

                    //Named columns
                    dgCHG_EVA55.Columns["Column2"].HeaderText = "Anwahl";
                    dgCHG_EVA55.Columns["Column4"].HeaderText = "Preis 1";
                    dgCHG_EVA55.Columns["Column5"].HeaderText = "Preis 2";
                    dgCHG_EVA55.Columns["Column6"].HeaderText = "Preis 3";

                    //Ausrichten der Breite nach Window
                    dgCHG_EVA55.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

                    //Alle Spalten größer 9 ausblenden
                    for (int i = 0; i < dgCHG_EVA55.Columns.Count; i++)
                    {
                        if (i > 9)
                            dgCHG_EVA55.Columns[i].Visible = false;
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 351, "ConfigureDatagrids");
                Globals.GetErrorMessageBox(ex, "frmEVA55", "ConfigureDatagrids");
            }
        }
        #endregion

        #region *** DATAGRID EVENTS ***
        /// <summary>
        /// The order matters: the grids are laid out first, then the selectors receive their items,
        /// and only then does InitializeControls select the stored values and record them in
        /// iniVal.
        /// </summary>
        private void frmEVA55_Load(object sender, EventArgs e)
        {
            ConfigureDatagrids();
            FillComboBoxes();
            InitializeControls();
        }

        /// <summary>
        /// Commits the pending grid edit, rebuilds dt_CHG_EVA55, and turns rows whose values all
        /// match dt_EVA55_Org back into unchanged rows. It is called after a cell edit, after
        /// cmdCopySelection_Click and after frmDesign closes.
        /// </summary>
        private void HandleChanges()
        {
            try
            {
                if (dt_EVA55 != null)
                {
                    // The grid keeps the current row in edit until another row is chosen; its
                    // values count as changes only once that edit has ended.
                    BindingContext[dt_EVA55].EndCurrentEdit();
                    dt_CHG_EVA55 = dt_EVA55.GetChanges();

                    if (dt_CHG_EVA55 != null)
                    {
                        // Workaround, - Wenn ein Eintrag geändert wird und im Original und Current KEINE Unterschiede aufweißt, 
                        //               wird die Zeie NICHT aus dem DataTable gelöscht

                        foreach (DataRow drC in dt_CHG_EVA55.Rows)
                        {
                            foreach (DataRow drM in dt_EVA55.Rows)
                            {
                                // Rows are matched by their Row_ID text. The inner break stops at
                                // the first match, while the outer loop goes on over the remaining
                                // changed rows.
                                if (drM["Row_ID"].ToString() == drC["Row_ID"].ToString())
                                {
                                    // The baseline row is found with a Row_ID filter. If that
                                    // Row_ID is missing from the baseline, indexing [0] throws and
                                    // the catch logs it, so the change grid keeps its previous
                                    // content.
                                    DataRow drO         = dt_EVA55_Org.Select("Row_ID = " + drC["Row_ID"])[0];
                                    object[] arrCurrent = drC.ItemArray;
                                    object[] arrOrg     = drO.ItemArray;

                                    // Example: the baseline Preis 1 is "0150", and the user types
                                    // "0200" and then "0150" again. The row is still Modified, but
                                    // every field now prints the same as in the baseline, so
                                    // isUnchanged stays true.
                                    bool isUnchanged = true;

                                    for (int i = 0; i < arrCurrent.Length; i++)
                                    {
                                        if (arrCurrent[i].ToString() != arrOrg[i].ToString())
                                        {
                                            isUnchanged = false;
                                        }
                                    }
                                    // Rejecting, copying the original values back and accepting
                                    // leaves the row Unchanged, so the GetChanges call below
                                    // leaves it out.
                                    if (isUnchanged)
                                    {
                                        drM.RejectChanges();

                                        foreach (DataColumn dtCol in dt_EVA55.Columns)
                                        {
                                            drM[dtCol] = drM[dtCol, DataRowVersion.Original];
                                        }

                                        drM.AcceptChanges();
                                    }
                                    //!!Workaround-ENDE!!
                                    break;
                                }
                            }
                        }

                        // The change set is taken again after the loop, so the reverted rows
                        // vanish from the change grid.
                        dt_CHG_EVA55 = dt_EVA55.GetChanges();

                        dgCHG_EVA55.DataSource = dt_CHG_EVA55;

                        ConfigureDatagrids();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 435, "HandleChanges");
                Globals.GetErrorMessageBox(ex, "frmEVA55", "HandleChanges");
            }
        }

        /// <summary>
        /// Fires once per finished cell edit, so the change grid follows each edit.
        /// </summary>
        private void dg_EVA55_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            HandleChanges();
        }
        #endregion

        #region *** BUTTON EVENTS ***
        /// <summary>
        /// Event-Methode speichert alle gesetzten Änderungen auf VenCube
        /// </summary>
        private void Handle_Changes_EVA_50(ClassVenCube p_vc)
        {
            // Sends the EVA 50 change set as star-separated lines, online to p_vc. Callers only
            // invoke this when dt_CHG_EVA50 holds at least one row. Columns captioned "ID" are
            // left out, and the trailing star of each line is cut with Substring, which removes
            // exactly one character.
            try
            {
                  // Changes existieren auf EVA 50 (Globale Einstellungen) 
                if (dt_CHG_EVA50.Rows.Count > 0)
                {
                    // One entry per change row. Each entry starts as null, and += on a null string
                    // yields just the added text, so no initial value is needed.
                    string[] arrToSend = new string[dt_CHG_EVA50.Rows.Count];
                    
                    int index = 0;
                    
                    foreach (DataRow drS in dt_CHG_EVA50.Rows)
                    {
                        // Zeilenweise Werte abfüllen "TAG1*TAG2*TAG3"
                        foreach (DataColumn dc in dt_CHG_EVA50.Columns)
                        {
                            if (dc.Caption != "ID")
                                arrToSend[index] += drS[dc] + "*";
                        }

                        // Stern am Ende entfernen
                        arrToSend[index] = arrToSend[index].Substring(0, arrToSend[index].Length - 1);

                        //Zeilenumbruch hinzufügen
                        arrToSend[index] += Environment.NewLine;
                    }

                    // Entries are joined without a separator, since each already ends with
                    // Environment.NewLine.
                    string strStartTransfer = "";
                    foreach(string strSend in arrToSend)
                    {
                        strStartTransfer += strSend;
                    }

                    // EVA 50 Ändnderungen anstoßen
                    if (Globals.isOnlineMode)
                    {
                        // The latest EVA 50 file is fetched again by the send button once every
                        // VenCube of a mass update has been sent to.
                        WriteEVA_XX_Online(strStartTransfer, "50", p_vc);
                    }
                    else
                    {
                        // Serial path: the text is wrapped into a device write command and sent.
                        // EVA 50 is then read back from the device, so dt_EVA50 and the selectors
                        // show the stored state right away instead of after a reload.
                        List<Byte> byData = rS232.GetWriteToVC_Command(JobType.Write_EVA, strStartTransfer);

                        rS232.WriteToDevice(byData.ToArray(), 1);

                        if (CommandResultStatus != SerialDLL.State.OK)
                            MessageBox.Show("CommandResultStatus  = " + CommandResultStatus.ToString());

                        // EVA 50 aus VC auslesen
                        ReadEvaDirect();

                        // Sets the selectors again from the freshly read dt_EVA50.
                        InitializeControls();
                    }

                    // Sent changes are not sent again; the next send takes dt_EVA50's changes anew.
                    dt_CHG_EVA50 = null;

                    //*// ENDE AUSFÜHREN
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 510, "Handle_Changes_EVA_50");
                Globals.GetErrorMessageBox(ex, "frmEVA55", "Handle_Changes_EVA_50");
            }
        }

        /// <summary>
        /// Methode zum Auslesen aktuellen EVA 50 File über Backend
        /// </summary>
        private void ReadEva50_DirectOnline()
        {
            // Fetches the newest EVA 50 file for objVenCube in three steps: Get_ValidUntil, the
            // latest job id, and then the file for that id. Each step reads results left in WR's
            // fields by the one before, so the order cannot change.
            Globals.SetWaitCursor(true);

            try
            {
                WR.Get_ValidUntil();
                WR.Get_LatestEVA50_JobID(objVenCube.id);
                WR.Get_EVA_XX_File(WR.objLatestEVA50.LatestEVA50_jobID, "50");

                string[] delimiters = { "\r\n" };

                // Splitting on the exact "\r\n" with None keeps empty entries: "A\r\nB\r\n" gives
                // "A", "B" and "". The serial reader splits on either character and drops empties,
                // giving just "A" and "B".
                string[] arrContent = WR.objGetEva_50.EVA_50_File.Split(delimiters, StringSplitOptions.None);

                dtc.DefineDataTable(arrContent, ref dt_EVA50, true);
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 537, "ReadEva50_DirectOnline");
                Globals.GetErrorMessageBox(ex, "frmEVA55", "ReadEva50_DirectOnline");
            }

            // Reset after the catch, so the cursor returns to normal even when a request failed.
            Globals.SetWaitCursor(false);
        }

        /// <summary>
        /// Methode zum Auslesen aktuellen EVA 50 File
        /// </summary>
        private void ReadEvaDirect()
        {
            // Serial counterpart of ReadEva50_DirectOnline. It sends Command_EVA50 and parses the
            // answer that On_RS232_ByteListReady left in ListByteDataReceived.
            try
            {
                Globals.SetWaitCursor(true);

                if (rS232 != null && rS232.port != null)
                {
                    //SendCommand
                    rS232.ReadFromDevice(Command_EVA50, 999999);

                    // A status other than OK is only shown; parsing goes on with whatever bytes
                    // are in the list.
                    if (CommandResultStatus != SerialDLL.State.OK)
                        MessageBox.Show("CommandResultStatus  = " + CommandResultStatus.ToString());

                    List<Byte> receiveData = new List<Byte>();

                    // Six bytes or fewer count as no payload. receiveData then stays empty,
                    // decodes to an empty string, and DefineDataTable receives an empty array.
                    if (ListByteDataReceived.Count() > 6)
                    {
                        receiveData = rS232.FitArrayToRelevantInformation(ListByteDataReceived);
                    }

                    // The payload is decoded as UTF-8 before it is split into lines.
                    string read = System.Text.Encoding.UTF8.GetString(receiveData.ToArray(), 0, receiveData.ToArray().Length);
                    string[] arrVisuReadBuffer = read.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);

                    dtc.DefineDataTable(arrVisuReadBuffer, ref dt_EVA50, true);
                }
                else
                {
                    // Reached when the form has no serial link, as in the online form, where rS232
                    // stays null.
                    MessageBox.Show("Es wurde kein Port ausgewählt.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                Globals.SetWaitCursor(false);
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 578, "ReadEvaDirect");
                Globals.GetErrorMessageBox(ex, "frmEVA55", "ReadEvaDirect");
            }
        }

        /// <summary>
        /// Methode zum Auslesen aktuellen EVA 55 File
        /// </summary>
        private void ReadEva55_DirectOnline()
        {
            // Reloads the price list from the newest EVA 55 job of objVenCube; when
            // Get_LatestEVA55_JobID returns false, nothing changes. The change grid is then
            // rebuilt from whatever changes the parsed table reports.
            Globals.SetWaitCursor(true);

            try
            {
                WR.Get_ValidUntil();

                if (WR.Get_LatestEVA55_JobID(objVenCube.id))
                {
                    WR.Get_EVA_XX_File(WR.objLatestEVA55.LatestEVA55_jobID, "55");

                    string strContent = WR.objGetEva_55.EVA_55_File.ToString();

                    // Splitting on either character with RemoveEmptyEntries turns "\r\n" pairs and
                    // blank lines into nothing, so each entry is one non-empty line.
                    string[] arrPreisliste = strContent.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);

                    // The rows are cleared before parsing so the new file replaces the old list
                    // rather than adding to it. The grid lets go of the list first: under Mono it
                    // keeps its current cell on a cleared list and then fails on the rebind.
                    dg_EVA55.DataSource = null;
                    dt_EVA55.Clear();

                    // Both tables go in by ref, so DefineDataTableEVA55 may leave different
                    // instances in them; the grid is bound only afterwards.
                    dtc.DefineDataTableEVA55(arrPreisliste, ref dt_EVA55, ref dt_EVA55_Org);

                    dg_EVA55.DataSource = dt_EVA55;

                    // The old change set is dropped before GetChanges, so an exception there
                    // leaves null rather than stale rows.
                    dt_CHG_EVA55 = null;
                    dt_CHG_EVA55 = dt_EVA55.GetChanges();
                    if (dt_CHG_EVA55 != null)
                    {
                        dgCHG_EVA55.DataSource = dt_CHG_EVA55;
                    }
                    else
                        dgCHG_EVA55.DataSource = null;
                    ConfigureDatagrids();
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 616, "ReadEva55_DirectOnline");
                Globals.GetErrorMessageBox(ex, "frmEVA55", "ReadEva55_DirectOnline");
            }

            Globals.SetWaitCursor(false);
        }

        /// <summary>
        /// Methode zum Auslesen aktuellen EVA 55 File direkt über den Rechner
        /// </summary>
        private void ReadEVA_55()
        {
            // Serial counterpart of ReadEva55_DirectOnline: it sends Command_EVA55 and parses the
            // answer into dt_EVA55. Unlike the online reader it does not clear dt_EVA55 first. The
            // grid is unbound and bound again so it shows the refilled table.
            try
            {
                Globals.SetWaitCursor(true);

                if (rS232 != null && rS232.port != null)
                {
                    //SendCommand
                    rS232.ReadFromDevice(Command_EVA55, 999999);

                    if (CommandResultStatus != SerialDLL.State.OK)
                        MessageBox.Show("CommandResultStatus  = " + CommandResultStatus.ToString());

                    List<Byte> receiveData = new List<Byte>();

                    // Same six-byte threshold as in ReadEvaDirect.
                    if (ListByteDataReceived.Count() > 6)
                    {
                        receiveData = rS232.FitArrayToRelevantInformation(ListByteDataReceived);
                    }

                    string read = System.Text.Encoding.UTF8.GetString(receiveData.ToArray(), 0, receiveData.ToArray().Length);
                    string[] arrVisuReadBuffer = read.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);

                    dtc.DefineDataTableEVA55(arrVisuReadBuffer, ref dt_EVA55, ref dt_EVA55_Org);

                    dg_EVA55.DataSource = null;
                    dg_EVA55.DataSource = dt_EVA55;

                    dt_CHG_EVA55 = null;
                    dt_CHG_EVA55 = dt_EVA55.GetChanges();
                    if (dt_CHG_EVA55 != null)
                    {
                        dgCHG_EVA55.DataSource = dt_CHG_EVA55;
                    }
                    else
                        dgCHG_EVA55.DataSource = null;
                    ConfigureDatagrids();
                }
                else
                {
                    MessageBox.Show("Es wurde kein Port ausgewählt.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                Globals.SetWaitCursor(false);
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 719, "ReadEVA_55");
                Globals.GetErrorMessageBox(ex, "frmEVA55", "ReadEVA_55");
            }
           
        }

        /// <summary>
        /// Expands one '*'-joined price row into three PC1 lines, one per price, adds them to PC1
        /// and returns that same list. Field 1 is the id and fields 3 to 5 are the prices. Example:
        /// "MA5*0007*X*0150*0120*0100*Z" gives "PC1*1*0007*0150*", "PC1*2*0007*0120*" and
        /// "PC1*3*0007*0100*". A row with fewer than six fields throws on indexing, and the catch
        /// returns PC1 without new lines.
        /// </summary>
        private List<string> Convert_PA55_to_PC1_String(string strPA55, List<string> PC1)
        {
            string[] arrPA55 = null;

            try
            {
                //*// PA5-Zeile in PC1-Zeilen stzen
                // Vm BK:NHMG 0005/0001/0031/0032
                arrPA55 = strPA55.Split('*');

                string strId   = arrPA55[1];
                string strValue1 = arrPA55[3];
                string strValue2 = arrPA55[4];
                string strValue3 = arrPA55[5];

                string strPC1_1 = "";
                string strPC1_2 = "";
                string strPC1_3 = "";

                strPC1_1 = "PC1*1*" + strId + "*" + strValue1 + "*";
                strPC1_2 = "PC1*2*" + strId + "*" + strValue2 + "*";
                strPC1_3 = "PC1*3*" + strId + "*" + strValue3 + "*";

                // The lines are added in price order 1, 2, 3, and callers pass rows in table
                // order, so n rows produce 3n lines in row order.
                PC1.Add(strPC1_1);
                PC1.Add(strPC1_2);
                PC1.Add(strPC1_3);

                return PC1;
                //*// ENDE PA5-Zeile in PC1-Zeilen stzen
            }
            catch(Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 931, "Convert_PA55_to_PC1_String");
                Globals.GetErrorMessageBox(ex, "frmEVA55", "Convert_PA55_to_PC1_String");
                return PC1;
            }
        }
        #endregion

        #region *** MESSAGE VALIDATING ***
        /// <summary>
        /// Accepts only whole numbers from 0 to 9999 for whichever cell of dg_EVA55 is being
        /// validated; anything else cancels the edit and puts an error text on the row. Traces:
        /// "abc" fails to parse, "-5" parses but is below 0, "10000" is above 9999, and "0150"
        /// parses to 150 and passes.
        /// </summary>
        private void dg_EVA55_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                // The new-row placeholder is never validated.
                if (dg_EVA55.Rows[e.RowIndex].IsNewRow) { return; }

                // When parsing fails, result is 0, so the first part alone rejects the value; the
                // second part only matters for numbers that parsed.
                if (!(int.TryParse(e.FormattedValue.ToString(), out int result) && result >= 0) || result > 9999)
                {
                    e.Cancel = true;
                    dg_EVA55.Rows[e.RowIndex].ErrorText =
                        "Der Wert muss eine positive ganze Zahl und kleiner 10000 sein.";
                }
                else
                {
                    // A valid value clears any earlier error text on the row.
                    dg_EVA55.Rows[e.RowIndex].ErrorText = null;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 951, "dg_EVA55_CellValidating");
                Globals.GetErrorMessageBox(ex, "frmEVA55", "dg_EVA55_CellValidating");

            }
        }
        #endregion

        #region *** COMMAND-BUTTONS ***
        /// <summary>
        /// Saves the whole price list, sorted by Row_ID, as PC1 lines in a .txt file, then reads
        /// that file back so the grid and tables show the saved state. It refuses while dt_EVA55
        /// has unsent changes, and does nothing for an empty list or a cancelled dialog.
        /// </summary>
        private void cmdCreateConfigFile_Click(object sender, EventArgs e)
        {
            try
            {
                //*// STANDARD-PREISLISTE IN .TXT-DATEI ABSPEICHERN
                List<string> arrConvertedLines = new List<string>();

                if (dt_EVA55 != null)
                {
                    // Any pending change blocks the export, and the user is asked to send first.
                    if (dt_EVA55.GetChanges() == null)
                    {
                        if (dt_EVA55.Rows.Count > 0)
                        {
                            // Vor den Export die Zeilen aufsteigend nach ID sortieren
                            DataView dv = new DataView(dt_EVA55);
                            dv.Sort = " Row_ID ASC";

                            // ToTable() creates a new table whose rows count as added; dt_EVA55
                            // stays the table bound to dg_EVA55 until the file is read back.
                            DataTable dtSorted = dv.ToTable();

                            // The default name is "EVA55 " followed by the current time as
                            // yyyyMMddHHmm, which is twelve digits, and then ".txt".
                            SaveFileDialog fileDialog = new SaveFileDialog
                            {
                                Title = ComPort,
                                RestoreDirectory = true,
                                Filter = "EVA files (*.txt)|*.txt",
                                FilterIndex = 1,
                                FileName = "EVA55 " + DateTime.Now.ToString("yyyyMMddHHmm") + ".txt"
                            };

                            if (fileDialog.ShowDialog() == DialogResult.OK)
                            {
                                
                                // Example: three sorted rows give three joined lines, which become
                                // nine PC1 lines in the file.
                                string[] arrToSend = new string[dtSorted.Rows.Count];
                                int index = 0;

                                // Each row is joined with '*' and, as in the send paths, only the
                                // last star is cut, so the prices keep their own fields.
                                foreach (DataRow drS in dtSorted.Rows)
                                {
                                    // Zeilenweise Werte abfüllen "TAG1*TAG2*TAG3"
                                    foreach (DataColumn dc in dtSorted.Columns)
                                    {
                                        if (dc.Caption != "ID")
                                            arrToSend[index] += drS[dc] + "*";
                                    }

                                    // Stern am Ende entfernen
                                    arrToSend[index] = arrToSend[index].Substring(0, arrToSend[index].Length - 1);
                                    
                                    //Zeilenumbruch hinzufügen
                                    arrToSend[index] += Environment.NewLine;

                                    // PA55-Zeile in PC1-Zeilen umwandeln und Liste <String> befüllen
                                    arrConvertedLines = Convert_PA55_to_PC1_String(arrToSend[index], arrConvertedLines);

                                    // Ende des foreach-Schleife
                                    index++;
                                } //foreach

                                string strPC1 = "";
                                foreach(string strPC in arrConvertedLines)
                                {
                                    strPC1 += strPC + Environment.NewLine;
                                }

                                // WriteAllText replaces an existing file of the same name.
                                File.WriteAllText(fileDialog.FileName, strPC1);

                                // Datei einlesen um GUI zu aktualisieren
                                string[] fileLines = File.ReadAllLines(fileDialog.FileName);
                                // The written file is parsed back, so the grid holds exactly what
                                // was saved.
                                dtc.DefineDataTableEVA55(fileLines, ref dt_EVA55, ref dt_EVA55_Org, ref dg_EVA55);

                                // Accepting makes the reloaded rows the new unchanged state, so
                                // GetChanges below returns null and the change grid is cleared.
                                dt_EVA55.AcceptChanges();

                                dg_EVA55.DataSource = null;
                                dg_EVA55.DataSource = dt_EVA55;

                                dt_CHG_EVA55 = null;
                                dt_CHG_EVA55 = dt_EVA55.GetChanges();
                                dgCHG_EVA55.DataSource = dt_CHG_EVA55;

                                ConfigureDatagrids();
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Es sind Änderungen vorhanden. Bitte zuerst speichern.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 1036, "cmdCreateConfigFile_Click");
                Globals.GetErrorMessageBox(ex, "frmEVA55", "cmdCreateConfigFile_Click");
            }
        }

        /// <summary>
        /// Loads a price list from a text file the user picks and takes it as the unchanged state;
        /// a cancelled dialog changes nothing. Read and parse errors are shown but not logged.
        /// </summary>
        private void cmdReadFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog
            {
                Filter = "txt files (*.txt)|*.txt",
                FilterIndex = 1,
                RestoreDirectory = true
            };

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                //*// DATEI EINLESEN
                try
                {
                    string[] lines = File.ReadAllLines(fileDialog.FileName);

                    dtc.DefineDataTableEVA55(lines, ref dt_EVA55, ref dt_EVA55_Org, ref dg_EVA55);
                    
                    // As after an export, the loaded rows become the baseline for the change grid.
                    dt_EVA55.AcceptChanges();

                    dg_EVA55.DataSource = null;
                    dg_EVA55.DataSource = dt_EVA55;

                    dt_CHG_EVA55 = null;
                    dt_CHG_EVA55 = dt_EVA55.GetChanges();
                    dgCHG_EVA55.DataSource = dt_CHG_EVA55;

                    ConfigureDatagrids();
                }
                catch (Exception ex)
                {
                    Globals.GetErrorMessageBox(ex, "frmEVA55", "cmdReadFile_Click");
                }
                //*// ENDE DATEI EINLESEN
            }
        }

        /// <summary>
        /// Methode selektiert ein File von der Festplatte
        /// </summary>
        /// <param name="p_Filter">Filter für .csv oder .txt</param>
        private byte[] ReadFile(string p_Filter)
        {
            // Returns the chosen file's bytes, or null when the dialog is cancelled or reading
            // fails; a read error is shown in a message box.
            byte[] returnValue = null;

            Globals.SetWaitCursor(true);

            OpenFileDialog fileDialog = new OpenFileDialog
            {
                Filter = p_Filter, FilterIndex = 1,
                RestoreDirectory = true
            };

            // The wait cursor is turned off before the dialog opens, so it is not shown while the
            // user picks a file.
            Globals.SetWaitCursor(false);

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                Globals.SetWaitCursor(true);
                try
                {
                    returnValue = File.ReadAllBytes(fileDialog.FileName);
                }
                catch (Exception ex)
                {
                    Globals.SetWaitCursor(false);
                    MessageBox.Show("Error: Could not read file from disk. Original error: " + ex.Message);
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Methode zum Übermitteln eines EVA File an den Controller
        /// </summary>
        /// <param name="strContent">EVA File</param>
        private void WriteEVA_XX_Online(string  strContent, 
                                        string  p_evanum,
                                        ClassVenCube p_vc)
        {
            // Uploads strContent as an EVA file of kind p_evanum for p_vc, then creates a job to
            // read that kind back. When WR already lists pending jobs for p_vc and this kind, the
            // user must confirm. No is the default button, and choosing it sends nothing.
            Globals.SetWaitCursor(true);
            bool sendJob = true;
            try
            {
                WR.GetPendingEvaXXJobs(p_vc.id
                                     , p_evanum
                                     , "");

                if (WR.List_PendingEvaXXJobs.Count > 0)
                {
                    string dlgText = "There is already a pending request for reading out an EVA" + p_evanum + " File in Zenvoza Platform." + Environment.NewLine;
                    dlgText += "Do you want to proceed?";

                    DialogResult dialog = MessageBox.Show(dlgText, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                    if (dialog == DialogResult.No)
                    {
                        sendJob = false;
                    }
                }

                if (sendJob)
                {
                    // The order is validity refresh, file upload, then read-back job, so the read
                    // job is created only after the upload call has returned.
                    WR.Get_ValidUntil();

                    WR.Send_EVA_XX_File(p_vc.id, strContent);

                    WR.CreateJobID_For_Read_EVA_XX(p_vc.id, p_evanum);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 1138, "WriteEVA_XX_Online");
                Globals.GetErrorMessageBox(ex, "frmEVA55", "WriteEVA_XX_Online");
            }

            Globals.SetWaitCursor(false);
        }

        /// <summary>
        /// Sends the fixed delete line held in value as an EVA 55 write, then reloads the price
        /// list: online through WriteEVA_XX_Online, offline through the device. An empty or missing
        /// list only shows a message, and the serial branch also needs a port.
        /// </summary>
        private void cmdDeletePricelist_Click(object sender, EventArgs e)
        {
            if (Globals.isOnlineMode)
            {
                try
                {
                    Globals.SetWaitCursor(true);

                    if (dt_EVA55 != null && dt_EVA55.Rows.Count > 0)
                    {
                        string value =  "MA5*XDEL******1";

                        // Goes to objVenCube only; the mass-update list is not used here.
                        WriteEVA_XX_Online(value, "55", objVenCube);
                        // Reloads from the newest EVA 55 job available at this moment.
                        ReadEva55_DirectOnline();
                    }
                    else
                        MessageBox.Show("Es ist keine Preisliste zum löschen vorhanden.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
                catch (Exception ex)
                {
                    Logger.WriteToErrorLog(ex.Message.ToString(), 1165, "cmdDeletePricelist_Click");
                    Globals.GetErrorMessageBox(ex, "frmEVA55", "cmdDeletePricelist_Click");
                }

                Globals.SetWaitCursor(false);
            }
            else
            {
                try
                {
                    if (rS232 != null && rS232.port != null)
                    {
                        if (dt_EVA55 != null && dt_EVA55.Rows.Count > 0)
                        {
                            Globals.SetWaitCursor(true);

                            #region ** MA5*****XDEL** - MESSAGE
                            string value = "MA5*XDEL******1";

                            List<Byte> dmList = rS232.GetWriteToVC_Command(JobType.Write_EVA, value);

                            rS232.WriteToDevice(dmList.ToArray(), 1);

                            if (CommandResultStatus != SerialDLL.State.OK)
                                MessageBox.Show("CommandResultStatus  = " + CommandResultStatus.ToString());
                            #endregion

                            // Pauses half a second between the write and the read-back.
                            Thread.Sleep(500);

                            this.ReadEVA_55();
                        }
                        else
                            MessageBox.Show("Es ist keine Preisliste zum löschen vorhanden.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("Es wurde kein Port ausgewählt.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception ex)
                {
                    Logger.WriteToErrorLog(ex.Message.ToString(), 1199, "cmdDeletePricelist_Click");
                    Globals.GetErrorMessageBox(ex, "frmEVA55", "cmdDeletePricelist_Click");
                }

                Globals.SetWaitCursor(false);
            }
            
        }

        /// <summary>
        /// Button-Event zum Senden der Werte auf VenCube
        /// </summary>
        private void cmdWriteChanges_Click(object sender, EventArgs e)
        {
            
            // Online, the change set goes to objVenCube alone when the mass-update list is empty,
            // and otherwise to each listed ClassVenCube in turn. Offline, WriteChanges uses the
            // serial link.
            if (Globals.isOnlineMode)
            {
                if (Globals.ListSelectedVencubesForMassUpdate.Count == 0)
                {
                    this.WriteChangesOnline(objVenCube);
                }
                else
                {
                    foreach (ClassVenCube item in Globals.ListSelectedVencubesForMassUpdate)
                    {
                        this.WriteChangesOnline(item);
                    }
                }

                // Called once after the loop, not once per target.
                ReloadAfterOnlineSend();
            }
            else
            {
                WriteChanges();
            }
        }

        /// <summary>
        /// Methode schreibt alle EVA-File Änderungen über Backend
        /// </summary>
        private void WriteChangesOnline(ClassVenCube p_vc)
        {
            // Sends only the changed EVA 55 rows as PC1 lines, then any EVA 50 changes, to p_vc.
            // The send button reloads the list and the pending-job label afterwards.
            try
            {
                Globals.SetWaitCursor(true);

                // UEVA 55 schreiben
                if (dt_CHG_EVA55 == null)
                {
                    // Computed here only when nothing earlier has set it; grid edits and copies
                    // already keep it up to date.
                    dt_CHG_EVA55 = dt_EVA55.GetChanges();
                    ConfigureDatagrids();
                }

                // For a mass update this change set is the same for every target, because nothing
                // in this method resets dt_CHG_EVA55 or accepts the changes in dt_EVA55.
                if (dt_CHG_EVA55 != null && dt_CHG_EVA55.Rows.Count > 0)
                {
                    if (dt_CHG_EVA55.Rows.Count > 0)
                    {
                        // {"EVA55\r\nMA5*0001*BK:NHMG*0005*0001*0031*0032\r\nMA5*0002*SW:50299*0005*0001*0031*0032\r\n..."};
                        string[] arrFinalConverted       = new string[dt_CHG_EVA55.Rows.Count];
                        List<string> arrConvertedLines   = new List<string>(); // Übermittlungsstring in PC1-File Format (1 Zeile = 3 PC1-Programme) 

                        // Laufindex
                        int  row = 0;

                        #region *** ALLGEMEINE PREISLISTE ***
                        foreach (DataRow drS in dt_CHG_EVA55.Rows)
                        {
                            // Zeilenweise Werte abfüllen "TAG1*TAG2*TAG3"
                            foreach (DataColumn dc in dt_CHG_EVA55.Columns)
                            {
                                if (dc.Caption != "ID")
                                    arrFinalConverted[row] += drS[dc] + "*";
                            }

                            // Stern am Ende entfernen
                            arrFinalConverted[row] = arrFinalConverted[row].Substring(0, arrFinalConverted[row].Length - 1);

                            //Zeilenumbruch hinzufügen
                            arrFinalConverted[row] += Environment.NewLine;

                            // PA55-Zeile in PC1-Zeilen umwandeln und Liste <String> befüllen
                            arrConvertedLines = Convert_PA55_to_PC1_String(arrFinalConverted[row], arrConvertedLines);

                            // Ende des foreach-Schleife
                            row++;
                        } //foreach
                        #endregion

                        string strPC1 = "";
                        foreach (string strPC in arrConvertedLines)
                        {
                            strPC1 += strPC + Environment.NewLine;
                        }

                        // EVA 55 Ändnderungen anstoßen
                        WriteEVA_XX_Online(strPC1, "55", p_vc);
                    }


                }
                else
                {
                    // The no-changes message appears only when an EVA 50 change set exists and is
                    // empty; when it is null the method stays silent here.
                    if (dt_CHG_EVA50 != null && dt_CHG_EVA50.Rows.Count == 0)
                    {
                        MessageBox.Show("Keine Änderungen zum senden vorhanden.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }

                // After Handle_Changes_EVA_50 has set dt_CHG_EVA50 to null, the next target's call
                // takes it again from dt_EVA50, whose changes are never accepted online, so each
                // target gets the same EVA 50 changes.
                if (dt_CHG_EVA50 == null)
                {
                    dt_CHG_EVA50 = dt_EVA50.GetChanges();
                }

                if (dt_CHG_EVA50 != null && dt_CHG_EVA50.Rows.Count > 0)
                {
                    this.Handle_Changes_EVA_50(p_vc);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 1310, "WriteChangesOnline");
                Globals.GetErrorMessageBox(ex, "frmVenToolThin", "WriteChangesOnline");
            }

            Globals.SetWaitCursor(false);
        }

        /// <summary>
        /// Methode zum updaten eines VenCrubes mit Direktschalgung via RS232
        /// </summary>
        public void WriteChanges()
        {
            
            
            // Serial counterpart of WriteChangesOnline for the one connected device. PC1 lines of
            // the changed rows are written, the price list is read back with ReadEVA_55, and any
            // EVA 50 changes follow. Without a port only a message is shown.
            try
            {
                if (rS232 != null && rS232.port != null)
                {
                    Globals.SetWaitCursor(true);

                    // EVA 55 Konfiguration versenden
                    if (dt_CHG_EVA55 == null)
                    {
                        dt_CHG_EVA55 = dt_EVA55.GetChanges();
                        ConfigureDatagrids();
                    }

                    if (dt_CHG_EVA55 != null && dt_CHG_EVA55.Rows.Count > 0)
                    {
                        if (dt_CHG_EVA55.Rows.Count > 0)
                        {
                            try
                            {
                                // {"EVA55\r\nMA5*0001*BK:NHMG*0005*0001*0031*0032\r\nMA5*0002*SW:50299*0005*0001*0031*0032\r\n..."};
                                string[] arrFinalConverted = new string[dt_CHG_EVA55.Rows.Count];
                                List<string> arrConvertedLines = new List<string>(); // Übermittlungsstring in PC1-File Format (1 Zeile = 3 PC1-Programme) 

                                // Laufindex
                                int row = 0;

                                foreach (DataRow drS in dt_CHG_EVA55.Rows)
                                {
                                    // Zeilenweise Werte abfüllen "TAG1*TAG2*TAG3"
                                    foreach (DataColumn dc in dt_CHG_EVA55.Columns)
                                    {
                                        if (dc.Caption != "ID")
                                            arrFinalConverted[row] += drS[dc] + "*";
                                    }

                                    // Stern am Ende entfernen
                                    arrFinalConverted[row] = arrFinalConverted[row].Substring(0, arrFinalConverted[row].Length - 1);

                                    //Zeilenumbruch hinzufügen
                                    arrFinalConverted[row] += Environment.NewLine;

                                    // PA55-Zeile in PC1-Zeilen umwandeln und Liste <String> befüllen
                                    arrConvertedLines = Convert_PA55_to_PC1_String(arrFinalConverted[row], arrConvertedLines);

                                    // Ende des foreach-Schleife
                                    row++;
                                } //foreach

                                string strPC1 = "";

                                foreach (string strPC in arrConvertedLines)
                                {
                                    strPC1 += strPC + Environment.NewLine;
                                }

                                #region *** ÄNDERUNGEN AUF VC SENDEN ***


                                // The PC1 text is wrapped into a write command and sent; the
                                // read-back that follows replaces dt_EVA55 with the device's state
                                // and rebuilds the change grid.
                                List<Byte> dmList = rS232.GetWriteToVC_Command(JobType.Write_EVA, strPC1);

                                rS232.WriteToDevice(dmList.ToArray(), 1);

                                if (CommandResultStatus != SerialDLL.State.OK)
                                    MessageBox.Show("CommandResultStatus  = " + CommandResultStatus.ToString());
                                #endregion

                                // EVA 55 Ändnderungen auf dem VC anstoßen
                                ReadEVA_55();
                                //*// ENDE EVA 55 VC ANSTOSSEN

                            }
                            catch (Exception ex)
                            {
                                Logger.WriteToErrorLog(ex.Message.ToString(), 1382, "WriteChanges");
                                Globals.GetErrorMessageBox(ex, "frmEVA55", "cmdWriteChanges_Click");
                            }
                            finally
                            {
                                Globals.SetWaitCursor(false);
                            }
                        }
                    }
                    else
                    {
                        if (dt_CHG_EVA50 != null && dt_CHG_EVA50.Rows.Count == 0)
                        {
                            MessageBox.Show("Keine Änderungen zum senden vorhanden.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }

                    // Wurde am Setup getätigt => Send Changes
                    Globals.SetWaitCursor(true);
                    // Offline, Handle_Changes_EVA_50 reads EVA 50 back from the device after
                    // writing, so dt_EVA50 then holds the device state.
                    if (dt_CHG_EVA50 == null)
                    {
                        dt_CHG_EVA50 = dt_EVA50.GetChanges();
                    }

                    if (dt_CHG_EVA50 != null && dt_CHG_EVA50.Rows.Count > 0)
                    {
                        this.Handle_Changes_EVA_50(objVenCube);
                    }
                    Globals.SetWaitCursor(false);
                }
                else
                {
                    MessageBox.Show("Es wurde kein Port ausgewählt.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 1417, "WriteChanges");
                Globals.GetErrorMessageBox(ex, "frmEVA55", "WriteChanges");
            }

            // Runs after the catch as well, so the cursor is reset however the outer try ends.
            Globals.SetWaitCursor(false);

        }

        /// <summary>
        /// Unlike WriteChangesOnline, this sends every row of dt_EVA55 regardless of edits to p_vc.
        /// The send button reloads the list and the pending-job label afterwards.
        /// </summary>
        private void WriteConfigOnline(ClassVenCube p_vc)
        {
            try
            {
                Globals.SetWaitCursor(true);

                // EVA 55 Konfiguration w#rde versendet
                if (dt_EVA55 != null && dt_EVA55.Rows.Count > 0)
                {
                    if (dt_EVA55.Rows.Count > 0)
                    {
                        try
                        {
                            // {"EVA55\r\nMA5*0001*BK:NHMG*0005*0001*0031*0032\r\nMA5*0002*SW:50299*0005*0001*0031*0032\r\n..."};
                            string[] arrFinalConverted = new string[dt_EVA55.Rows.Count];
                            List<string> arrConvertedLines = new List<string>(); // Übermittlungsstring in PC1-File Format (1 Zeile = 3 PC1-Programme) 

                            // Laufindex
                            int row = 0;

                            // Every row is expanded, so n rows produce 3n PC1 lines whether or not
                            // they were edited.
                            foreach (DataRow drS in dt_EVA55.Rows)
                            {
                                // Zeilenweise Werte abfüllen "TAG1*TAG2*TAG3"
                                foreach (DataColumn dc in dt_EVA55.Columns)
                                {
                                    if (dc.Caption != "ID")
                                        arrFinalConverted[row] += drS[dc] + "*";
                                }

                                // Stern am Ende entfernen
                                arrFinalConverted[row] = arrFinalConverted[row].Substring(0, arrFinalConverted[row].Length - 1);

                                //Zeilenumbruch hinzufügen
                                arrFinalConverted[row] += Environment.NewLine;

                                // PA55-Zeile in PC1-Zeilen umwandeln und Liste <String> befüllen
                                arrConvertedLines = Convert_PA55_to_PC1_String(arrFinalConverted[row], arrConvertedLines);

                                // Ende des foreach-Schleife
                                row++;
                            } //foreach

                            string strPC1 = "";
                            foreach (string strPC in arrConvertedLines)
                            {
                                strPC1 += strPC + Environment.NewLine;
                            }

                            // EVA 55 Ändnderungen anstoßen
                            WriteEVA_XX_Online(strPC1, "55", p_vc);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Error: Could not read file from disk. Original error: " + ex.Message);


                        }
                        finally
                        {
                            Globals.SetWaitCursor(false);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Keine Änderungen zum senden vorhanden.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }


                // Wurde am Setup getätigt => Send Changes
                if (dt_CHG_EVA50 == null)
                {
                    dt_CHG_EVA50 = dt_EVA50.GetChanges();
                }

                if (dt_CHG_EVA50 != null && dt_CHG_EVA50.Rows.Count > 0)
                {
                    this.Handle_Changes_EVA_50(p_vc);
                }

            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 1499, "WriteConfigOnline");
                Globals.GetErrorMessageBox(ex, "frmEVA55", "cmdWriteEVA_Click");
            }
            finally
            {
                Globals.SetWaitCursor(false);
            }
        }

        /// <summary>
        /// Serial counterpart of WriteConfigOnline. It writes PC1 lines for every price row to the
        /// device, reads the list back with ReadEVA_55, and then sends any EVA 50 changes through
        /// Handle_Changes_EVA_50.
        /// </summary>
        private void WriteConfig()
        {
            try
            {
                if (rS232 != null && rS232.port != null)
                {
                    Globals.SetWaitCursor(true);

                    // EVA 55 Konfiguration w#rde versendet
                    if (dt_EVA55 != null && dt_EVA55.Rows.Count > 0)
                    {
                        if (dt_EVA55.Rows.Count > 0)
                        {
                            try
                            {
                                // {"EVA55\r\nMA5*0001*BK:NHMG*0005*0001*0031*0032\r\nMA5*0002*SW:50299*0005*0001*0031*0032\r\n..."};
                                string[] arrFinalConverted = new string[dt_EVA55.Rows.Count];
                                List<string> arrConvertedLines = new List<string>(); // Übermittlungsstring in PC1-File Format (1 Zeile = 3 PC1-Programme) 

                                // Laufindex
                                int row = 0;

                                foreach (DataRow drS in dt_EVA55.Rows)
                                {
                                    // Zeilenweise Werte abfüllen "TAG1*TAG2*TAG3"
                                    foreach (DataColumn dc in dt_EVA55.Columns)
                                    {
                                        if (dc.Caption != "ID")
                                            arrFinalConverted[row] += drS[dc] + "*";
                                    }

                                    // Stern am Ende entfernen
                                    arrFinalConverted[row] = arrFinalConverted[row].Substring(0, arrFinalConverted[row].Length - 1);

                                    //Zeilenumbruch hinzufügen
                                    arrFinalConverted[row] += Environment.NewLine;

                                    // PA55-Zeile in PC1-Zeilen umwandeln und Liste <String> befüllen
                                    arrConvertedLines = Convert_PA55_to_PC1_String(arrFinalConverted[row], arrConvertedLines);

                                    // Ende des foreach-Schleife
                                    row++;
                                } //foreach

                                string strPC1 = "";
                                foreach (string strPC in arrConvertedLines)
                                {
                                    strPC1 += strPC + Environment.NewLine;
                                }

                                #region *** ÄNDERUNGEN AUF VC SENDEN ***


                                // The command is wrapped the same way as in WriteChanges; only the
                                // set of rows differs.
                                List<Byte> dmList = rS232.GetWriteToVC_Command(JobType.Write_EVA, strPC1);

                                rS232.WriteToDevice(dmList.ToArray(), 1);

                                if (CommandResultStatus != SerialDLL.State.OK)
                                    MessageBox.Show("CommandResultStatus  = " + CommandResultStatus.ToString());
                                #endregion

                                // EVA 55 Ändnderungen auf dem VC anstoß1en
                                ReadEVA_55();
                                //*// ENDE EVA 55 VC ANSTOSSEN
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("Error: Could not read file from disk. Original error: " + ex.Message);
                            }
                            finally
                            {
                                Globals.SetWaitCursor(false);
                            }
                        }
                        else
                        {
                            MessageBox.Show("Keine Änderungen zum senden vorhanden.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }


                    // Wurde am Setup getätigt => Send Changes
                    if (dt_CHG_EVA50 == null)
                    {
                        dt_CHG_EVA50 = dt_EVA50.GetChanges();
                    }

                    if (dt_CHG_EVA50 != null && dt_CHG_EVA50.Rows.Count > 0)
                    {
                        this.Handle_Changes_EVA_50(objVenCube);
                    }
                }
                else
                {
                    MessageBox.Show("Es wurde kein Port ausgewählt.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 1600, "WriteConfig");
                Globals.GetErrorMessageBox(ex, "frmEVA55", "cmdWriteEVA_Click");
            }
            
        }

        /// <summary>
        /// Same dispatch as cmdWriteChanges_Click, but the whole list is sent instead of only the
        /// changed rows.
        /// </summary>
        private void cmdWriteEVA_Click(object sender, EventArgs e)
        {
            if (Globals.isOnlineMode)
            {
                if (Globals.ListSelectedVencubesForMassUpdate.Count == 0)
                {
                    this.WriteConfigOnline(objVenCube);
                }
                else
                {
                    foreach (ClassVenCube item in Globals.ListSelectedVencubesForMassUpdate)
                    {
                        this.WriteConfigOnline(item);
                    }
                }

                ReloadAfterOnlineSend();
            }
            else
            {
                WriteConfig();
            }
        }

        /// <summary>
        /// Reloads the list, EVA 50 and the pending-job label once after every VenCube was sent
        /// to: a reload in between drops the changes the further VenCubes of a mass update still
        /// need. The label then counts the new jobs.
        /// </summary>
        private void ReloadAfterOnlineSend()
        {
            // Workaround - Alle Änderungen bzw. die Liste muss vollständig neu geladen werden, wenn vom VC-Ctrl die übergäben
            //             Werte in ein Neues Länderpaket reinrechnet werden
            ReadEva55_DirectOnline();
            // EVA 50 is fetched after EVA 55 and before InitializeControls, which takes the
            // selectors' values from it.
            ReadEva50_DirectOnline();
            InitializeControls();
            ExistsPendingJob();
        }


        private void cmdInitialize_Click(object sender, EventArgs e)
        {
            // The one-element array goes to the dialog holding -1. After OK, its first element is
            // passed to DefineDataTableEVA55_Initial to build the initial list.
            int[] countryPack = new int[] { -1};

            frmEVA55InitialDlg initialDlg = new frmEVA55InitialDlg(ref countryPack);

            DialogResult dialog = initialDlg.ShowDialog();

            if (dialog == DialogResult.OK)
            {
                dtc.DefineDataTableEVA55_Initial(ref dt_EVA55, countryPack[0]);

                // Accepting makes the generated rows the unchanged state, so they do not appear as
                // changes.
                dt_EVA55.AcceptChanges();

                dg_EVA55.DataSource = null;
                dg_EVA55.DataSource = dt_EVA55;

                // A fresh baseline is taken, so HandleChanges compares later edits with the
                // generated list rather than with the list the form opened with.
                dt_EVA55_Org = dt_EVA55.Copy();

                ConfigureDatagrids();
            }
        }

        /// <summary>
        /// Copies the current cell's value into every selected cell, then commits the edit and
        /// refreshes the change grid. A null current value throws and is logged.
        /// </summary>
        private void cmdCopySelection_Click(object sender, EventArgs e)
        {
            try
            {
                if (dg_EVA55.CurrentCell != null)
                {
                    // The value is taken as text, so every selected cell gets the current cell's
                    // string form, whatever its column.
                    string cellValue = dg_EVA55.CurrentCell.Value.ToString();

                    foreach (DataGridViewCell cell in dg_EVA55.SelectedCells)
                    {
                        cell.Value = cellValue;
                    }
                    // Committing moves the pasted values into the rows before HandleChanges ends
                    // the edit and collects the changes.
                    dg_EVA55.CommitEdit(DataGridViewDataErrorContexts.Commit);
                    HandleChanges();
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 1660, "cmdCopySelection_Click");
                Globals.GetErrorMessageBox(ex, "frmEVA55", "cmdInitialize_Click");
            }
        }
        #endregion

        #region *** COMBO-BOXES ***
        /// <summary>
        /// Methode setzt die Standard-Werte der ComboBoxen entsprechend dem konfigurierten Wert
        /// </summary>
        private void InitializeControls()
        {
            // Refills the copy combo box and sets both selectors from the first MA5/PLCD row of
            // dt_EVA50, storing the values in iniVal; when no such row exists, the selector is
            // disabled and cleared. On the first call iniVal is set only after SelectedValue, so
            // the change handlers skip; on later calls nothing holds them back.
            try
            {
                var arrItems = new[]
                {
                    "Preis 1 auf Preis 2 ",
                    "Preis 1 auf Preis 3 ",
                    "Preis 1 auf Preis 2 u. Preis 3 ",
                    "Preis 2 auf Preis 3 ",
                    "Preis 2 auf Preis 1 ",
                    "Preis 2 auf Preis 1 u. Preis 3 ",
                    "Preis 3 auf Preis 1 ",
                    "Preis 3 auf Preis 2 ",
                    "Preis 3 auf Preis 1 u. Preis 2 "
                };

                // Clearing first keeps repeated calls from adding the nine entries again.
                cmbCopy.Items.Clear();
                cmbCopy.Items.AddRange(arrItems);

                string value;

                DataRow[] foundRows1 = dt_EVA50.Select("Column1 = 'MA5' AND Column2 = 'PLCD' ");

                if (foundRows1.Count() > 0)
                {
                    DataRow foundRow1 = foundRows1[0];

                    value = foundRow1.ItemArray[3].ToString();

                    // Selects the entry by its value, for example "2" for Preisliste 2.
                    cmbMA5_PLCD_01.SelectedValue = value;

                    this.iniVal.MA5_PLCD_01 = value;
                }
                else
                {
                    cmbMA5_PLCD_01.Enabled = false;
                    cmbMA5_PLCD_01.SelectedIndex = -1;
                }

                // Each call creates a new Label with the description text and places it above the
                // combo box through CreateLabel.
                var lbl1_1 = new Label();
                CreateLabel(lbl1_1, this.objMA5_PLCD_01.EVA_50_Description.ToString(), cmbMA5_PLCD_01, groupBox4);

                // The same row is looked up again for the second selector, whose value is at
                // ordinal 4.
                DataRow[] foundRows2 = dt_EVA50.Select("Column1 = 'MA5' AND Column2 = 'PLCD' ");

                if (foundRows2.Count() > 0)
                {
                    DataRow foundRow2 = foundRows2[0];

                    value = foundRow2.ItemArray[4].ToString();

                    cmbMA5_PLCD_02.SelectedValue = value;

                    this.iniVal.MA5_PLCD_02 = value;
                }
                else
                {
                    cmbMA5_PLCD_02.Enabled = false;
                    cmbMA5_PLCD_02.SelectedIndex = -1;
                }

                var lbl1_2 = new Label();
                CreateLabel(lbl1_2, objMA5_PLCD_02.EVA_50_Description.ToString(), cmbMA5_PLCD_02, groupBox4);
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 1713, "InitializeControls");
                Globals.GetErrorMessageBox(ex, "frmEVA55", "InitializeControls");
            }
        }

        /// <summary>
        /// Places lbl 3 pixels to the left of ctl and 15 pixels above it, inside grb when one is
        /// given and on the form otherwise. Example: cmbMA5_PLCD_01 at (11, 34) puts its label at
        /// (8, 19), and cmbMA5_PLCD_02 at (11, 76) puts its label at (8, 61).
        /// </summary>
        private void CreateLabel(Label lbl, string lblText, Control ctl, GroupBox grb = null)
        {
            try
            {
                //lbl
                lbl.Text = lblText;
                lbl.AutoSize = true;
                lbl.TabStop = false;

                int x = ctl.Location.X - 3;
                int y = ctl.Location.Y - 15;

                lbl.Location = new Point(x, y);

                if (grb == null)
                    Controls.Add(lbl);
                else
                    grb.Controls.Add(lbl);
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 1735, "CreateLabel");
                Globals.GetErrorMessageBox(ex, "frmEVA55", "CreateLabel");
            }
        }

        /// <summary>
        /// Copies one price column into one or two others for every row of dt_EVA55, following the
        /// item order set in InitializeControls: ordinal 4 is Preis 1, 5 is Preis 2 and 6 is Preis
        /// 3. Example: item 2 sets dr[5] and dr[6] to dr[4], so a row with 0150/0120/0100 becomes
        /// 0150/0150/0150.
        /// </summary>
        private void cmbCopy_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                switch (cmbCopy.SelectedIndex)
                {
                    // 1 => 2
                    case 0:
                        if (dt_EVA55.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dt_EVA55.Rows)
                            {
                                dr[5] = dr[4];
                            }
                        }
                        break;

                    // 1 => 3
                    case 1:
                        if (dt_EVA55.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dt_EVA55.Rows)
                            {
                                dr[6] = dr[4];
                            }
                        }
                        break;

                    // 1 => 2/3
                    case 2:
                        if (dt_EVA55.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dt_EVA55.Rows)
                            {
                                dr[5] = dr[4];
                                dr[6] = dr[4];
                            }
                        }
                        break;

                    // 2 => 3
                    case 3:
                        if (dt_EVA55.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dt_EVA55.Rows)
                            {
                                dr[6] = dr[5];
                            }
                        }
                        break;

                    // 2 => 1
                    case 4:
                        if (dt_EVA55.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dt_EVA55.Rows)
                            {
                                dr[4] = dr[5];
                            }
                        }
                        break;

                    // 2 => 1/3
                    case 5:
                        if (dt_EVA55.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dt_EVA55.Rows)
                            {
                                dr[6] = dr[5];
                                dr[4] = dr[5];
                            }
                        }
                        break;

                    // 3 => 1
                    case 6:
                        if (dt_EVA55.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dt_EVA55.Rows)
                            {
                                dr[4] = dr[6];
                            }
                        }
                        break;

                    // 3 => 2
                    case 7:
                        if (dt_EVA55.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dt_EVA55.Rows)
                            {
                                dr[5] = dr[6];
                            }
                        }
                        break;

                    // 3 => 1/2
                    case 8:
                        if (dt_EVA55.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dt_EVA55.Rows)
                            {
                                dr[4] = dr[6];
                                dr[5] = dr[6];
                            }
                        }
                        break;
                }

                // The change grid is rebuilt straight from GetChanges; the rows are not compared
                // with dt_EVA55_Org here.
                if (dt_EVA55.Rows.Count > 0)
                {
                    dt_CHG_EVA55 = null;
                    dt_CHG_EVA55 = dt_EVA55.GetChanges();
                    if (dt_CHG_EVA55 != null)
                    {
                        dgCHG_EVA55.DataSource = dt_CHG_EVA55;
                    }
                    else
                        dgCHG_EVA55.DataSource = null;
                    ConfigureDatagrids();
                    // Resetting to -1 raises this handler once more. No case matches -1, the
                    // change grid is refreshed again, and setting -1 again raises nothing because
                    // the index does not change. The reset also lets the user pick the same item
                    // again.
                    cmbCopy.SelectedIndex = -1;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 1880, "cmbCopy_SelectedIndexChanged");
                Globals.GetErrorMessageBox(ex, "frmEVA55", "cmbCopy_SelectedIndexChanged");
            }
        }
        #endregion

        #region *** COMBO_SelectedIndexChanged ***
        private void cmbMA5_PLCD_01_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored until InitializeControls has stored a starting value; after that, each pick
            // writes the chosen entry's Value into dt_EVA50.
            if (this.iniVal.MA5_PLCD_01 != null)
            {
                setMA5_PLCD_01(((MA5_PLCD_01)cmbMA5_PLCD_01.SelectedItem).Value.ToString());
            }
        }

        private void cmbMA5_PLCD_02_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same guard for the second selector, whose value goes to ordinal column 4.
            if (this.iniVal.MA5_PLCD_02 != null)
            {
                setMA5_PLCD_02(((MA5_PLCD_02)cmbMA5_PLCD_02.SelectedItem).Value.ToString());
            }
        }
        #endregion

        #region *** Machine design Click ***
        /// <summary>
        /// Item type for the first selector: Name is the text shown, Value is written to dt_EVA50,
        /// and EVA_50_Description labels the box.
        /// </summary>
        public class MA5_PLCD_01
        {
            public string EVA_50_Description { get; } = "Benutzte Preisliste Cash";
            public string EVA_50_Key { get; } = "MA5*PLCD*01";
            public string Name { get; set; }
            public string Value { get; set; }
        }

        /// <summary>
        /// Same shape as MA5_PLCD_01, used for the second selector.
        /// </summary>
        public class MA5_PLCD_02
        {
            public string EVA_50_Description { get; } = "Benutzte Preisliste Card";
            public string EVA_50_Key { get; } = "MA5*PLCD*02";
            public string Name { get; set; }
            public string Value { get; set; }
        }

        /// <summary>
        /// frmDesign receives the live dt_EVA55 instance, not a copy, so the prices it transfers
        /// are taken into the change grid afterwards.
        /// </summary>
        private void CmdDesign_Click(object sender, EventArgs e)
        {
            frmDesign frmDesign = new frmDesign(dt_EVA55)
            {
                StartPosition = FormStartPosition.CenterParent
            };

            // ShowDialog blocks until frmDesign closes, so the HandleChanges call below sees
            // everything it changed.
            frmDesign.ShowDialog(this);
            HandleChanges();
        }
        #endregion

        /// <summary>
        /// Reloads EVA 55, EVA 50 and the selectors only when ExistsPendingJob returns false, that
        /// is when the check succeeded and found no job. With jobs pending, or when the check
        /// fails, at most the label text changes.
        /// </summary>
        private void cmdReload_Click(object sender, EventArgs e)
        {
            try
            {
                if (!ExistsPendingJob())
                {
                    ReadEva55_DirectOnline();
                    ReadEva50_DirectOnline();
                    InitializeControls();
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 2028, "cmdReload_Click");
                Globals.GetErrorMessageBox(ex, "frmEVA55", "cmdReload_Click");
            }
        }
    }
}
