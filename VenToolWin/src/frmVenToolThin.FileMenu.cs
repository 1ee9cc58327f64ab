/*
 * Handles the file menu, the firmware and send commands, and input checks for several setting
 * boxes on the main form. Opening reads a text file, splits it into rows and loads them into the
 * shared table dt_EVA through LoadString. Saving writes either the whole table or only its pending
 * changes as star-separated lines through SaveFile. Sending goes either online through WR for the
 * current cube or for every cube in Globals.ListSelectedVencubesForMassUpdate, or offline over the
 * rS232 serial port. Globals.isOnlineMode picks the path, and TsmiOnline_Click flips it. The combo
 * and text handlers pass edited values to setter methods only after the matching iniVal field is
 * set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using SerialDLL;
using System.Linq;
using VenToolWin.Forms;

namespace VenToolWin
{
    public partial class frmVenToolThin : Form
    {   

        /// <summary>
        /// Passes the selected item's Value and the stored iniVal.MA5_DEV_01 to
        /// setComboTextAndCheckBoxValue as strings, along with the MA5/DEV keys. Appending an empty
        /// string turns each value into text. The null check keeps the handler idle until iniVal
        /// holds a value, for example while the combo is being filled. The number argument is 3 in
        /// each combo handler here and 4 in TxtMA5_GW95_02_TextChanged.
        /// </summary>
        private void CmbMA5_DEV_01_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                    if (iniVal.MA5_DEV_01 != null)
                    {
                        // With no selected item, the cast or the Value access throws, and the
                        // catch below reports it instead of letting it leave the event.
                        setComboTextAndCheckBoxValue(((MA5_DEV_01)(cmbMA5_DEV_01.SelectedItem)).Value + "", iniVal.MA5_DEV_01 + "", 3, Globals.const_EVAColumn1.MA5, Globals.const_EVAColumn2.DEV);
                    }
            }
            catch (Exception ex)
            {
                // Each catch in this form first writes the message to the error log and then shows
                // an error box tagged with the form and method name constant.
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, Globals.const_AppFormNames.frmVenToolThin, Globals.const_AppMethodNames.CmbMA5_DEV_01_SelectedIndexChanged);
            }
        }

        /// <summary>
        /// Same pattern as the DEV combo, keyed MA5/GW95, with iniVal.MA5_GW95_01 as the stored
        /// value.
        /// </summary>
        private void CmbMA5_GW95_01_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                    if (iniVal.MA5_GW95_01 != null)
                    {
                        setComboTextAndCheckBoxValue(((MA5_GW95_01)(cmbMA5_GW95_01.SelectedItem)).Value + "", iniVal.MA5_GW95_01 + "", 3, Globals.const_EVAColumn1.MA5, Globals.const_EVAColumn2.GW95);
                    }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, Globals.const_AppFormNames.frmVenToolThin, Globals.const_AppMethodNames.CmbMA5_GW95_01_SelectedIndexChanged);
            }
        }

        /// <summary>
        /// Same pattern keyed MA5/GW110, comparing against iniVal.MA5_GW110_01.
        /// </summary>
        private void CmbMA5_GW110_01_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                    if (iniVal.MA5_GW110_01 != null)
                    {
                        setComboTextAndCheckBoxValue(((MA5_GW110_01)(cmbMA5_GW110_01.SelectedItem)).Value + "", iniVal.MA5_GW110_01 + "", 3, Globals.const_EVAColumn1.MA5, Globals.const_EVAColumn2.GW110);
                    }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, Globals.const_AppFormNames.frmVenToolThin, Globals.const_AppMethodNames.CmbMA5_GW110_01_SelectedIndexChanged);
            }
        }

        /// <summary>
        /// The GW112 combo does not use the shared helper; its selected Value goes to
        /// setMA5_GW112_0_01 once iniVal.MA5_GW112_0_01 is set.
        /// </summary>
        private void cmbMA5_GW112_0_01_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                    if (iniVal.MA5_GW112_0_01 != null)
                    {
                        setMA5_GW112_0_01(((MA5_GW112_0_01)(cmbMA5_GW112_0_01.SelectedItem)).Value + "");
                    }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, Globals.const_AppFormNames.frmVenToolThin, Globals.const_AppMethodNames.cmbMA5_GW112_0_01_SelectedIndexChanged);
            }
        }

        /// <summary>
        /// Filters keystrokes according to the mode kept in the fifth field (index 4) of the first
        /// dt_EVA row for MA5/GW112/0. Mode "2" lets only digits and control keys such as Backspace
        /// through. Mode "1" also lets punctuation through, so a decimal separator can be typed.
        /// Any other mode, or no matching row, blocks every key. Setting e.Handled to true drops
        /// the key.
        /// </summary>
        private void txtMA5_GW112_0_02_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                DataRow[] foundRows;
                // DataTable.Select takes a filter expression and returns every matching row, or an
                // empty array when none match.
                foundRows = dt_EVA.Select("Column1 = 'MA5' AND Column2 = 'GW112' AND Column3 = '0'");
                if (foundRows.Count() > 0)
                {
                    System.Data.DataRow dr = foundRows[0];
                    if (dr[4].ToString() == "2")
                    {
                        if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
                            e.Handled = true;
                    }
                    else if (dr[4].ToString() == "1")
                    {
                        if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar) && !Char.IsPunctuation(e.KeyChar))
                            e.Handled = true;
                    }
                    else
                    {
                        // An unknown mode value also drops control keys, so the box cannot be
                        // edited from the keyboard at all.
                        e.Handled = true;
                    }
                }
                else
                {
                    // Without a MA5/GW112/0 row in dt_EVA, every keystroke is dropped as well.
                    e.Handled = true;
                }
            }

            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, Globals.const_AppFormNames.frmVenToolThin, Globals.const_AppMethodNames.txtMA5_GW112_0_02_KeyPress);
            }
        }

        /// <summary>
        /// Each text change, including the empty text while the box is being cleared, goes straight
        /// to setMA5_GW112_0_02 once iniVal.MA5_GW112_0_02 is set.
        /// </summary>
        private void txtMA5_GW112_0_02_TextChanged(object sender, EventArgs e)
        {
                if (iniVal.MA5_GW112_0_02 != null)
                {
                    setMA5_GW112_0_02(txtMA5_GW112_0_02.Text);
                }
        }

        /// <summary>
        /// Forwards the typed text with number argument 4 and the MA5/GW95 keys, comparing against
        /// iniVal.MA5_GW95_02.
        /// </summary>
        private void TxtMA5_GW95_02_TextChanged(object sender, EventArgs e)
        {
            if ((iniVal.MA5_GW95_02 != null))
            {
                setComboTextAndCheckBoxValue(txtMA5_GW95_02.Text + "", iniVal.MA5_GW95_02 + "", 4, Globals.const_EVAColumn1.MA5, Globals.const_EVAColumn2.GW95);
            }
        }

        /// <summary>
        /// Checks the GW112 value when focus leaves the box, using the same mode field that
        /// KeyPress reads. Setting e.Cancel to true keeps the focus in the box until the value is
        /// fixed.
        /// </summary>
        private void txtMA5_GW112_0_02_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                DataRow[] foundRows;
                foundRows = dt_EVA.Select("Column1 = 'MA5' AND Column2 = 'GW112' AND Column3 = '0'");
                if (foundRows.Count() > 0)
                {
                    System.Data.DataRow dr = foundRows[0];
                    // In mode "2" the text is read as a whole percent in the range 0 to 100. Text
                    // that is not an integer, such as an empty box, makes Convert.ToInt32 throw;
                    // the catch reports it and cancels the focus change.
                    if (dr[4].ToString() == "2")
                    {
                        // For example, "150" is above 100 and is rejected. The lower bound covers
                        // text that does not pass through KeyPress, such as pasted text, because a
                        // minus sign cannot be typed in mode "2".
                        if (Convert.ToInt32(txtMA5_GW112_0_02.Text) > 100)
                        {
                            MessageBox.Show("Der Wert darf 100% nicht überschreiten.");
                            e.Cancel = true;
                        }
                        else if (Convert.ToInt32(txtMA5_GW112_0_02.Text) < 0)
                        {
                            MessageBox.Show("Der Wert darf 0% nicht unterschreiten.");
                            e.Cancel = true;
                        }
                    }
                    else if (dr[4].ToString() == "1")
                    {
                        // In mode "1" the text is parsed as a double with the current culture, so
                        // the decimal separator must match it. For example, 10 is rejected, while
                        // 9.99 and 0 pass. Other modes, and a missing row, skip the check.
                        if (Convert.ToDouble(txtMA5_GW112_0_02.Text) > 9.99)
                        {
                            MessageBox.Show("Der Wert darf 9,99 nicht überschreiten.");
                            e.Cancel = true;
                        }
                        else if (Convert.ToDouble(txtMA5_GW112_0_02.Text) < 0)
                        {
                            MessageBox.Show("Der Wert darf 0 nicht unterschreiten.");
                            e.Cancel = true;
                        }
                    }
                    else
                    {
                    }
                }
            }

            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, Globals.const_AppFormNames.frmVenToolThin, Globals.const_AppMethodNames.txtMA5_GW112_0_02_Validating);
                // A parse failure also keeps the focus, so text that is not a number cannot be
                // left in the box.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Application.Exit ends the whole application, whereas TsmiClose_Click closes only this
        /// form.
        /// </summary>
        private void TsmiBeenden_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Application.Exit();
            return;
        }

        private void TxtMaxRueck_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
        {

        }

        private void Label44_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Rebuilds dt_SoftwareVesions through dtc.DefineDataTableSoftwareList and opens
        /// frmSoftwareList modally. The table, the version object, WR, the return values and
        /// objVenCube are all passed by reference. The caller reads the same p_objSoftwareVersion
        /// and p_SoftWareReturnValues objects afterwards. Only DialogResult.OK returns true. Abort,
        /// any other result and any exception all return false.
        /// </summary>
        private bool ShowSoftwareList(ref SoftwareVersions p_objSoftwareVersion, ref frmSoftWareRetValues p_SoftWareReturnValues)
        {
            bool blnResult = false;
            try
            {
                dtc.DefineDataTableSoftwareList(ref WR, ref dt_SoftwareVesions);
                System.Windows.Forms.Form frmSoftwareList = new VenToolWin.Forms.frmSoftwareList(ref dt_SoftwareVesions, ref p_objSoftwareVersion, ref WR, ref p_SoftWareReturnValues, ref objVenCube);
                System.Windows.Forms.DialogResult dialogResult = frmSoftwareList.ShowDialog();

                if (dialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    blnResult = true;
                }
                else if (dialogResult == System.Windows.Forms.DialogResult.Abort)
                {

                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, Globals.const_AppFormNames.frmVenToolThin, Globals.const_AppMethodNames.ShowSoftwareList);
            }
            return blnResult;

        }

        /// <summary>
        /// In online mode this runs only when WR.GetSoftWareVersions succeeds. It then shows the
        /// version list and, on OK, requests the update through WR for the current cube or for the
        /// mass-update selection. Offline, it leaves the work to FirmwareUpdate.
        /// </summary>
        private void FirmwareUpdateStart()
        {
            
            try
            {
                if (Globals.isOnlineMode)
                {
                    if (WR.GetSoftWareVersions())
                    {
                        Globals.SetWaitCursor(true);

                        SoftwareVersions objSoftwareVersion = new SoftwareVersions();
                        // An earlier result object is swapped for a fresh one so that no old
                        // choices carry over. When the field is null, it is passed to the dialog
                        // as null.
                        if (SoftWareRetValues != null)
                        {
                            SoftWareRetValues = null;
                            SoftWareRetValues = new frmSoftWareRetValues();
                        }
                        if (ShowSoftwareList(ref objSoftwareVersion, ref SoftWareRetValues))
                        {
                            // The job ID list is emptied before new update requests are made.
                            WR.List_JobID_SoftwareUpdate.Clear();
                            // An empty mass-update selection means only the cube currently loaded
                            // in objVenCube is updated.
                            if (Globals.ListSelectedVencubesForMassUpdate.Count == 0)
                            {
                                bool addToJobGroup = true;

                                // Only when a job group was chosen is the cube checked against
                                // WR.List_JobGroup_VenCube_Assignment. An entry whose
                                // vencube_serialnumber equals the cube's id shows a message and
                                // cancels the update for that cube.
                                if (!string.IsNullOrEmpty(SoftWareRetValues.JobGroupID))
                                {
                                    foreach (var jobGroup in WR.List_JobGroup_VenCube_Assignment)
                                    {
                                        if (jobGroup.vencube_serialnumber == objVenCube.id)
                                        {
                                            System.Windows.Forms.MessageBox.Show("DerVencube " + objVenCube.serial_number + " kann der gewählten Job Gruppe nicht zugeordnet werden da er in dieser Job Gruppe bereits vorhanden ist.",
                                                                                 "Info", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                            addToJobGroup = false;
                                            break;
                                        }
                                    }
                                }

                                if (addToJobGroup)
                                {
                                    WR.FirmwareUpdate(objVenCube.id, objSoftwareVersion, SoftWareRetValues);
                                }
                            }
                            else
                            {
                                // Collects the IDs of all selected cubes into one comma-separated
                                // string and sends them in a single WR.FirmwareUpdate call. For
                                // example, cubes 12, 15 and 17, with 15 already in the group, give
                                // "12,17," before trimming and "12,17" after.
                                bool addToJobGroup = true;
                                string IDs = "";
                                foreach (ClassVenCube selectedVencube in Globals.ListSelectedVencubesForMassUpdate)
                                {
                                    if (!string.IsNullOrEmpty(SoftWareRetValues.JobGroupID))
                                    {
                                        foreach (var jobGroup in WR.List_JobGroup_VenCube_Assignment)
                                        {
                                            if (jobGroup.vencube_serialnumber == selectedVencube.id)
                                            {
                                                System.Windows.Forms.MessageBox.Show("DerVencube " + selectedVencube.serial_number + " kann der gewählten Job Gruppe nicht zugeordnet werden da er in dieser Job Gruppe bereits vorhanden ist.",
                                                                                     "Info", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                                addToJobGroup = false;
                                                break;
                                            }
                                        }

                                        if (addToJobGroup)
                                        {
                                            IDs = IDs + selectedVencube.id + ",";
                                        }
                                        // The flag is reset after each cube, so one rejected cube
                                        // does not exclude the ones after it.
                                        addToJobGroup = true;
                                    }
                                    else
                                    {
                                        // Without a job group there is no assignment check, and
                                        // every selected cube is added.
                                        IDs = IDs + selectedVencube.id + ",";
                                    }
                                }

                                // If every cube was rejected, the string stays empty and no update
                                // is requested.
                                if (!string.IsNullOrEmpty(IDs))
                                {
                                    IDs = IDs.Substring(0, IDs.Length - 1);
                                    WR.FirmwareUpdate(IDs, objSoftwareVersion, SoftWareRetValues);
                                }
                            }
                        }

                        Globals.SetWaitCursor(false);
                    }

                }
                else
                {
                    FirmwareUpdate();
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, Globals.const_AppFormNames.frmVenToolThin, Globals.const_AppMethodNames.FirmwareUpdateStart);
            }
        }

        /// <summary>
        /// The button only starts FirmwareUpdateStart, which handles its own errors; this catch
        /// covers anything that escapes it.
        /// </summary>
        private void CmdFirmware_Click(object sender, EventArgs e)
        {
            try
            {
                FirmwareUpdateStart();
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, Globals.const_AppFormNames.frmVenToolThin, Globals.const_AppMethodNames.CmdFirmware_Click);
            }
        }

        /// <summary>
        /// Shows an open dialog with the given filter and returns the whole file as bytes. It
        /// returns null when the dialog is cancelled or the read fails, and a failed read also
        /// shows a message box. The wait cursor is turned off while the dialog is open, so the user
        /// can pick a file normally.
        /// </summary>
        private byte[] ReadFile(string p_Filter)
        {
            byte[] retValue = null;
            Globals.SetWaitCursor(true);
            var openFileDialog = new OpenFileDialog
            {
                Filter = p_Filter,
                FilterIndex = 1,
                RestoreDirectory = true
            };
            Globals.SetWaitCursor(false);
           
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                Globals.SetWaitCursor(true);
               
                try
                {
                    retValue = System.IO.File.ReadAllBytes(openFileDialog.FileName);
                }
                catch (Exception ex)
                {
                    Globals.SetWaitCursor(false);
                    System.Windows.Forms.MessageBox.Show("Error: Could not read file from disk. Original error: " + ex.Message);
                }
            }

            return retValue;
        }

        /// <summary>
        /// Lets the user choose a target file, writes p_ContentString there with CRLF after every
        /// line, and returns the lines read back from disk. For example, {"a*b","c"} is written as
        /// "a*b\r\nc\r\n" and read back as the same two lines. It returns null on cancel or on an
        /// error. The dialog title shows this.ComPort, and the file name starts as p_FileName.
        /// </summary>
        private string[] SaveFile(string[] p_ContentString, string p_Filter, string p_FileName)
        {
            Globals.SetWaitCursor(true);

            var saveFileDialog1 = new SaveFileDialog
            {
                Title = this.ComPort,
                RestoreDirectory = true
            };
            saveFileDialog1.Filter = p_Filter;
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.FileName = p_FileName;
            string[] retValue = null;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                Globals.SetWaitCursor(true);
                try
                {
                    // Mono: WriteAllLines ends lines in LF; Öffnen and the change-file send split on CRLF.
                    System.IO.File.WriteAllText(saveFileDialog1.FileName, string.Join("\r\n", p_ContentString) + "\r\n");
                    // Reading the file back returns what actually reached the disk, not the input
                    // array.
                    retValue = System.IO.File.ReadAllLines(saveFileDialog1.FileName);
                }
                catch (Exception ex)
                {
                    Globals.SetWaitCursor(false);
                    System.Windows.Forms.MessageBox.Show("Error: Could not read file from disk. Original error: " + ex.Message);
                }
            }
            Globals.SetWaitCursor(false);

            return retValue;
        }

        /// <summary>
        /// Reads a text file chosen by the user and replaces the table contents with its rows
        /// through LoadString.
        /// </summary>
        private void TsmiOeffnen_Click(object sender, EventArgs e)
        {
            try
            {
                byte[] bResult = ReadFile("txt files (*.txt)|*.txt");
                if (bResult != null)
                {
                    // Files are decoded as UTF-8 and split on CRLF, the line end SaveFile writes.
                    string ConvertResult = Encoding.UTF8.GetString(bResult, 0, bResult.Length);
                    string[] delimiters = new string[] { "\r\n" };
                    // RemoveEmptyEntries drops blank lines, including the empty piece after the
                    // final CRLF. For example, "A*B\r\n\r\nC\r\n" gives {"A*B","C"}. A file with
                    // LF-only line ends becomes a single row.
                    string[] EvaRows = ConvertResult.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
                    LoadString(EvaRows);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, Globals.const_AppFormNames.frmVenToolThin, Globals.const_AppMethodNames.TsmiOeffnen_Click);
            }
        }	

        /// <summary>
        /// Rebuilds dt_EVA from the rows and fills the controls from it. It then accepts changes,
        /// rebinds the main grid and resets the changes grid. AcceptChanges runs after
        /// InitializeControls, so whatever dt_EVA holds at that point becomes the unchanged
        /// baseline, and only later edits appear in GetChanges.
        /// </summary>
        private void LoadString(string[] RowContentString)
        {
            try
            {
                dtc.DefineDataTable(RowContentString, ref dt_EVA,false, null);
                InitializeControls();
                dt_EVA.AcceptChanges();
                // Setting DataSource to null first makes the grid bind again, even though the same
                // table object is assigned.
                dg.DataSource = null;
                dg.DataSource = dt_EVA;

                dt_CHG = null;
                // Right after AcceptChanges, GetChanges returns null, so dg_c is left with no data
                // until something is edited.
                dt_CHG= dt_EVA.GetChanges();
                dg_c.DataSource = dt_CHG;

            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, Globals.const_AppFormNames.frmVenToolThin, Globals.const_AppMethodNames.LoadString);
            }
        }

        /// <summary>
        /// Writes every dt_EVA row, ordered by ROW_ID, as one line of column values joined by '*'.
        /// The column whose Caption equals Globals.const_DataColumn.ID is skipped. The file name is
        /// "EVA " followed by a timestamp accurate to the minute.
        /// </summary>
        private void TsmiSpeichern_Click(object sender, EventArgs e)
        {
            try
            {
                if (dt_EVA != null)
                    if (dt_EVA.Rows.Count > 0)
                    {
                        DataView view = new DataView(dt_EVA);
                        view.Sort = "ROW_ID ASC";

                        // The sorted copy is only for writing; dt_EVA stays the bound working
                        // table with its pending change state.
                        DataTable dt_Sorted = view.ToTable();

                        string[] ctrValues = new string[dt_Sorted.Rows.Count];
                        int i = 0;
                        foreach (DataRow dr in dt_Sorted.Rows)
                        {

                            foreach (DataColumn dc in dt_Sorted.Columns)
                            {
                                if (dc.Caption != Globals.const_DataColumn.ID)
                                    ctrValues[i] += dr[dc] + "*";
                            }
                            // TrimEnd removes every trailing '*', so trailing empty values are
                            // dropped too. For example, the values MA5, GW95 and an empty one
                            // build "MA5*GW95**", which is written as "MA5*GW95".
                            ctrValues[i] = ctrValues[i].TrimEnd('*');
                            i++;
                        }

                        SaveFile(ctrValues, "EVA files (*.txt)|*.txt", "EVA " + DateTime.Now.ToString("yyyyMMddHHmm") + ".txt");
                    }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, Globals.const_AppFormNames.frmVenToolThin, Globals.const_AppMethodNames.TsmiSpeichern_Click);
            }
        }

        /// <summary>
        /// Writes only the pending changes of dt_EVA in the same star-joined format. An existing
        /// dt_CHG is used as it stands; only a null one is computed again from dt_EVA. The rows
        /// keep the order of the change table and are not sorted.
        /// </summary>
        private void TsmiAenderungenSpeichern_Click(object sender, EventArgs e)
        {
            try
            {
                if (dt_CHG == null)
                {
                    dt_CHG = dt_EVA.GetChanges();
                }
                if (dt_CHG != null)
                    if (dt_CHG.Rows.Count > 0)
                    {
                        string[] ctrValues = new string[dt_CHG.Rows.Count];
                        int i = 0;
                        foreach (DataRow dr in dt_CHG.Rows)
                        {
                            foreach (DataColumn dc in dt_CHG.Columns)
                            {
                                if (dc.Caption != Globals.const_DataColumn.ID)
                                    ctrValues[i] += dr[dc] + "*";
                            }
                            // Unlike the full save, this cuts exactly one trailing '*', so
                            // trailing empty fields survive. For example, "MA5*GW95**" becomes
                            // "MA5*GW95*".
                            ctrValues[i] = ctrValues[i].Substring(0, ctrValues[i].Length - 1);
                            i++;
                        }
                        SaveFile(ctrValues, "Changes files (*.txt)|*.txt", "Changes " + DateTime.Now.ToString("yyyyMMddHHmm") + ".txt");
                    }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, Globals.const_AppFormNames.frmVenToolThin, Globals.const_AppMethodNames.TsmiAenderungenSpeichern_Click);
            }
        }

        /// <summary>
        /// Sends a change file chosen by the user. Online, the rows go through
        /// WriteChangesFileOnline to the current cube or to each selected cube. Offline, the raw
        /// file bytes go over the serial port, which must be open before the file dialog is shown.
        /// </summary>
        private void TsmiAenderungsdateiSenden_Click(object sender, EventArgs e)
        {
            try
            {
                if (Globals.isOnlineMode)
                {
                    byte[] bResult = ReadFile("txt files (*.txt)|*.txt");
                    if (bResult == null)
                        return;
                    string ConvertResult = Encoding.UTF8.GetString(bResult, 0, bResult.Length);
                    string[] delimiters = new string[] { "\r\n" };
                    string[] EvaRows = ConvertResult.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);

                    if ((EvaRows != null) && (EvaRows.Count() > 0))
                    {
                        try
                        {
                            if (Globals.ListSelectedVencubesForMassUpdate.Count == 0)
                            {
                                WriteChangesFileOnline(objVenCube, EvaRows);
                            }
                            else
                            {
                                // Because the loop sits inside the try, an error for one cube
                                // shows a message and skips the cubes after it.
                                foreach (ClassVenCube selectedVencube in Globals.ListSelectedVencubesForMassUpdate)
                                {
                                    WriteChangesFileOnline(selectedVencube, EvaRows);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Error in WriteChangesOnline: " + ex.Message);
                        }
                    }
                }
                else
                {
                        if (rS232 != null && rS232.port != null && rS232.port.IsOpen)
                        {
                            // The rows split from the file only serve to skip a file that has no
                            // non-empty line. The device receives the unsplit bytes, wrapped by
                            // GetWriteToVC_Command as a Write_EVA job.
                            byte[] bResult = ReadFile("txt files (*.txt)|*.txt");
                            if (bResult != null)
                            {
                                string ConvertResult = Encoding.UTF8.GetString(bResult, 0, bResult.Length);
                                string[] delimiters = new string[] { "\r\n" };
                                string[] EvaRows = ConvertResult.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
                                if ((EvaRows != null) && (EvaRows.Count() > 0))
                                {
                                    try
                                    {
                                        List<byte> byteOut = rS232.GetWriteToVC_Command(JobType.Write_EVA, bResult);
                                        
                                        rS232.WriteToDevice(byteOut.ToArray(),1);
                                        
                                        // CommandResultStatus is set by On_RS232_ByteListReady
                                        // during the send. The success message is shown only
                                        // when it is OK.
                                        if (CommandResultStatus != State.OK) 
                                            System.Windows.Forms.MessageBox.Show("CommandResultStatus  = " + CommandResultStatus.ToString());
                                        else
                                            System.Windows.Forms.MessageBox.Show("Übertragung erfolgreich.");

                                        // MessageBox.Show is modal, so the table is read back from
                                        // the device only after the message is closed, whatever
                                        // the status was.
                                        ReadEvaDirect();
                                    }
                                    catch (Exception ex)
                                    {
                                        System.Windows.Forms.MessageBox.Show("Error: Could not read file from disk. Original error: " + ex.Message);
                                    }

                                }
                            }
                        }
                        else
                        {
                            // Without an open port, no file dialog is shown at all.
                            System.Windows.Forms.MessageBox.Show("Es wurde kein Port ausgewählt.", "Info", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, Globals.const_AppFormNames.frmVenToolThin, Globals.const_AppMethodNames.TsmiAenderungsdateiSenden_Click);
            }
        }

        private void TxtMaxKredit_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
        {

        }

        /// <summary>
        /// Allows digits, control keys and any punctuation, which covers both '.' and ','.
        /// TxtMaxKredit, TxtWechselgeld, TxtMaxRueck, TxtKartenlimit and TxtMA5_GW120_06 use the
        /// same filter. The range itself is checked later, in the Validating handlers.
        /// </summary>
        private void TxtMA5_KSK_02_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar) && !Char.IsPunctuation(e.KeyChar))
                    e.Handled = true;
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, Globals.const_AppFormNames.frmVenToolThin, Globals.const_AppMethodNames.TxtMA5_KSK_02_KeyPress);
            }
        }

        private void TxtMaxKredit_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar) && !Char.IsPunctuation(e.KeyChar))
                    e.Handled = true;
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, Globals.const_AppFormNames.frmVenToolThin, Globals.const_AppMethodNames.TxtMaxKredit_KeyPress);
            }
        }

        private void TxtWechselgeld_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar) && !Char.IsPunctuation(e.KeyChar))
                    e.Handled = true;
            }

            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, Globals.const_AppFormNames.frmVenToolThin, Globals.const_AppMethodNames.TxtWechselgeld_KeyPress);
            }

        }

        private void TxtMaxRueck_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar) && !Char.IsPunctuation(e.KeyChar))
                    e.Handled = true;
            }

            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, Globals.const_AppFormNames.frmVenToolThin, Globals.const_AppMethodNames.TxtMaxRueck_KeyPress);
            }
        }

        private void TxtKartenlimit_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar) && !Char.IsPunctuation(e.KeyChar))
                    e.Handled = true;
            }

            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, Globals.const_AppFormNames.frmVenToolThin, Globals.const_AppMethodNames.TxtKartenlimit_KeyPress);
            }

        }

        /// <summary>
        /// Only digits and control keys are allowed here, so no decimal separator can be typed.
        /// </summary>
        private void TxtMA5_FTLB_01_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
                    e.Handled = true;
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, Globals.const_AppFormNames.frmVenToolThin, Globals.const_AppMethodNames.TxtMA5_FTLB_01_KeyPress);
            }
        }

        /// <summary>
        /// Same digits-only filter for the GW95 value, whose range is checked in
        /// TxtMA5_GW95_02_Validating.
        /// </summary>
        private void TxtMA5_GW95_02_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                    e.Handled = true;
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, Globals.const_AppFormNames.frmVenToolThin, Globals.const_AppMethodNames.TxtMA5_GW95_02_KeyPress);
            }
        }

        /// <summary>
        /// Online, it writes the configuration to the current cube, or to each cube of the
        /// mass-update selection in turn. Offline, it calls WriteConfig.
        /// </summary>
        private void TsmiKonfigurationSenden_Click(object sender, EventArgs e)
        {
            if (Globals.isOnlineMode)
            {
                if (Globals.ListSelectedVencubesForMassUpdate.Count == 0)
                {
                    WriteConfigOnline(objVenCube);
                }
                else
                {
                    foreach (ClassVenCube selectedVencube in Globals.ListSelectedVencubesForMassUpdate)
                    {
                        WriteConfigOnline(selectedVencube);
                    }
                }
            }
            else
            {
                WriteConfig();
            }

        }

        private void Lbl_MA5_GW120_06_Click(object sender, EventArgs e)
        {

        }

        private void Lbl_MA5_DST_01_Click(object sender, EventArgs e)
        {

        }

        private void Label36_Click(object sender, EventArgs e)
        {

        }

        private void Lbl_MA5_CCRBLC_01_Click(object sender, EventArgs e)
        {

        }

        private void Label18_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Switches the window between Globals.InitialHeight and 1000 pixels high, then centers it
        /// on the primary screen. Any height other than InitialHeight counts as expanded, so a
        /// window resized by hand goes back to InitialHeight. For example, on a 1920 by 1080
        /// screen, an 800 by 1000 window is placed at (560, 40).
        /// </summary>
        private void CmdExpand_Click(object sender, EventArgs e)
        {
            if (this.Height == Globals.InitialHeight)
            {
                this.Height = 1000;
                cmdExpand.Text = "Reduzierte Anzeige";

                int screenWidth = Screen.PrimaryScreen.Bounds.Width;
                int screenHeight = Screen.PrimaryScreen.Bounds.Height;
                int currentWidth = screenWidth - this.Width;
                int currentHeight = screenHeight - this.Height;
                this.Location = new Point(currentWidth / 2, currentHeight / 2);
            }
            else
            {
                this.Height = Globals.InitialHeight;
                cmdExpand.Text = "Erwiterte Anzeige";

                int screenWidth = Screen.PrimaryScreen.Bounds.Width;
                int screenHeight = Screen.PrimaryScreen.Bounds.Height;
                int currentWidth = screenWidth - this.Width;
                int currentHeight = screenHeight - this.Height;
                this.Location = new Point(currentWidth / 2, currentHeight / 2);
            }
        }

        /// <summary>
        /// Same digits, control and punctuation filter as the other amount boxes; the range 0 to
        /// 255 is checked in TxtMA5_GW120_06_Validating.
        /// </summary>
        private void TxtMA5_GW120_06_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar) && !Char.IsPunctuation(e.KeyChar))
                    e.Handled = true;
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, Globals.const_AppFormNames.frmVenToolThin, Globals.const_AppMethodNames.TxtMA5_KSK_02_KeyPress);
            }
        }

        /// <summary>
        /// Closes only this form, unlike the exit item, which ends the application.
        /// </summary>
        private void TsmiClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void MenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        /// <summary>
        /// The result of ValidateTextBoxRange goes straight into e.Cancel, so a true result keeps
        /// the focus in the box. The bounds here are 0 and 255.
        /// </summary>
        private void TxtMA5_GW120_06_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = Globals.ValidateTextBoxRange(txtMA5_GW120_06.Text, 0, 255, true);
        }

        private void TxtMaxKredit_Validating(object sender, CancelEventArgs e)
        {
            // The credit, change, maximum return and card limit boxes all use the bounds 0 to 655
            // with the flag false.
            e.Cancel = Globals.ValidateTextBoxRange(txtMaxKredit.Text, 0, 655, false);
        }

        private void TxtWechselgeld_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = Globals.ValidateTextBoxRange(txtWechselgeld.Text, 0, 655, false);
        }

        private void TxtMaxRueck_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = Globals.ValidateTextBoxRange(txtMaxRueck.Text, 0, 655, false);
        }

        private void TxtMA5_GW95_02_Validating(object sender, CancelEventArgs e)
        {
            // The GW95 value has a lower bound of 30 rather than 0; its upper bound is 150.
            e.Cancel = Globals.ValidateTextBoxRange(txtMA5_GW95_02.Text, 30, 150, true);
        }

        private void TxtKartenlimit_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = Globals.ValidateTextBoxRange(txtKartenlimit.Text, 0, 655, false);
        }

        private void TxtMA5_KSK_02_Validating(object sender, CancelEventArgs e)
        {
            // This box accepts the widest range in the file, 0 to 65535.
            e.Cancel = Globals.ValidateTextBoxRange(txtMA5_KSK_02.Text, 0, 65535, false);
        }

        private void TxtMA5_FTLB_01_Validating(object sender, CancelEventArgs e)
        {
            // The FTLB value is limited to 0 to 99, which matches its digits-only KeyPress filter.
            e.Cancel = Globals.ValidateTextBoxRange(txtMA5_FTLB_01.Text, 0, 99, true);
        }

        /// <summary>
        /// Flips Globals.isOnlineMode. The menu text then names the mode a click would switch to,
        /// not the current one. The flag is set before SetOnlineMode runs, so that method sees the
        /// new mode.
        /// </summary>
        private void TsmiOnline_Click(object sender, EventArgs e)
        {
            if (Globals.isOnlineMode)
            {
                Globals.isOnlineMode = false;
                tsmiOnline.Text = "Online Modus";
            }
            else
            {
                Globals.isOnlineMode = true;
                tsmiOnline.Text = "Offline Modus";
            }
            SetOnlineMode();
        }
    }
}
