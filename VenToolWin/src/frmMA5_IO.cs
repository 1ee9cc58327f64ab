/*
 * Edits the MA5 input/output rows inside a DataTable that the caller passes in and keeps sharing.
 * Rows whose Column1 is 'MA5' and Column2 is 'IO' are copied into a working table, padded to ten
 * rows and bound to the upper grid. Selecting a row loads its columns 3 to 10 into the combos.
 * Each combo change writes a code back into the working row and rebuilds a second grid listing
 * rows with pending edits. Save copies the rows back into the shared table by column 0. Template
 * files can seed or replace the rows, and isLoading mutes handlers during rebuilds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace VenToolWin
{
    public partial class frmMA5_IO : Form
    {
        /// <summary>
        /// Shared table from the caller; MA5/IO rows are read from it and saved rows written back
        /// into it, so the caller sees every change on the same object.
        /// </summary>
        DataTable dt_EVA;
        /// <summary>
        /// Rows of the working table with pending edits, rebuilt by GetChanges and bound to
        /// dgv_Changes; cmdSave_Click saves only while this is non-null.
        /// </summary>
        DataTable dt_CHG;
        /// <summary>
        /// Working copy of the MA5/IO rows, rebuilt from dt_EVA by fillMA5_IO_Values_DataTables;
        /// the grid and every set_MA5_IO_ method operate on it, not on dt_EVA.
        /// </summary>
        DataTable dt_MA5_IO;
        /// <summary>
        /// Used to count the columns of a template file's lines before they are loaded.
        /// </summary>
        DataTableCS dtc = new DataTableCS();
        /// <summary>
        /// Checked by each set_MA5_IO_ method before HandleChanges runs; Fill_dgvMA5 sets it to
        /// true.
        /// </summary>
        bool bolHandleChanges = true;
        /// <summary>
        /// True while grids and lists are rebuilt, so dgvMA5_SelectionChanged and
        /// cmbTemplates_SelectedIndexChanged return without acting on half-filled data.
        /// </summary>
        bool isLoading = false;

        /// <summary>
        /// Values loaded into the combos for the current row. Each property stays null until its
        /// own combo has been set, which keeps the combo handlers from writing a programmatic
        /// selection back into the row.
        /// </summary>
        InitialValues iniVal = new InitialValues();

        /// <summary>
        /// Per-name row counts, rebuilt in Fill_dgvMA5 to decide which inputs the padding rows
        /// receive.
        /// </summary>
        IO IOS = new IO();

        /// <summary>
        /// Takes the shared table; the constructor only checks license and permissions and keeps
        /// the reference, while all loading happens in frmMA5_IO_Load.
        /// </summary>
        public frmMA5_IO(ref DataTable p_dt_EVA)
        {
            InitializeComponent();

            try
            {
                // check license
                if (Globals.GetLicense() == "")
                    this.Close();

                Globals.HandlePermissions(this, toolTip1, true);

                // Only the reference is stored, so later row edits and additions land in the
                // caller's table.
                this.dt_EVA = p_dt_EVA;
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmMA5_IO", "frmMA5_IO", "");
            }
        }

        #region MA5_IO_1 - I1, I2, I3, I4, O1, O2

        /// <summary>
        /// Item type for the Input/Output combo: Name is the shown text, Value the text stored in
        /// column 3 of a row.
        /// </summary>
        public class MA5_IO_1
        {
            public string Name { get; set; }
            public string Value { get; set; }
        }

        #endregion

        #region MA5_IO_2 - "Keine", "Tür", "Kasse", "Service", "Befüllung", "Probeverkäufe", "Freiverkäufe", "Schwellwertsensor"

        /// <summary>
        /// Item type for the Funktion combo; Value holds the numeric code written to column 4.
        /// </summary>
        public class MA5_IO_2
        {
            public string Name { get; set; }
            public string Value { get; set; }
        }

        #endregion

        #region MA5_IO_3 - "Keine", "Tür auf", "Kasse auf", "Befüllung", "EVA Liste 1", "Tubeninventur", "Tür zu", "Kasse zu", "EVA Liste 50", "Probeverkauf an", "Probeverkauf aus", "Freiverkauf an", "Freiverkauf aus", "Schwellwert überschritten", "Schwellwert unterschritten"

        /// <summary>
        /// Item type for Melde Aktion 1, whose codes go to column 5; MA5_IO_4 and MA5_IO_5 carry
        /// the same names and codes for columns 6 and 7.
        /// </summary>
        public class MA5_IO_3
        {
            public string Name { get; set; }
            public string Value { get; set; }
        }

        #endregion

        #region MA5_IO_4 - "Keine", "Tür auf", "Kasse auf", "Befüllung", "EVA Liste 1", "Tubeninventur", "Tür zu", "Kasse zu", "EVA Liste 50", "Probeverkauf an", "Probeverkauf aus", "Freiverkauf an", "Freiverkauf aus", "Schwellwert überschritten", "Schwellwert unterschritten"

        public class MA5_IO_4
        {
            public string Name { get; set; }
            public string Value { get; set; }
        }

        #endregion

        #region MA5_IO_5 - "Keine", "Tür auf", "Kasse auf", "Befüllung", "EVA Liste 1", "Tubeninventur", "Tür zu", "Kasse zu", "EVA Liste 50", "Probeverkauf an", "Probeverkauf aus", "Freiverkauf an", "Freiverkauf aus", "Schwellwert überschritten", "Schwellwert unterschritten"

        public class MA5_IO_5
        {
            public string Name { get; set; }
            public string Value { get; set; }
        }

        #endregion

        #region MA5_IO_6 - "mit Start Meldung. Pegel LOW", "mit Start Meldung. Pegel HIGH", "ohne Start Meldung. Pegel LOW", "ohne Start Meldung. Pegel HIGH"

        /// <summary>
        /// Item type for the Mode combo; its codes 0 to 3 go to column 8.
        /// </summary>
        public class MA5_IO_6
        {
            public string Name { get; set; }
            public string Value { get; set; }
        }

        #endregion

        #region MA5_IO_7 - "500 ms", "1 sec", "2 sec", "3 sec"

        /// <summary>
        /// Item type for the Anti Prall combo; its codes 0 to 3 go to column 9.
        /// </summary>
        public class MA5_IO_7
        {
            public string Name { get; set; }
            public string Value { get; set; }
        }

        #endregion

        #region MA5_IO_8

        /// <summary>
        /// Item type for the hidden Erweiterung combo tied to column 10; FillComboBoxes builds no
        /// list of this type.
        /// </summary>
        public class MA5_IO_8
        {
            public string Name { get; set; }
            public string Value { get; set; }
        }

        #endregion

        #region Templates

        /// <summary>
        /// Item type for the template combo: Name is the file name, Value the full path, or "-1"
        /// for the placeholder entry.
        /// </summary>
        public class Templates
        {
            public string Name { get; set; }
            public string Value { get; set; }
        }

        #endregion

        #region IO/InitialValues

        /// <summary>
        /// Tallies of how many working rows use each input/output name; Fill_dgvMA5 counts all six,
        /// but only the four inputs decide the padding.
        /// </summary>
        public class IO
        {
            public int I1 { get; set; } = 0;
            public int I2 { get; set; } = 0;
            public int I3 { get; set; } = 0;
            public int I4 { get; set; } = 0;
            public int O1 { get; set; } = 0;
            public int O2 { get; set; } = 0;
        }

        /// <summary>
        /// Snapshot of the column values for the row last loaded by InitializeControls, one
        /// property per combo.
        /// </summary>
        public class InitialValues
        {
            public string MA5_IO_1 { get; set; }
            public string MA5_IO_2 { get; set; }
            public string MA5_IO_3 { get; set; }
            public string MA5_IO_4 { get; set; }
            public string MA5_IO_5 { get; set; }
            public string MA5_IO_6 { get; set; }
            public string MA5_IO_7 { get; set; }
            public string MA5_IO_8 { get; set; }
        }

        #endregion

        /// <summary>
        /// Order matters here: the grid must be bound before its first row can be selected, and the
        /// combos need their lists before InitializeControls can select values in them.
        /// </summary>
        private void frmMA5_IO_Load(object sender, EventArgs e)
        {
            try
            {
                // Binding the grid raises SelectionChanged; with this set, the handler skips
                // InitializeControls until the combo lists exist.
                isLoading = true;

                Fill_dgvMA5();
                LoadTemplates();
                FillComboBoxes();

                isLoading = false;

                // DataSource stays null when dt_EVA has no MA5/IO rows, and then there is no row 0
                // to select.
                if (dgvMA5.DataSource != null)
                {
                    this.dgvMA5.Rows[0].Selected = true;
                    // Called directly because SelectionChanged was muted while loading.
                    InitializeControls();
                }

                // Pressing Enter on the form triggers Save.
                AcceptButton = this.cmdSave;
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmMA5_IO", System.Reflection.MethodInfo.GetCurrentMethod().Name, "");
            }
        }

        /// <summary>
        /// Fills the template combo from the files in the MA5_IO_Templates folder beside the
        /// executable, creating the folder when it is missing. With no files present the combo gets
        /// no data source at all.
        /// </summary>
        private void LoadTemplates()
        {
            try
            {
                string strPath = Application.StartupPath + @"\MA5_IO_Templates";

                // check if MA5_IO_Templates-Folder is there
                if (!Directory.Exists(strPath))
                {
                    Directory.CreateDirectory(strPath);
                }

                List<Templates> lstTemplates = new List<Templates>();

                // check Directory for Templates
                if (Directory.GetFiles(strPath).Count() > 0)
                {
                    // Placeholder first, with value "-1", which cmbTemplates_SelectedIndexChanged
                    // treats as no template chosen.
                    lstTemplates.Add(new Templates
                    {
                        Name = "<Bitte Template auswählen>",
                        Value = "-1"
                    });

                    // add all files to cmb
                    foreach (string s in Directory.GetFiles(strPath))
                    {
                        // Name keeps only the part after the last backslash, e.g.
                        // '...\MA5_IO_Templates\std.txt' becomes 'std.txt'; Value keeps the full
                        // path for File.ReadAllLines.
                        lstTemplates.Add(new Templates
                        {
                            Name = s.Substring(s.LastIndexOf('\\') + 1),
                            Value = s
                        });
                    }

                    Globals.SetCMB_Datasource(cmbTemplates, lstTemplates);

                    // Starts on the placeholder; isLoading is true during form load, so this
                    // selection change loads nothing.
                    cmbTemplates.SelectedValue = "-1";
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmMA5_IO", System.Reflection.MethodInfo.GetCurrentMethod().Name, "");
            }
        }

        /// <summary>
        /// Builds the fixed choice lists for combos 1 to 7. The Value strings must equal the text
        /// stored in columns 3 to 9, since InitializeControls selects items by the row's stored
        /// text.
        /// </summary>
        private void FillComboBoxes()
        {
            #region MA5_IO1

            // Names serve as both text and value; Fill_dgvMA5 counts rows by these same strings.
            List<MA5_IO_1> lstMA5_IO_1 = new List<MA5_IO_1>
            {
                new MA5_IO_1 { Name = "I1", Value = "I1" },
                new MA5_IO_1 { Name = "I2", Value = "I2" },
                new MA5_IO_1 { Name = "I3", Value = "I3" },
                new MA5_IO_1 { Name = "I4", Value = "I4" },
                new MA5_IO_1 { Name = "O1", Value = "O1" },
                new MA5_IO_1 { Name = "O2", Value = "O2" },
            };

            Globals.SetCMB_Datasource(cmb_MA5_IO_1, lstMA5_IO_1);

            #endregion

            #region MA5_IO_2

            // Funktion codes run 0 to 7 in list order.
            List<MA5_IO_2> lstMA5_IO_2 = new List<MA5_IO_2>
            {
                new MA5_IO_2 { Name = "Keine", Value = "0" },
                new MA5_IO_2 { Name = "Tür", Value = "1" },
                new MA5_IO_2 { Name = "Kasse", Value = "2" },
                new MA5_IO_2 { Name = "Service", Value = "3" },
                new MA5_IO_2 { Name = "Befüllung", Value = "4" },
                new MA5_IO_2 { Name = "Probeverkäufe", Value = "5" },
                new MA5_IO_2 { Name = "Freiverkäufe", Value = "6" },
                new MA5_IO_2 { Name = "Schwellwertsensor", Value = "7" }
            };

            Globals.SetCMB_Datasource(cmb_MA5_IO_2, lstMA5_IO_2);

            #endregion

            #region MA5_IO_3

            // Codes 0 to 14; the same names and codes are repeated as new objects for Melde Aktion
            // 2 and 3 below.
            List<MA5_IO_3> lstMA5_IO_3 = new List<MA5_IO_3>
            {
                new MA5_IO_3 { Name = "Keine", Value = "0" },
                new MA5_IO_3 { Name = "Tür auf", Value = "1" },
                new MA5_IO_3 { Name = "Kasse auf", Value = "2" },
                new MA5_IO_3 { Name = "Befüllung", Value = "3" },
                new MA5_IO_3 { Name = "EVA Liste 1", Value = "4" },
                new MA5_IO_3 { Name = "Tubeninventur", Value = "5" },
                new MA5_IO_3 { Name = "Tür zu", Value = "6" },
                new MA5_IO_3 { Name = "Kasse zu", Value = "7" },
                new MA5_IO_3 { Name = "EVA Liste 50", Value = "8" },
                new MA5_IO_3 { Name = "Probeverkauf an", Value = "9" },
                new MA5_IO_3 { Name = "Probeverkauf aus", Value = "10" },
                new MA5_IO_3 { Name = "Freiverkauf an", Value = "11" },
                new MA5_IO_3 { Name = "Freiverkauf aus", Value = "12" },
                new MA5_IO_3 { Name = "Schwellwert überschritten", Value = "13" },
                new MA5_IO_3 { Name = "Schwellwert unterschritten", Value = "14" }
            };

            Globals.SetCMB_Datasource(cmb_MA5_IO_3, lstMA5_IO_3);

            #endregion

            #region MA5_IO_4

            List<MA5_IO_4> lstMA5_IO_4 = new List<MA5_IO_4>
            {
                new MA5_IO_4 { Name = "Keine", Value = "0" },
                new MA5_IO_4 { Name = "Tür auf", Value = "1" },
                new MA5_IO_4 { Name = "Kasse auf", Value = "2" },
                new MA5_IO_4 { Name = "Befüllung", Value = "3" },
                new MA5_IO_4 { Name = "EVA Liste 1", Value = "4" },
                new MA5_IO_4 { Name = "Tubeninventur", Value = "5" },
                new MA5_IO_4 { Name = "Tür zu", Value = "6" },
                new MA5_IO_4 { Name = "Kasse zu", Value = "7" },
                new MA5_IO_4 { Name = "EVA Liste 50", Value = "8" },
                new MA5_IO_4 { Name = "Probeverkauf an", Value = "9" },
                new MA5_IO_4 { Name = "Probeverkauf aus", Value = "10" },
                new MA5_IO_4 { Name = "Freiverkauf an", Value = "11" },
                new MA5_IO_4 { Name = "Freiverkauf aus", Value = "12" },
                new MA5_IO_4 { Name = "Schwellwert überschritten", Value = "13" },
                new MA5_IO_4 { Name = "Schwellwert unterschritten", Value = "14" }
            };

            Globals.SetCMB_Datasource(cmb_MA5_IO_4, lstMA5_IO_4);

            #endregion

            #region MA5_IO_5

            List<MA5_IO_5> lstMA5_IO_5 = new List<MA5_IO_5>
            {
                new MA5_IO_5 { Name = "Keine", Value = "0" },
                new MA5_IO_5 { Name = "Tür auf", Value = "1" },
                new MA5_IO_5 { Name = "Kasse auf", Value = "2" },
                new MA5_IO_5 { Name = "Befüllung", Value = "3" },
                new MA5_IO_5 { Name = "EVA Liste 1", Value = "4" },
                new MA5_IO_5 { Name = "Tubeninventur", Value = "5" },
                new MA5_IO_5 { Name = "Tür zu", Value = "6" },
                new MA5_IO_5 { Name = "Kasse zu", Value = "7" },
                new MA5_IO_5 { Name = "EVA Liste 50", Value = "8" },
                new MA5_IO_5 { Name = "Probeverkauf an", Value = "9" },
                new MA5_IO_5 { Name = "Probeverkauf aus", Value = "10" },
                new MA5_IO_5 { Name = "Freiverkauf an", Value = "11" },
                new MA5_IO_5 { Name = "Freiverkauf aus", Value = "12" },
                new MA5_IO_5 { Name = "Schwellwert überschritten", Value = "13" },
                new MA5_IO_5 { Name = "Schwellwert unterschritten", Value = "14" }
            };

            Globals.SetCMB_Datasource(cmb_MA5_IO_5, lstMA5_IO_5);

            #endregion

            #region MA5_IO_6

            // Mode codes 0 to 3 combine start message on or off with LOW or HIGH level.
            List<MA5_IO_6> lstMA5_IO_6 = new List<MA5_IO_6>
            {
                new MA5_IO_6 { Name = "mit Start Meldung. Pegel LOW", Value = "0" },
                new MA5_IO_6 { Name = "mit Start Meldung. Pegel HIGH", Value = "1" },
                new MA5_IO_6 { Name = "ohne Start Meldung. Pegel LOW", Value = "2" },
                new MA5_IO_6 { Name = "ohne Start Meldung. Pegel HIGH", Value = "3" }
            };

            Globals.SetCMB_Datasource(cmb_MA5_IO_6, lstMA5_IO_6);

            #endregion

            #region MA5_IO_7

            // Anti Prall codes: 0 is 500 ms, 1 to 3 stand for 1 to 3 seconds.
            List<MA5_IO_7> lstMA5_IO_7 = new List<MA5_IO_7>
            {
                new MA5_IO_7 { Name = "500 ms", Value = "0" },
                new MA5_IO_7 { Name = "1 sec", Value = "1" },
                new MA5_IO_7 { Name = "2 sec", Value = "2" },
                new MA5_IO_7 { Name = "3 sec", Value = "3" }
            };

            Globals.SetCMB_Datasource(cmb_MA5_IO_7, lstMA5_IO_7);

            #endregion
        }

        /// <summary>
        /// Loads the current grid row into the combos. The row is found by the ROW_ID in grid cell
        /// 0, and columns 3 to 10 map in order to combos 1 to 8.
        /// </summary>
        private void InitializeControls()
        {
            try
            {
                // Cell 0 holds ROW_ID and is cast straight to int, so that column must carry int
                // values.
                int ROW_ID = (int)dgvMA5.CurrentRow.Cells[0].Value;

                // Falls back to the shared table when no working copy exists yet.
                if (dt_MA5_IO == null)
                    dt_MA5_IO = dt_EVA;

                // ROW_ID is expected to be unique; only the first match is used.
                DataRow[] dr_Search = dt_MA5_IO.Select("ROW_ID = " + ROW_ID);

                DataRow dr_MA5_IO = dr_Search[0];

                string value;

                // A fresh, all-null snapshot makes each combo handler skip while its combo is set
                // below, because each property is filled only after its SelectedValue has been
                // assigned.
                iniVal = null;
                iniVal = new InitialValues();

                if (dr_Search.Count() > 0)
                {
                    value = dr_MA5_IO.ItemArray[3].ToString();
                    // Setting SelectedValue raises cmb_MA5_IO_1_SelectedIndexChanged, which sees
                    // iniVal.MA5_IO_1 still null and writes nothing back.
                    cmb_MA5_IO_1.SelectedValue = value;
                    // Only now is the snapshot filled, so later user changes in this combo pass
                    // the handler's null check.
                    iniVal.MA5_IO_1 = value;
                }
                else
                    cmb_MA5_IO_1.SelectedIndex = -1;

                value = "";
                if (dr_Search.Count() > 0)
                {
                    value = dr_MA5_IO.ItemArray[4].ToString();
                    cmb_MA5_IO_2.SelectedValue = value;
                    iniVal.MA5_IO_2 = value;
                }
                else
                    cmb_MA5_IO_2.SelectedIndex = -1;

                value = "";
                if (dr_Search.Count() > 0)
                {
                    value = dr_MA5_IO.ItemArray[5].ToString();
                    cmb_MA5_IO_3.SelectedValue = value;
                    iniVal.MA5_IO_3 = value;
                }
                else
                    cmb_MA5_IO_3.SelectedIndex = -1;

                value = "";
                if (dr_Search.Count() > 0)
                {
                    value = dr_MA5_IO.ItemArray[6].ToString();
                    cmb_MA5_IO_4.SelectedValue = value;
                    iniVal.MA5_IO_4 = value;
                }
                else
                    cmb_MA5_IO_4.SelectedIndex = -1;

                value = "";
                if (dr_Search.Count() > 0)
                {
                    value = dr_MA5_IO.ItemArray[7].ToString();
                    cmb_MA5_IO_5.SelectedValue = value;
                    iniVal.MA5_IO_5 = value;
                }
                else
                    cmb_MA5_IO_5.SelectedIndex = -1;

                value = "";
                if (dr_Search.Count() > 0)
                {
                    value = dr_MA5_IO.ItemArray[8].ToString();
                    cmb_MA5_IO_6.SelectedValue = value;
                    iniVal.MA5_IO_6 = value;
                }
                else
                    cmb_MA5_IO_6.SelectedIndex = -1;

                value = "";
                if (dr_Search.Count() > 0)
                {
                    value = dr_MA5_IO.ItemArray[9].ToString();
                    cmb_MA5_IO_7.SelectedValue = value;
                    iniVal.MA5_IO_7 = value;
                }
                else
                    cmb_MA5_IO_7.SelectedIndex = -1;

                value = "";
                if (dr_Search.Count() > 0)
                {
                    value = dr_MA5_IO.ItemArray[10].ToString();
                    cmb_MA5_IO_8.SelectedValue = value;
                    iniVal.MA5_IO_8 = value;
                }
                else
                    cmb_MA5_IO_8.SelectedIndex = -1;
            }
            catch(Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                MessageBox.Show("hier stimmt was nicht  " + ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds the working table from dt_EVA, pads it to ten rows, and binds it to the upper
        /// grid with headers renamed and columns 11 to 17 hidden.
        /// </summary>
        private void Fill_dgvMA5()
        {
            try
            {
                bolHandleChanges = true;

                // Replaces dt_MA5_IO with a fresh copy, or null when dt_EVA has no MA5/IO rows, in
                // which case nothing is padded and the grid ends up unbound.
                fillMA5_IO_Values_DataTables();

                // check Count if there are less than 10 write the missing lines in
                if (dt_MA5_IO != null)
                {
                    // With more than ten rows iMissing below is negative and the loop adds
                    // nothing.
                    if (dt_MA5_IO.Rows.Count != 10)
                    {
                        // count all IOs
                        IOS = new IO();
                        // Counts rows per name in column 3; any other text falls through
                        // uncounted.
                        foreach (DataRow dr in dt_MA5_IO.Rows)
                        {
                            switch (dr.ItemArray[3].ToString())
                            {
                                case "I1":
                                    IOS.I1 += 1;
                                    break;
                                case "I2":
                                    IOS.I2 += 1;
                                    break;
                                case "I3":
                                    IOS.I3 += 1;
                                    break;
                                case "I4":
                                    IOS.I4 += 1;
                                    break;
                                case "O1":
                                    IOS.O1 += 1;
                                    break;
                                case "O2":
                                    IOS.O2 += 1;
                                    break;
                            }
                        }

                        // how many missing?
                        int iMissing = 10 - dt_MA5_IO.Rows.Count;
                        // Set once any row is added, so the working table is rebuilt afterwards.
                        bool bolMissing = false;

                        // insert rows until there are 10
                        for (int i = 0; i < iMissing; i++)
                        {
                            // create new row
                            DataRow dr = dt_EVA.NewRow();

                            // add INs
                            if (IOS.I4 < 3)
                            {
                                // Inputs are filled from I4 down to I1, each up to three rows.
                                // Example: four existing rows, none of them inputs, give six
                                // missing rows; the first three get I4 and the next three I3. If
                                // all four inputs already have three rows, column 3 stays unset.
                                dr[3] = "I4";
                                IOS.I4 += 1;
                            }
                            else if (IOS.I3 < 3)
                            {
                                dr[3] = "I3";
                                IOS.I3 += 1;
                            }
                            else if (IOS.I2 < 3)
                            {
                                dr[3] = "I2";
                                IOS.I2 += 1;
                            }
                            else if (IOS.I1 < 3)
                            {
                                dr[3] = "I1";
                                IOS.I1 += 1;
                            }

                            // add new row to other ValuesTables
                            dr[1] = "MA5";
                            dr[2] = "IO";
                            // Padding rows are tagged MA5/IO so the next filter finds them, and
                            // columns 4 to 10 start at code 0.
                            dr[4] = "0";
                            dr[5] = "0";
                            dr[6] = "0";
                            dr[7] = "0";
                            dr[8] = "0";
                            dr[9] = "0";
                            dr[10] = "0";

                            // Added to the shared table, so the caller's data grows by these rows
                            // even if Save is never pressed.
                            dt_EVA.Rows.Add(dr);

                            // Also copied into the working table, though the rebuild below
                            // replaces that table with a fresh copy taken from dt_EVA.
                            dt_MA5_IO.ImportRow(dr);

                            bolMissing = true;
                        }

                        // refresh dt
                        if (bolMissing)
                            fillMA5_IO_Values_DataTables();
                    }
                }

                dgvMA5.DataSource = null;
                dgvMA5.DataSource = dt_MA5_IO;

                if (dgvMA5.DataSource != null)
                {
                    bolHandleChanges = true;

                    // hide columns
                    dgvMA5.Columns[0].Visible = true;
                    // Each column from 11 to 17 is hidden only if the table has that many columns.
                    if (dgvMA5.ColumnCount >= 12)
                        dgvMA5.Columns[11].Visible = false;
                    if (dgvMA5.ColumnCount >= 13)
                        dgvMA5.Columns[12].Visible = false;
                    if (dgvMA5.ColumnCount >= 14)
                        dgvMA5.Columns[13].Visible = false;
                    if (dgvMA5.ColumnCount >= 15)
                        dgvMA5.Columns[14].Visible = false;
                    if (dgvMA5.ColumnCount >= 16)
                        dgvMA5.Columns[15].Visible = false;
                    if (dgvMA5.ColumnCount >= 17)
                        dgvMA5.Columns[16].Visible = false;
                    if (dgvMA5.ColumnCount >= 18)
                        dgvMA5.Columns[17].Visible = false;

                    // rename columns
                    dgvMA5.Columns[3].HeaderText = "Input/Output";
                    dgvMA5.Columns[4].HeaderText = "Funktion";
                    dgvMA5.Columns[5].HeaderText = "Melde Aktion 1";
                    dgvMA5.Columns[6].HeaderText = "Melde Aktion 2";
                    dgvMA5.Columns[7].HeaderText = "Melde Aktion 3";
                    dgvMA5.Columns[8].HeaderText = "Mode";
                    dgvMA5.Columns[9].HeaderText = "Anti Prall";
                    dgvMA5.Columns[10].HeaderText = "Erweiterung";
                }

                bolHandleChanges = true;
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmMA5_IO", System.Reflection.MethodInfo.GetCurrentMethod().Name, "");
            }
        }

        /// <summary>
        /// Copies the MA5/IO rows of dt_EVA, sorted by Column3, into a new standalone table in
        /// dt_MA5_IO; with no matching rows dt_MA5_IO stays null.
        /// </summary>
        private void fillMA5_IO_Values_DataTables()
        {
            try
            {
                // Nulled first so an empty or failed select leaves no stale table behind.
                dt_MA5_IO = null;

                // CopyToDataTable makes new rows, so edits to dt_MA5_IO do not reach dt_EVA until
                // cmdSave_Click writes them back.
                DataRow[] dr_Search = dt_EVA.Select("Column1 = 'MA5'and Column2 = 'IO'", "Column3 ASC");

                // fill datatable for Members
                if (dr_Search.Count() > 0)
                    dt_MA5_IO = dr_Search.CopyToDataTable();
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmMA5_IO", System.Reflection.MethodInfo.GetCurrentMethod().Name, "");
            }
        }

        /// <summary>
        /// Follows the upper grid: reloads the combos for the new current row, rebuilds the changes
        /// grid, and highlights the same ROW_ID there if that row has pending edits.
        /// </summary>
        private void dgvMA5_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Skipped while grids are being refilled. Rebinding raises SelectionChanged before
                // the combo lists and rows are ready.
                // Mono: also raises it without a current row while the grid is being unbound.
                if (!isLoading && dgvMA5.CurrentRow != null)
                {
                    InitializeControls();

                    // Select row in dgv_Changes as well
                    GetChanges();

                    if (dgv_Changes.Rows.Count > 0)
                    {
                        // Rows are matched as text against the Row_ID column of the changes grid.
                        string strROW_ID = dgvMA5.CurrentRow.Cells[0].Value.ToString();

                        foreach (DataGridViewRow r in dgv_Changes.Rows)
                        {
                            if (r.Cells["Row_ID"].Value.ToString() == strROW_ID)
                            {
                                // dgv_Changes is single-select, so setting CurrentCell moves its
                                // selection to this row.
                                dgv_Changes.Rows[r.Index].Selected = true;
                                dgv_Changes.CurrentCell = dgv_Changes.Rows[r.Index].Cells["Row_ID"];
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmMA5_IO", System.Reflection.MethodInfo.GetCurrentMethod().Name, "");
            }
        }

        /// <summary>
        /// Loads the selected template file into the shared table. An empty shared table gets the
        /// file's lines appended and the combo lists rebuilt; otherwise the existing MA5/IO rows
        /// are removed first and replaced by the file's lines. The placeholder "-1" and changes
        /// during loading do nothing.
        /// </summary>
        private void cmbTemplates_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!isLoading)
                {
                    if (cmbTemplates.SelectedValue.ToString() != "-1")
                    {
                        // Both grids are unbound before the tables underneath them change.
                        dgvMA5.DataSource = null;
                        dgv_Changes.DataSource = null;

                        if ((dt_EVA == null) || (dt_EVA.Rows.Count == 0))
                        {
                            // Each line of the file becomes one row.
                            string[] strRowContent = File.ReadAllLines(cmbTemplates.SelectedValue.ToString());
                            int iNumberOfCols = dtc.GetNumberOfCols(strRowContent);

                            FillDataTable(strRowContent, iNumberOfCols);
                            
                            // The working table points at the shared table until Fill_dgvMA5
                            // rebuilds it as a filtered copy.
                            dt_MA5_IO = dt_EVA;

                            // Mutes SelectionChanged while the grid is rebound; row 0 is then
                            // loaded explicitly below.
                            isLoading = true;

                            Fill_dgvMA5();
                            FillComboBoxes();

                            isLoading = false;

                            if (dgvMA5.DataSource != null)
                            {
                                this.dgvMA5.Rows[0].Selected = true;
                                InitializeControls();
                            }

                            dgv_Changes.DataSource = null;
                            // Recomputes pending edits of the rebuilt working table without
                            // rebinding dgv_Changes, which stays empty until the next edit or
                            // selection.
                            dt_CHG = dt_MA5_IO.GetChanges();
                        }
                        else
                        {
                            string[] strRowContent = File.ReadAllLines(cmbTemplates.SelectedValue.ToString());
                            int iNumberOfCols = dtc.GetNumberOfCols(strRowContent);

                            // With append false, the existing MA5/IO rows are deleted before the
                            // template's lines are added.
                            FillDataTable(strRowContent, iNumberOfCols, false);
                            
                            isLoading = true;

                            Fill_dgvMA5();

                            isLoading = false;

                            if (dgvMA5.DataSource != null)
                            {
                                this.dgvMA5.Rows[0].Selected = true;
                                InitializeControls();
                            }

                            dgv_Changes.DataSource = null;
                            dt_CHG = dt_MA5_IO.GetChanges();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmMA5_IO", System.Reflection.MethodInfo.GetCurrentMethod().Name, "");
            }
        }

        /// <summary>
        /// Turns each '*'-separated line into a new dt_EVA row, field k going to column k, so
        /// column 0 keeps the table's own default. Example: 'MA5*IO*I1*1*4*0*0*0*0*0' fills columns
        /// 1 to 10 with MA5, IO, I1 and then the codes. A line with more fields than the table has
        /// columns throws, and lines before it stay added.
        /// </summary>
        private void FillDataTable(string[] RowContentString, int NumberOfCols, bool append = true)
        {
            #region Fill Members DataTable

            try
            {
                // clear MA5_IO content
                if (!append)
                {
                    // The removal loop runs over this array rather than dt_EVA.Rows, so rows can
                    // be removed while iterating.
                    DataRow[] searchResult = dt_EVA.Select("Column1 = 'MA5'and Column2 = 'IO'", "Column3 ASC");

                    foreach (DataRow dr in searchResult)
                    {
                        // Rows.Remove takes the row out of the table entirely rather than marking
                        // it deleted, so it never shows up as a pending change.
                        dt_EVA.Rows.Remove(dr);
                    }
                }
                
                // add MA5_IO content
                foreach (string str in RowContentString)
                {
                    DataRow dr = dt_EVA.NewRow();

                    string[] arrRow = str.Split('*');

                    // Starts at 1 because column 0 holds ROW_ID.
                    int i = 1;

                    foreach (string s in arrRow)
                    {
                        dr[i] = s;
                        i += 1;
                    }

                    dt_EVA.Rows.Add(dr);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmMA5_IO", System.Reflection.MethodInfo.GetCurrentMethod().Name, "");
            }

            #endregion
        }

        /// <summary>
        /// Writes the Input/Output choice into the current row. Runs only when a grid row is
        /// current, the combo has an item, and iniVal.MA5_IO_1 is recorded, which excludes the
        /// programmatic selection made inside InitializeControls.
        /// </summary>
        private void cmb_MA5_IO_1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (dgvMA5.CurrentRow != null)
                {
                    // The single & evaluates both null checks; with no side effects the result
                    // equals that of &&.
                    if ((iniVal.MA5_IO_1 != null) & (cmb_MA5_IO_1.SelectedItem != null))
                    {
                        // The bound item comes from the list built in FillComboBoxes, so the cast
                        // matches that list's type.
                        MA5_IO_1 val = (MA5_IO_1)this.cmb_MA5_IO_1.SelectedItem;

                        String value = val.Value.ToString();

                        set_MA5_IO_1(value);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmMA5_IO", System.Reflection.MethodInfo.GetCurrentMethod().Name, "");
            }
        }

        /// <summary>
        /// Same pattern as combo 1, for Funktion in column 4.
        /// </summary>
        private void cmb_MA5_IO_2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (dgvMA5.CurrentRow != null)
                {
                    if ((iniVal.MA5_IO_2 != null) & (cmb_MA5_IO_2.SelectedItem != null))
                    {
                        MA5_IO_2 val = (MA5_IO_2)this.cmb_MA5_IO_2.SelectedItem;

                        String value = val.Value.ToString();

                        set_MA5_IO_2(value);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmMA5_IO", System.Reflection.MethodInfo.GetCurrentMethod().Name, "");
            }
        }

        /// <summary>
        /// Same pattern, for Melde Aktion 1 in column 5.
        /// </summary>
        private void cmb_MA5_IO_3_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (dgvMA5.CurrentRow != null)
                {
                    if ((iniVal.MA5_IO_3 != null) & (cmb_MA5_IO_3.SelectedItem != null))
                    {
                        MA5_IO_3 val = (MA5_IO_3)this.cmb_MA5_IO_3.SelectedItem;

                        String value = val.Value.ToString();

                        set_MA5_IO_3(value);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmMA5_IO", System.Reflection.MethodInfo.GetCurrentMethod().Name, "");
            }
        }

        /// <summary>
        /// Same pattern, for Melde Aktion 2 in column 6.
        /// </summary>
        private void cmb_MA5_IO_4_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (dgvMA5.CurrentRow != null)
                {
                    if ((iniVal.MA5_IO_4 != null) & (cmb_MA5_IO_4.SelectedItem != null))
                    {
                        MA5_IO_4 val = (MA5_IO_4)this.cmb_MA5_IO_4.SelectedItem;

                        String value = val.Value.ToString();

                        set_MA5_IO_4(value);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmMA5_IO", System.Reflection.MethodInfo.GetCurrentMethod().Name, "");
            }
        }

        /// <summary>
        /// Same pattern, for Melde Aktion 3 in column 7.
        /// </summary>
        private void cmb_MA5_IO_5_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (dgvMA5.CurrentRow != null)
                {
                    if ((iniVal.MA5_IO_5 != null) & (cmb_MA5_IO_5.SelectedItem != null))
                    {
                        MA5_IO_5 val = (MA5_IO_5)this.cmb_MA5_IO_5.SelectedItem;

                        String value = val.Value.ToString();

                        set_MA5_IO_5(value);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmMA5_IO", System.Reflection.MethodInfo.GetCurrentMethod().Name, "");
            }
        }

        /// <summary>
        /// Same pattern, for Mode in column 8.
        /// </summary>
        private void cmb_MA5_IO_6_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (dgvMA5.CurrentRow != null)
                {
                    if ((iniVal.MA5_IO_6 != null) & (cmb_MA5_IO_6.SelectedItem != null))
                    {
                        MA5_IO_6 val = (MA5_IO_6)this.cmb_MA5_IO_6.SelectedItem;

                        String value = val.Value.ToString();

                        set_MA5_IO_6(value);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmMA5_IO", System.Reflection.MethodInfo.GetCurrentMethod().Name, "");
            }
        }

        /// <summary>
        /// Same pattern, for Anti Prall in column 9, with the try placed inside the current-row
        /// check.
        /// </summary>
        private void cmb_MA5_IO_7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (dgvMA5.CurrentRow != null)
            {
                try
                {
                    if ((iniVal.MA5_IO_7 != null) & (cmb_MA5_IO_7.SelectedItem != null))
                    {
                        MA5_IO_7 val = (MA5_IO_7)this.cmb_MA5_IO_7.SelectedItem;

                        String value = val.Value.ToString();

                        set_MA5_IO_7(value);
                    }
                }
                catch(Exception ex)
                {
                    Globals.GetErrorMessageBox(ex, "frmMA5_IO", System.Reflection.MethodInfo.GetCurrentMethod().Name, "");
                }
            }
        }

        private void cmb_MA5_IO_8_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (dgvMA5.CurrentRow != null)
                {
                    if ((iniVal.MA5_IO_8 != null) & (cmb_MA5_IO_8.SelectedItem != null))
                    {
                        MA5_IO_8 val = (MA5_IO_8)this.cmb_MA5_IO_8.SelectedItem;

                        String value = val.Value.ToString();

                        set_MA5_IO_8(value);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmMA5_IO", System.Reflection.MethodInfo.GetCurrentMethod().Name, "");
            }
        }

        /// <summary>
        /// Writes an Input/Output name into column 3 of the working row holding the grid's current
        /// ROW_ID, then lets HandleChanges compare it with that row's original value.
        /// </summary>
        private void set_MA5_IO_1(string value)
        {
            try
            {
                // Cell 0 is converted to int and back to text for the filter, e.g. ROW_ID 7 gives
                // "ROW_ID = '7'".
                DataRow[] dr_Search = dt_MA5_IO.Select("ROW_ID = '" + Convert.ToInt32(dgvMA5.CurrentRow.Cells[0].Value).ToString() + "'");

                DataRow dr = dr_Search[0];

                // write value content and search text in dt
                dr[3] = value;

                // check what has changed - HandleChanges()
                if(bolHandleChanges)
                    HandleChanges(dr, dr[3, DataRowVersion.Original].ToString(), value);
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmMA5_IO", System.Reflection.MethodInfo.GetCurrentMethod().Name, "");
            }
        }

        /// <summary>
        /// Same as set_MA5_IO_1, for column 4, acting only when a row matches.
        /// </summary>
        private void set_MA5_IO_2(string value)
        {
            try
            {
                DataRow[] dr_Search = dt_MA5_IO.Select("ROW_ID = '" + Convert.ToInt32(dgvMA5.CurrentRow.Cells[0].Value).ToString() + "'");

                if (dr_Search.Count() > 0)
                {
                    DataRow dr = dr_Search[0];

                    // write value content and search text in dt
                    dr[4] = value;

                    // check what has changed - HandleChanges()
                    if (bolHandleChanges)
                        HandleChanges(dr, dr[4, DataRowVersion.Original].ToString(), value);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmMA5_IO", System.Reflection.MethodInfo.GetCurrentMethod().Name, "");
            }
        }

        /// <summary>
        /// Writes column 5 of the current working row.
        /// </summary>
        private void set_MA5_IO_3(string value)
        {
            try
            {
                DataRow[] dr_Search = dt_MA5_IO.Select("ROW_ID = '" + Convert.ToInt32(dgvMA5.CurrentRow.Cells[0].Value).ToString() + "'");

                // Acts only when exactly one row matches the ROW_ID.
                if (dr_Search.Count() == 1)
                {
                    DataRow dr = dr_Search[0];

                    // write value content and search text in dt
                    dr[5] = value;

                    // check what has changed - HandleChanges()
                    if (bolHandleChanges)
                        HandleChanges(dr, dr[5, DataRowVersion.Original].ToString(), value);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmMA5_IO", System.Reflection.MethodInfo.GetCurrentMethod().Name, "");
            }
        }

        /// <summary>
        /// Writes column 6 of the current working row.
        /// </summary>
        private void set_MA5_IO_4(string value)
        {
            try
            {
                DataRow[] dr_Search = dt_MA5_IO.Select("ROW_ID = '" + Convert.ToInt32(dgvMA5.CurrentRow.Cells[0].Value).ToString() + "'");

                if (dr_Search.Count() > 0)
                {
                    DataRow dr = dr_Search[0];

                    // write value content and search text in dt
                    dr[6] = value;

                    // check what has changed - HandleChanges()
                    if (bolHandleChanges)
                        HandleChanges(dr, dr[6, DataRowVersion.Original].ToString(), value);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmMA5_IO", System.Reflection.MethodInfo.GetCurrentMethod().Name, "");
            }
        }

        /// <summary>
        /// Writes column 7 of the current working row.
        /// </summary>
        private void set_MA5_IO_5(string value)
        {
            try
            {
                DataRow[] dr_Search = dt_MA5_IO.Select("ROW_ID = '" + Convert.ToInt32(dgvMA5.CurrentRow.Cells[0].Value).ToString() + "'");

                if (dr_Search.Count() > 0)
                {
                    DataRow dr = dr_Search[0];

                    // write value content and search text in dt
                    dr[7] = value;

                    // check what has changed - HandleChanges()
                    if (bolHandleChanges)
                        HandleChanges(dr, dr[7, DataRowVersion.Original].ToString(), value);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmMA5_IO", System.Reflection.MethodInfo.GetCurrentMethod().Name, "");
            }
        }

        /// <summary>
        /// Writes column 8 of the current working row.
        /// </summary>
        private void set_MA5_IO_6(string value)
        {
            try
            {
                DataRow[] dr_Search = dt_MA5_IO.Select("ROW_ID = '" + Convert.ToInt32(dgvMA5.CurrentRow.Cells[0].Value).ToString() + "'");

                if (dr_Search.Count() > 0)
                {
                    DataRow dr = dr_Search[0];

                    // write value content and search text in dt
                    dr[8] = value;

                    // check what has changed - HandleChanges()
                    if (bolHandleChanges)
                        HandleChanges(dr, dr[8, DataRowVersion.Original].ToString(), value);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmMA5_IO", System.Reflection.MethodInfo.GetCurrentMethod().Name, "");
            }
        }

        /// <summary>
        /// Writes column 9 of the current working row.
        /// </summary>
        private void set_MA5_IO_7(string value)
        {
            try
            {
                DataRow[] dr_Search = dt_MA5_IO.Select("ROW_ID = '" + Convert.ToInt32(dgvMA5.CurrentRow.Cells[0].Value).ToString() + "'");

                if (dr_Search.Count() > 0)
                {
                    DataRow dr = dr_Search[0];

                    // write value content and search text in dt
                    dr[9] = value;

                    // check what has changed - HandleChanges()
                    if (bolHandleChanges)
                        HandleChanges(dr, dr[9, DataRowVersion.Original].ToString(), value);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmMA5_IO", System.Reflection.MethodInfo.GetCurrentMethod().Name, "");
            }
        }

        /// <summary>
        /// Writes column 10 of the current working row.
        /// </summary>
        private void set_MA5_IO_8(string value)
        {
            try
            {
                DataRow[] dr_Search = dt_MA5_IO.Select("ROW_ID = '" + Convert.ToInt32(dgvMA5.CurrentRow.Cells[0].Value).ToString() + "'");

                if (dr_Search.Count() > 0)
                {
                    DataRow dr = dr_Search[0];

                    // write value content and search text in dt
                    dr[10] = value;

                    // check what has changed - HandleChanges()
                    if (bolHandleChanges)
                        HandleChanges(dr, dr[10, DataRowVersion.Original].ToString(), value);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmMA5_IO", System.Reflection.MethodInfo.GetCurrentMethod().Name, "");
            }
        }

        /// <summary>
        /// Decides whether an edit has been undone. When the new value equals the original,
        /// CheckChanges may revert the whole row; every call then rebuilds the changes grid.
        /// Example: Funktion starts at '1', the user picks '2' and the row is listed, then '1'
        /// again, every column matches and the row drops off the list.
        /// </summary>
        private void HandleChanges(DataRow dr, string initialVal, string value)
        {
            try
            {
                // initialVal = value -> Check Changes
                if (initialVal == value)
                {
                    CheckChanges(dr);
                }
                // initialVal != value -> GetChanges
                GetChanges();
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmMA5_IO", System.Reflection.MethodInfo.GetCurrentMethod().Name, "");
            }
        }

        /// <summary>
        /// Rebuilds dgv_Changes from the working table's pending edits, or unbinds it when there
        /// are none.
        /// </summary>
        private void GetChanges()
        {
            try
            {
                // DataTable.GetChanges returns null when no row is added, modified or deleted.
                dt_CHG = dt_MA5_IO.GetChanges();

                if (dt_CHG == null)
                    dgv_Changes.DataSource = null;

                else
                {
                    string strROW_ID = "";

                    foreach (DataRow dr in dt_CHG.Rows)
                    {
                        // Builds a comma list, e.g. rows 3 and 7 give '3,7,' before the trailing
                        // comma is cut.
                        strROW_ID += dr[0].ToString() + ",";
                    }

                    // The list is never empty here, since GetChanges returned a table with at
                    // least one row.
                    strROW_ID = strROW_ID.Substring(0, strROW_ID.Length - 1);

                    // The listed rows are read from dt_MA5_IO by ROW_ID, with their pending edits.
                    DataRow[] dr_Search = dt_MA5_IO.Select("ROW_ID IN (" + strROW_ID + ")");

                    dt_CHG = null;

                    // Copies the found rows into a fresh table, so the changes grid is not bound
                    // to dt_MA5_IO itself.
                    dt_CHG = dr_Search.CopyToDataTable();

                    dgv_Changes.DataSource = dt_CHG;

                    // hide columns 11 to 17, as far as the table has them (as in Fill_dgvMA5)
                    for (int i = 11; i < dgv_Changes.ColumnCount; i++)
                        dgv_Changes.Columns[i].Visible = false;

                    // rename columns
                    dgv_Changes.Columns[3].HeaderText = "Input/Output";
                    dgv_Changes.Columns[4].HeaderText = "Funktion";
                    dgv_Changes.Columns[5].HeaderText = "Melde Aktion 1";
                    dgv_Changes.Columns[6].HeaderText = "Melde Aktion 2";
                    dgv_Changes.Columns[7].HeaderText = "Melde Aktion 3";
                    dgv_Changes.Columns[8].HeaderText = "Mode";
                    dgv_Changes.Columns[9].HeaderText = "Anti Prall";
                    dgv_Changes.Columns[10].HeaderText = "Erweiterung";
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmMA5_IO", System.Reflection.MethodInfo.GetCurrentMethod().Name, "");
            }
        }

        /// <summary>
        /// Reverts a row when every column's current value matches its original as text, as after
        /// stepping back to the starting choices. Any column still differing keeps the row's edits.
        /// </summary>
        private void CheckChanges(DataRow dr)
        {
            try
            {
                bool bolAccept = false;

                for (int i = 0; i < dr.ItemArray.Length; i++)
                {
                    if (dr[i, DataRowVersion.Original].ToString() != dr[i, DataRowVersion.Current].ToString())
                    {
                        bolAccept = true;
                    }
                }

                if (!bolAccept)
                {
                    // RejectChanges restores the original values and marks the row unchanged, so
                    // GetChanges no longer returns it.
                    dr.RejectChanges();
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmMA5_IO", System.Reflection.MethodInfo.GetCurrentMethod().Name, "");
            }
        }

        /// <summary>
        /// Commits pending edits: accepts them in the working table, copies each working row into
        /// the dt_EVA row with the same column 0 value, then rebuilds the grid and reloads row 0.
        /// Does nothing while dt_CHG is null.
        /// </summary>
        private void cmdSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (dt_CHG != null)
                {
                    dgvMA5.CommitEdit(DataGridViewDataErrorContexts.Commit);

                    // isLoading mutes dgvMA5_SelectionChanged while the bound table's row states
                    // are accepted.
                    isLoading = true;
                    // Afterwards each working row is unchanged and its Original equals Current, so
                    // later edits compare against the saved values.
                    dt_MA5_IO.AcceptChanges();
                    isLoading = false;

                    DataRow[] dr_Search = dt_EVA.Select("Column1 = 'MA5'and Column2 = 'IO'", "Column3 ASC");

                    // Matching is by the text of column 0, scanning all of dt_EVA for each working
                    // row.
                    foreach (DataRow dr in dt_MA5_IO.Rows)
                    {
                        for (int i = 0; i < dt_EVA.Rows.Count; i++)
                        {
                            if (dr[0].ToString() == dt_EVA.Rows[i].ItemArray[0].ToString())
                            {
                                // Assigning ItemArray overwrites all columns of the shared row at
                                // once.
                                dt_EVA.Rows[i].ItemArray = dr.ItemArray;
                            }
                        }
                    }

                    isLoading = true;
                    // Rebuilds the working copy from the updated dt_EVA so the grid shows the
                    // saved values.
                    Fill_dgvMA5();
                    isLoading = false;

                    // Selection returns to row 0; combos and the changes grid are reloaded for it
                    // explicitly because SelectionChanged was muted.
                    this.dgvMA5.Rows[0].Selected = true;
                    InitializeControls();
                    GetChanges();
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmMA5_IO", System.Reflection.MethodInfo.GetCurrentMethod().Name, "");
            }
        }

        /// <summary>
        /// Wired to CellContentClick in the designer; takes no action.
        /// </summary>
        private void dgvMA5_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }
    }
}
