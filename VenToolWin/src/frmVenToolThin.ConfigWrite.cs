/*
 * Sends EVA configuration text to a unit and reads it back, either through the online WR calls or
 * over the serial link held in rS232. It also opens the price-list and EVA99 dialogs, runs a
 * firmware upload on a BackgroundWorker and passes combo-box changes on. Every online write first
 * asks WR for pending jobs and lets the user stop, then calls Get_ValidUntil, Send_EVA_XX_File and
 * CreateJobID_For_Read_EVA_XX in that order. WriteConfig and cmdWriteEVA_Click send a command
 * built by GetWriteToVC_Command over the serial port and then read the device data back. The
 * methods share form state: dt_EVA holds the loaded rows, dt_CHG its pending changes, dt_EVA55 and
 * dt_EVA99 the dialog data, and BW with frmW the firmware progress.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using SerialDLL;

namespace VenToolWin
{
    public partial class frmVenToolThin : Form
    {
        /// <summary>
        /// Online write of the edited EVA data for one unit. dt_CHG only decides whether anything
        /// is sent; the text actually uploaded comes from GetDataTableContent. A non-null dt_CHG
        /// from earlier is reused as is, so it is recomputed from dt_EVA only when other code has
        /// set it to null.
        /// </summary>
        private void WriteChangesOnline(ClassVenCube p_vc)
        {
            Globals.SetWaitCursor(true);
            // bProceed starts true and is cleared only when the user declines the pending-job
            // prompt.
            bool bProceed = true;
            try
            {
                // Asks WR for open jobs of this unit with "50" and an empty third argument; the
                // answer is read from List_PendingEvaXXJobs right after, so this call must come
                // first.
                this.WR.GetPendingEvaXXJobs(p_vc.id, "50", "");
                if (this.WR.List_PendingEvaXXJobs.Count > 0)
                {
                    string str = "There is already a pending request for reading out an EVA File in Zenvoza Platform." + Environment.NewLine;
                    str = string.Concat(str, "Vencube: ", p_vc.id, "   ", p_vc.serial_number, Environment.NewLine);
                    str += "Do you want to proceed?";
                    // Button2 (No) is the default, so pressing Enter declines. Declining only
                    // clears bProceed; the checks below still run, so the no-changes message can
                    // still appear.
                    if (MessageBox.Show(str, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        bProceed = false;
                    }
                }
                if (this.dt_CHG == null)
                {
                    // DataTable.GetChanges returns null when no row is added, changed or deleted,
                    // which is why the next test checks for null as well as for the row count.
                    this.dt_CHG = this.dt_EVA.GetChanges();
                }
                if (this.dt_CHG == null || this.dt_CHG.Rows.Count <= 0)
                {
                    MessageBox.Show("Keine Änderungen zum senden vorhanden.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (bProceed)
                {
                    // The three WR calls keep this order: Get_ValidUntil first, then the upload,
                    // then the job that asks for the file to be read back, each keyed by p_vc.id.
                    this.WR.Get_ValidUntil();
                    this.WR.Send_EVA_XX_File(p_vc.id, this.GetDataTableContent());
                    this.WR.CreateJobID_For_Read_EVA_XX(p_vc.id, "50");
                }
            }
            catch (Exception exception)
            {
                // Errors are logged and shown, not rethrown, and the wait cursor is reset after
                // the catch in either case.
                Logger.WriteToErrorLog(exception.Message.ToString(), 4662, "WriteChangesOnline", "C:\\Users\\developer\\Desktop\\Projects\\VenToolWin\\VenToolWin\\Forms\\frmVenToolThin.cs");
                Globals.GetErrorMessageBox(exception, "frmVenToolThin", "WriteChangesOnline", "");
            }
            Globals.SetWaitCursor(false);
        }

        /// <summary>
        /// Variant for text lines the caller already has; each array entry becomes one line of the
        /// upload.
        /// </summary>
        private void WriteChangesFileOnline(ClassVenCube p_vc, string[] p_RowContentString)
        {
            Globals.SetWaitCursor(true);
            bool bProceed = true;
            try
            {
                this.WR.GetPendingEvaXXJobs(p_vc.id, "50", "");
                if (this.WR.List_PendingEvaXXJobs.Count > 0)
                {
                    string str = "There is already a pending request for reading out an EVA File in Zenvoza Platform." + Environment.NewLine;
                    str = string.Concat(str, "Vencube: ", p_vc.id, "   ", p_vc.serial_number, Environment.NewLine);
                    str += "Do you want to proceed?";
                    if (MessageBox.Show(str, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        bProceed = false;
                    }
                }
                // Enumerable.Count on an array gives its Length, so this is a non-null, non-empty
                // test. A null or empty array shows the no-changes message whatever bProceed is.
                if (p_RowContentString != null && Enumerable.Count<string>(p_RowContentString) > 0)
                {
                    if (bProceed)
                    {
                        string fileContent = "";
                        // Each entry is followed by Environment.NewLine, so {"A","B"} becomes
                        // "A\r\nB\r\n" on Windows; unlike the WriteConfigOnline overloads the
                        // result is not trimmed, so the trailing newline is sent.
                        for (int i = 0; i < p_RowContentString.Length; i++)
                        {
                            fileContent = string.Concat(fileContent, p_RowContentString[i], Environment.NewLine);
                        }
                        this.WR.Get_ValidUntil();
                        this.WR.Send_EVA_XX_File(p_vc.id, fileContent);
                        this.WR.CreateJobID_For_Read_EVA_XX(p_vc.id, "50");
                    }
                }
                else
                {
                    MessageBox.Show("Keine Änderungen zum senden vorhanden.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception exception)
            {
                Logger.WriteToErrorLog(exception.Message.ToString(), 4709, "WriteChangesFileOnline", "C:\\Users\\developer\\Desktop\\Projects\\VenToolWin\\VenToolWin\\Forms\\frmVenToolThin.cs");
                Globals.GetErrorMessageBox(exception, "frmVenToolThin", "WriteChangesFileOnline", "");
            }
            Globals.SetWaitCursor(false);
        }

        /// <summary>
        /// Builds the upload from the rows of dt_EVA rather than from the changes only.
        /// </summary>
        private void WriteConfigOnline(ClassVenCube p_vc)
        {
            Globals.SetWaitCursor(true);
            bool bProceed = true;
            try
            {
                this.WR.GetPendingEvaXXJobs(p_vc.id, "50", "");
                if (this.WR.List_PendingEvaXXJobs.Count > 0)
                {
                    string str = "There is already a pending request for reading out an EVA File in Zenvoza Platform." + Environment.NewLine;
                    str = string.Concat(str, "Vencube: ", p_vc.id, "   ", p_vc.serial_number, Environment.NewLine);
                    str += "Do you want to proceed?";
                    if (MessageBox.Show(str, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        bProceed = false;
                    }
                }
                // A null or empty dt_EVA only shows an info box; nothing is sent and no error is
                // raised.
                if (this.dt_EVA == null || this.dt_EVA.Rows.Count <= 0)
                {
                    MessageBox.Show("Keine Daten zum senden vorhanden.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (this.dt_EVA.Rows.Count > 0 && bProceed)
                {
                    string[] rows = new string[this.dt_EVA.Rows.Count];
                    int num = 0;
                    foreach (DataRow row in this.dt_EVA.Rows)
                    {
                        foreach (DataColumn column in this.dt_EVA.Columns)
                        {
                            // The test is on Caption and is case-sensitive, so a column captioned
                            // exactly "ID" is left out of the text while its value stays in the
                            // table.
                            if (column.Caption == "ID")
                            {
                                continue;
                            }
                            // Each kept value is followed by a star; row[column].ToString() turns
                            // DBNull into an empty field.
                            rows[num] = string.Concat(rows[num], row[column].ToString(), "*");
                        }
                        // Cuts the star after the last value, then a newline is added: values A
                        // and B give "A*B*", then "A*B", then "A*B" plus a newline.
                        rows[num] = rows[num].Substring(0, rows[num].Length - 1);
                        rows[num] = string.Concat(rows[num], Environment.NewLine);
                    }
                    string fileContent = "";
                    for (int i = 0; i < rows.Length; i++)
                    {
                        fileContent = string.Concat(fileContent, rows[i]);
                    }
                    // Trim removes the trailing newline and any leading or trailing whitespace
                    // before the upload.
                    fileContent = fileContent.Trim();
                    this.WR.Get_ValidUntil();
                    this.WR.Send_EVA_XX_File(p_vc.id, fileContent);
                    this.WR.CreateJobID_For_Read_EVA_XX(p_vc.id, "50");
                }
            }
            catch (Exception exception)
            {
                Logger.WriteToErrorLog(exception.Message.ToString(), 4773, "WriteConfigOnline", "C:\\Users\\developer\\Desktop\\Projects\\VenToolWin\\VenToolWin\\Forms\\frmVenToolThin.cs");
                Globals.GetErrorMessageBox(exception, "frmVenToolThin", "WriteConfigOnline", "");
            }
            Globals.SetWaitCursor(false);
        }

        /// <summary>
        /// Sends a finished text, changed only by Trim, such as the file content loaded by
        /// cmdWriteEVA_Click; there is no empty-content check, so an empty text is uploaded as
        /// well.
        /// </summary>
        private void WriteConfigOnline(ClassVenCube p_vc, string p_FileContent)
        {
            Globals.SetWaitCursor(true);
            bool bProceed = true;
            try
            {
                this.WR.GetPendingEvaXXJobs(p_vc.id, "50", "");
                if (this.WR.List_PendingEvaXXJobs.Count > 0)
                {
                    string str = "There is already a pending request for reading out an EVA File in Zenvoza Platform." + Environment.NewLine;
                    str = string.Concat(str, "Vencube: ", p_vc.id, "   ", p_vc.serial_number, Environment.NewLine);
                    str += "Do you want to proceed?";
                    if (MessageBox.Show(str, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        bProceed = false;
                    }
                }
                // Declining the prompt skips the upload without any further message.
                if (bProceed)
                {
                    // Trim drops leading and trailing whitespace, so a file ending in a newline is
                    // sent without it, matching the text the other overload builds from dt_EVA.
                    string fileContent = p_FileContent.Trim();
                    this.WR.Get_ValidUntil();
                    this.WR.Send_EVA_XX_File(p_vc.id, fileContent);
                    this.WR.CreateJobID_For_Read_EVA_XX(p_vc.id, "50");
                }
            }
            catch (Exception exception)
            {
                Logger.WriteToErrorLog(exception.Message.ToString(), 4812, "WriteConfigOnline", "C:\\Users\\developer\\Desktop\\Projects\\VenToolWin\\VenToolWin\\Forms\\frmVenToolThin.cs");
                Globals.GetErrorMessageBox(exception, "frmVenToolThin", "WriteConfigOnline", "");
            }
            Globals.SetWaitCursor(false);
        }

        /// <summary>
        /// Serial counterpart of WriteConfigOnline: turns dt_EVA into text and writes it straight
        /// to the device. It needs a port that is already open and does not open one itself, unlike
        /// the click handlers.
        /// </summary>
        private void WriteConfig()
        {
            Globals.SetWaitCursor(true);
            try
            {
                // rS232 and its port are both checked before IsOpen, so a missing object leads to
                // the no-port message instead of an exception.
                if (this.rS232 != null && this.rS232.port != null && this.rS232.port.IsOpen)
                {
                    if (this.dt_EVA != null && this.dt_EVA.Rows.Count > 0)
                    {
                        try
                        {
                            // Same row-to-text building as in WriteConfigOnline, but the text is
                            // not trimmed here and keeps its final newline.
                            string[] rows = new string[this.dt_EVA.Rows.Count];
                            int num = 0;
                            foreach (DataRow row in this.dt_EVA.Rows)
                            {
                                foreach (DataColumn column in this.dt_EVA.Columns)
                                {
                                    if (column.Caption == "ID")
                                    {
                                        continue;
                                    }
                                    rows[num] = string.Concat(rows[num], row[column].ToString(), "*");
                                }
                                rows[num] = rows[num].Substring(0, rows[num].Length - 1);
                                rows[num] = string.Concat(rows[num], Environment.NewLine);
                            }
                            string fileContent = "";
                            for (int i = 0; i < rows.Length; i++)
                            {
                                fileContent = string.Concat(fileContent, rows[i]);
                            }
                            // GetWriteToVC_Command wraps the text in a command for
                            // JobType.Write_EVA; WriteToDevice gets the resulting bytes and the
                            // argument 1.
                            List<byte> writeToVCCommand = this.rS232.GetWriteToVC_Command(JobType.Write_EVA, fileContent);
                            this.rS232.WriteToDevice(writeToVCCommand.ToArray(), 1);
                            // CommandResultStatus is read but not set in this code; any state
                            // other than State.OK is only reported, and the read-back below still
                            // runs.
                            if (this.CommandResultStatus != State.OK)
                            {
                                MessageBox.Show(string.Concat("CommandResultStatus  = ", this.CommandResultStatus.ToString()));
                            }
                            // Reloads the EVA data from the device after the write, so the form
                            // shows what the device now holds.
                            this.ReadEvaDirect();
                        }
                        catch (Exception exception)
                        {
                            // This inner catch shows the message without logging, so failures
                            // while building or writing the text do not reach the error log.
                            MessageBox.Show(string.Concat("Error: Could not read file from disk. Original error: ", exception.Message));
                        }
                    }
                    else
                    {
                        MessageBox.Show("Keine Daten zum senden vorhanden. Bitte EVA Daten auslesen.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    MessageBox.Show("Es wurde kein Port ausgewählt.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception exception)
            {
                Logger.WriteToErrorLog(exception.Message.ToString(), 4875, "WriteConfig", "C:\\Users\\developer\\Desktop\\Projects\\VenToolWin\\VenToolWin\\Forms\\frmVenToolThin.cs");
                Globals.GetErrorMessageBox(exception, "frmVenToolThin", "WriteConfig", "");
            }
            Globals.SetWaitCursor(false);
        }

        /// <summary>
        /// Writes an EVA text file chosen by the user, online to one or many units or over the
        /// serial port to the connected device.
        /// </summary>
        private void cmdWriteEVA_Click(object sender, EventArgs e)
        {
            // Globals.isOnlineMode picks the path: online writes go through WR, offline ones
            // through rS232.
            if (Globals.isOnlineMode)
            {
                try
                {
                    // ReadFile gets the dialog filter; a null result ends the handler without
                    // writing.
                    byte[] bytes = this.ReadFile("txt files (*.txt)|*.txt");
                    if (bytes != null)
                    {
                        // The bytes are decoded as UTF-8 because the online upload takes a string,
                        // while the serial branch passes the raw bytes.
                        string str = Encoding.UTF8.GetString(bytes, 0, bytes.Length);
                        Globals.SetWaitCursor(true);
                        // An empty mass-update list means only objVenCube gets the file; otherwise
                        // each listed unit is written in turn, and each one gets its own
                        // pending-job prompt from WriteConfigOnline.
                        if (Globals.ListSelectedVencubesForMassUpdate.Count == 0)
                        {
                            this.WriteConfigOnline(this.objVenCube, str);
                        }
                        else
                        {
                            foreach (ClassVenCube selectedVencube in Globals.ListSelectedVencubesForMassUpdate)
                            {
                                this.WriteConfigOnline(selectedVencube, str);
                            }
                        }
                    }
                }
                catch (Exception exception)
                {
                    MessageBox.Show(string.Concat("error in cmdWriteEVA_Click: ", exception.Message));
                }
                Globals.SetWaitCursor(false);
            }
            else
            {
                try
                {
                    // Without a selected port nothing is opened or read; the wait cursor is
                    // cleared first, so the message box appears with a normal cursor.
                    if (this.cmbPorts.SelectedItem == null)
                    {
                        Globals.SetWaitCursor(false);
                        MessageBox.Show("Es wurde kein Port ausgewählt.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        if (this.rS232.port == null || !this.rS232.port.IsOpen)
                        {
                            // The port name is the display text of the selected item; a port that
                            // is already open is reused whatever its name.
                            this.rS232.OpenPort(this.cmbPorts.GetItemText(this.cmbPorts.SelectedItem).ToString());
                        }
                        byte[] bytes = this.ReadFile("txt files (*.txt)|*.txt");
                        if (bytes != null)
                        {
                            Globals.SetWaitCursor(true);
                            try
                            {
                                // Polls the device before writing; the status check after it only
                                // reports and does not stop the write.
                                this.rS232.Poll(100, true);
                                if (this.CommandResultStatus != State.OK)
                                {
                                    MessageBox.Show(string.Concat("CommandResultStatus  = ", this.CommandResultStatus.ToString()));
                                }
                                // This overload takes the file bytes unchanged, so no encoding
                                // step applies on the serial path.
                                List<byte> writeToVCCommand = this.rS232.GetWriteToVC_Command(JobType.Write_EVA, bytes);
                                this.rS232.WriteToDevice(writeToVCCommand.ToArray(), 1);
                                if (this.CommandResultStatus != State.OK)
                                {
                                    MessageBox.Show(string.Concat("CommandResultStatus  = ", this.CommandResultStatus.ToString()));
                                }
                                // Reads the EVA data back after the write; the value ReadEva50
                                // returns is not used here.
                                this.ReadEva50();
                            }
                            catch (Exception exception)
                            {
                                MessageBox.Show(string.Concat("Error: Could not read file from disk. Original error: ", exception.Message));
                            }
                        }
                        // The wait cursor is cleared on every way out of the serial branch: here,
                        // in the catch and after it.
                        Globals.SetWaitCursor(false);
                    }
                }
                catch (Exception exception)
                {
                    Globals.SetWaitCursor(false);
                    Logger.WriteToErrorLog(exception.Message.ToString(), 4968, "cmdWriteEVA_Click", "C:\\Users\\developer\\Desktop\\Projects\\VenToolWin\\VenToolWin\\Forms\\frmVenToolThin.cs");
                    Globals.GetErrorMessageBox(exception, "frmVenToolThin", "cmdWriteEVA_Click", "");
                }
                Globals.SetWaitCursor(false);
            }
        }

        /// <summary>
        /// Reads the EVA data, lets the user save it, then loads the saved lines into dt_EVA with a
        /// clean change state.
        /// </summary>
        private void cmdReadEVA_2_Click(object sender, EventArgs e)
        {
            if (Globals.isOnlineMode)
            {
                try
                {
                    // The online read already returns the data as lines.
                    string[] file = this.ReadEva50_DirectOnline();
                    // The suggested name is EVA_50_SN_ plus the serial number, an underscore and a
                    // twelve-digit yyyyMMddHHmm time down to the minute; a null result from
                    // SaveFile skips the loading below.
                    file = this.SaveFile(file, "EVA files (*.txt)|*.txt", string.Concat("EVA_50_SN_", this.objVenCube.serial_number, "_", DateTime.Now.ToString("yyyyMMddHHmm"), ".txt"));
                    if (file != null)
                    {
                        // DefineDataTable rebuilds dt_EVA from the lines and receives the field by
                        // ref, so it may replace the table object; InitializeControls then runs on
                        // the new data.
                        this.dtc.DefineDataTable(file, ref this.dt_EVA, false, this.dg);
                        this.InitializeControls();
                        // AcceptChanges marks every row unchanged, making the loaded state the
                        // baseline that later edits are measured against.
                        this.dt_EVA.AcceptChanges();
                        // Setting DataSource to null first forces dg to rebind even when dt_EVA is
                        // still the same object.
                        this.dg.DataSource = null;
                        this.dg.DataSource = this.dt_EVA;
                        this.dt_CHG = null;
                        // Right after AcceptChanges, GetChanges returns null, so dt_CHG and the
                        // dg_c source start out null; WriteChangesOnline recomputes dt_CHG because
                        // it is null.
                        this.dt_CHG = this.dt_EVA.GetChanges();
                        this.dg_c.DataSource = this.dt_CHG;
                    }
                }
                catch (Exception exception)
                {
                    MessageBox.Show(string.Concat("error in cmdWriteEVA_Click: ", exception.Message));
                }
                // The online branch never turns the wait cursor on itself; this line only clears
                // it.
                Globals.SetWaitCursor(false);
            }
            else
            {
                try
                {
                    Globals.SetWaitCursor(true);
                    if (this.cmbPorts.SelectedItem != null)
                    {
                        if (this.rS232.port == null || !this.rS232.port.IsOpen)
                        {
                            this.rS232.OpenPort(this.cmbPorts.GetItemText(this.cmbPorts.SelectedItem).ToString());
                        }
                        // The serial read yields bytes that are decoded as UTF-8 and split into
                        // lines.
                        byte[] bytes = this.ReadEva50().ToArray();
                        string content = Encoding.UTF8.GetString(bytes, 0, bytes.Length);
                        string[] delimiters = new string[] { "\r\n" };
                        // Splitting on "\r\n" with RemoveEmptyEntries drops blank lines, so
                        // "A\r\n\r\nB\r\n" gives {"A","B"}; a lone "\n" is not a split point and
                        // stays inside a line.
                        string[] file = content.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
                        file = this.SaveFile(file, "EVA files (*.txt)|*.txt", string.Concat("EVA_50_SN_", this.objVenCube.serial_number, "_", DateTime.Now.ToString("yyyyMMddHHmm"), ".txt"));
                        if (file != null)
                        {
                            this.dtc.DefineDataTable(file, ref this.dt_EVA, false, this.dg);
                            this.InitializeControls();
                            this.dt_EVA.AcceptChanges();
                            this.dg.DataSource = null;
                            this.dg.DataSource = this.dt_EVA;
                            this.dt_CHG = null;
                            this.dt_CHG = this.dt_EVA.GetChanges();
                            this.dg_c.DataSource = this.dt_CHG;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Es wurde kein Port ausgewählt.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    Globals.SetWaitCursor(false);
                }
                catch (Exception exception)
                {
                    Globals.SetWaitCursor(false);
                    Logger.WriteToErrorLog(exception.Message.ToString(), 5042, "cmdReadEVA_2_Click", "C:\\Users\\developer\\Desktop\\Projects\\VenToolWin\\VenToolWin\\Forms\\frmVenToolThin.cs");
                    Globals.GetErrorMessageBox(exception, "frmVenToolThin", "cmdReadEVA_2_Click", "");
                }
            }
        }

        /// <summary>
        /// Opens the price-list dialog on dt_EVA55. Online it also gets objVenCube and WR; over
        /// serial it gets rS232 and ComPort instead.
        /// </summary>
        private void cmdPreisliste_Click(object sender, EventArgs e)
        {
            if (Globals.isOnlineMode)
            {
                try
                {
                    Globals.SetWaitCursor(true);
                    this.ReadEva55_DirectOnline();
                    // The using block disposes the modal dialog once it closes.
                    using (VenToolWin.Forms.frmEVA55 frm = new VenToolWin.Forms.frmEVA55(this.dt_EVA55, this.objVenCube, this.WR)) frm.ShowDialog();
                    Globals.SetWaitCursor(false);
                }
                catch (Exception exception)
                {
                    Logger.WriteToErrorLog(exception.Message.ToString(), 5063, "cmdPreisliste_Click", "C:\\Users\\developer\\Desktop\\Projects\\VenToolWin\\VenToolWin\\Forms\\frmVenToolThin.cs");
                    Globals.GetErrorMessageBox(exception, "frmVenToolThin", "cmdPreisliste_Click", "");
                }
            }
            else
            {
                try
                {
                    if (this.cmbPorts.SelectedItem == null)
                    {
                        MessageBox.Show("Es wurde kein Port ausgewählt bzw. keine Daten geladen.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        if (this.rS232.port == null || !this.rS232.port.IsOpen)
                        {
                            this.rS232.OpenPort(this.cmbPorts.GetItemText(this.cmbPorts.SelectedItem).ToString());
                        }
                        // The serial branch needs an open port and a dt_EVA with rows; otherwise
                        // the user is asked to read the unit first.
                        if (this.rS232.port != null && this.rS232.port.IsOpen && this.dt_EVA.Rows.Count > 0)
                        {
                            Globals.SetWaitCursor(true);
                            this.ReadEVA_55();
                            using (VenToolWin.Forms.frmEVA55 frm = new VenToolWin.Forms.frmEVA55(this.dt_EVA55, this.rS232, this.ComPort)) frm.ShowDialog();
                            Globals.SetWaitCursor(false);
                        }
                        else
                        {
                            MessageBox.Show("Bitte den VenCube auslesen bevor die Preislisten aufgerufen werden.", "VenCube auslesen erforderlich", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
                catch (Exception exception)
                {
                    Logger.WriteToErrorLog(exception.Message.ToString(), 5102, "cmdPreisliste_Click", "C:\\Users\\developer\\Desktop\\Projects\\VenToolWin\\VenToolWin\\Forms\\frmVenToolThin.cs");
                    Globals.GetErrorMessageBox(exception, "frmVenToolThin", "cmdPreisliste_Click", "");
                }
            }
        }

        /// <summary>
        /// Fetches the latest EVA99 file for objVenCube online and loads it into dt_EVA99. It
        /// returns the lines, or null when SetOnlineFormCaption returns false or a call throws.
        /// </summary>
        private string[] ReadEva99_DirectOnline()
        {
            Globals.SetWaitCursor(true);
            string[] file = null;
            try
            {
                // Get_ValidUntil runs before any other WR request here, as it does in the write
                // methods.
                this.WR.Get_ValidUntil();
                // When SetOnlineFormCaption returns false, nothing is fetched and file stays null.
                if (this.SetOnlineFormCaption())
                {
                    // The job id found by Get_LatestEVA99_JobID is read from objLatestEVA99 and
                    // then used to fetch the file, so these two calls must stay in this order.
                    this.WR.Get_LatestEVA99_JobID(this.objVenCube.id);
                    this.WR.Get_EVA_XX_File(this.WR.objLatestEVA99.LatestEVA99_jobID, "99");
                    string[] delimiters = new string[] { "\r\n" };
                    // Same line split as in the serial EVA read: "\r\n" separators, with blank
                    // lines dropped.
                    file = this.WR.objGetEva_99.EVA_99_File.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
                    this.dtc.DefineDataTableEVA99(file, ref this.dt_EVA99);
                }
            }
            catch (Exception exception)
            {
                Logger.WriteToErrorLog(exception.Message.ToString(), 5133, "ReadEva99_DirectOnline", "C:\\Users\\developer\\Desktop\\Projects\\VenToolWin\\VenToolWin\\Forms\\frmVenToolThin.cs");
                Globals.GetErrorMessageBox(exception, "frmVenToolThin", "ReadEva99_DirectOnline", "");
            }
            Globals.SetWaitCursor(false);
            return file;
        }

        /// <summary>
        /// Shows the EVA99 dialog, online after ReadEva99_DirectOnline and over serial after
        /// ReadEVA_99, both ahead of building the dialog from dt_EVA99.
        /// </summary>
        private void tsmiEVA99_Click(object sender, EventArgs e)
        {
            if (Globals.isOnlineMode)
            {
                // The returned lines are not used, because the dialog works from dt_EVA99.
                // ReadEva99_DirectOnline catches its own errors, so the dialog still opens after a
                // failed fetch.
                this.ReadEva99_DirectOnline();
                (new VenToolWin.Forms.frmEVA99(this.dt_EVA99, this.objVenCube, this.WR)).ShowDialog();
                Globals.SetWaitCursor(false);
            }
            else
            {
                try
                {
                    if (this.cmbPorts.SelectedItem != null)
                    {
                        if (this.rS232.port == null || !this.rS232.port.IsOpen)
                        {
                            this.rS232.OpenPort(this.cmbPorts.GetItemText(this.cmbPorts.SelectedItem).ToString());
                        }
                        Globals.SetWaitCursor(true);
                        this.ReadEVA_99();
                        (new VenToolWin.Forms.frmEVA99(this.dt_EVA99, this.ComPort, this.rS232)).ShowDialog();
                        Globals.SetWaitCursor(false);
                    }
                    else
                    {
                        MessageBox.Show("Es wurde kein Port ausgewählt.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                catch (Exception exception)
                {
                    Logger.WriteToErrorLog(exception.Message.ToString(), 5177, "tsmiEVA99_Click", "C:\\Users\\developer\\Desktop\\Projects\\VenToolWin\\VenToolWin\\Forms\\frmVenToolThin.cs");
                    Globals.GetErrorMessageBox(exception, "frmVenToolThin", "tsmiEVA99_Click", "");
                }
            }
        }

        /// <summary>
        /// Lets the user pick a .bin file and uploads it on BW while a modal frmWait shows
        /// progress. It needs a serial port that is already open and does not open one.
        /// </summary>
        private void FirmwareUpdate()
        {
            try
            {
                if (this.rS232 != null && this.rS232.port != null && this.rS232.port.IsOpen)
                {
                    OpenFileDialog openFileDialog = new OpenFileDialog()
                    {
                        Filter = "bin files (*.bin)|*.bin",
                        FilterIndex = 1,
                        RestoreDirectory = true
                    };
                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        Globals.SetWaitCursor(true);
                        // Progress and completion events are posted to this UI thread and only run
                        // once ShowDialog pumps messages. By then frmW has been assigned, so the
                        // handlers find it set.
                        this.BW.RunWorkerAsync(openFileDialog.FileName);
                        this.frmW = new VenToolWin.Forms.frmWait(ref this.BW);
                        // ShowDialog blocks here until BW_RunWorkerCompleted closes frmW.
                        this.frmW.ShowDialog();
                    }
                    // Dispose runs whether or not a file was chosen.
                    openFileDialog.Dispose();
                }
                else
                {
                    MessageBox.Show("Es wurde kein Port ausgewählt.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                // Clears the wait cursor after the modal wait dialog has closed, or right after
                // the missing-port message.
                Globals.SetWaitCursor(false);
            }
            catch (Exception exception)
            {
                Logger.WriteToErrorLog(exception.Message.ToString(), 5219, "FirmwareUpdate", "C:\\Users\\developer\\Desktop\\Projects\\VenToolWin\\VenToolWin\\Forms\\frmVenToolThin.cs");
                Globals.GetErrorMessageBox(exception, "frmVenToolThin", "FirmwareUpdate", "");
            }
        }
        /// <summary>
        /// Starts the firmware flow through FirmwareUpdateStart; any exception from it is logged
        /// and shown here.
        /// </summary>
        private void tsmiFirmware_Click(object sender, EventArgs e)
        {
            try
            {
                this.FirmwareUpdateStart();
            }
            catch (Exception exception)
            {
                Logger.WriteToErrorLog(exception.Message.ToString(), 5231, "tsmiFirmware_Click", "C:\\Users\\developer\\Desktop\\Projects\\VenToolWin\\VenToolWin\\Forms\\frmVenToolThin.cs");
                Globals.GetErrorMessageBox(exception, "frmVenToolThin", "tsmiFirmware_Click", "");
            }
        }

        /// <summary>
        /// Creates BW and wires its three events; this must run before anything calls
        /// BW.RunWorkerAsync. WorkerReportsProgress has to be true, or
        /// BackgroundWorker.ReportProgress throws InvalidOperationException.
        /// </summary>
        private void InstantiateWorkerThread()
        {
            try
            {
                this.BW = new BackgroundWorker();
                this.BW.ProgressChanged += new ProgressChangedEventHandler(this.BW_ProgressChanged);
                this.BW.DoWork += new DoWorkEventHandler(this.BW_DoWork);
                this.BW.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.BW_RunWorkerCompleted);
                this.BW.WorkerReportsProgress = true;
                this.BW.WorkerSupportsCancellation = true;
            }
            catch (Exception exception)
            {
                Logger.WriteToErrorLog(exception.Message.ToString(), 5250, "InstantiateWorkerThread", "C:\\Users\\developer\\Desktop\\Projects\\VenToolWin\\VenToolWin\\Forms\\frmVenToolThin.cs");
                Globals.GetErrorMessageBox(exception, "frmVenToolThin", "InstantiateWorkerThread", "");
            }
        }

        /// <summary>
        /// Runs on a worker thread; e.Argument is the file name that FirmwareUpdate passed to
        /// RunWorkerAsync.
        /// </summary>
        private void BW_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                bool bRetVal = this.FirmWareUpdate(e.Argument.ToString());
                // Cancellation is checked only after the update has returned, so a cancel request
                // cannot stop the upload from here; it only marks the outcome as cancelled.
                if (this.BW.CancellationPending)
                {
                    e.Cancel = true;
                }
                // The bool result is stored even when cancelled; BW_RunWorkerCompleted reads it
                // only when the run was not cancelled.
                e.Result = bRetVal;
            }
            catch (Exception exception)
            {
                Logger.WriteToErrorLog(exception.Message.ToString(), 5267, "BW_DoWork", "C:\\Users\\developer\\Desktop\\Projects\\VenToolWin\\VenToolWin\\Forms\\frmVenToolThin.cs");
                Globals.GetErrorMessageBox(exception, "frmVenToolThin", "BW_DoWork", "");
            }
        }

        /// <summary>
        /// An exception from the serial upload is logged, shown and turned into false, so BW_DoWork
        /// gets a bool in both cases.
        /// </summary>
        private bool FirmWareUpdate(string FileName)
        {
            bool bRetVal;
            try
            {
                bRetVal = this.rS232.FirmWareUpdate(FileName, this.BW);
            }
            catch (Exception exception)
            {
                Logger.WriteToErrorLog(exception.Message.ToString(), 5286, "FirmWareUpdate", "C:\\Users\\developer\\Desktop\\Projects\\VenToolWin\\VenToolWin\\Forms\\frmVenToolThin.cs");
                Globals.GetErrorMessageBox(exception, "frmVenToolThin", "FirmWareUpdate", "");
                bRetVal = false;
            }
            return bRetVal;
        }

        /// <summary>
        /// Runs on the UI thread and shows the percentage as plain text, so 42 is shown as "42".
        /// </summary>
        private void BW_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.frmW.setlblProgress(e.ProgressPercentage.ToString());
        }

        /// <summary>
        /// Reports the outcome, reloads the EVA data from the device in all three cases, then
        /// closes frmW, which ends the ShowDialog wait in FirmwareUpdate.
        /// </summary>
        private void BW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // e.Error is tested first. In the next test, Cancelled is checked before Result
                // because RunWorkerCompletedEventArgs.Result throws when the run was cancelled.
                // true.Equals matches only a boxed true, so false or null leads to the failure
                // message.
                if (e.Error != null)
                {
                    Globals.GetErrorMessageBox(e.Error, "frmVenToolThin", "BW_RunWorkerCompleted", "");
                    this.ReadEvaDirect();
                }
                else if (!e.Cancelled && true.Equals(e.Result))
                {
                    MessageBox.Show("Übertragung und Installation der Firmware erfolgreich.");
                    this.ReadEvaDirect();
                }
                else
                {
                    MessageBox.Show("Keine Übertragung möglich oder die Übertragung wurde abgebrochen.");
                    this.ReadEvaDirect();
                }
                // If ReadEvaDirect throws, this Close is skipped and the catch runs instead.
                this.frmW.Close();
            }
            catch (Exception exception)
            {
                Logger.WriteToErrorLog(exception.Message.ToString(), 5326, "BW_RunWorkerCompleted", "C:\\Users\\developer\\Desktop\\Projects\\VenToolWin\\VenToolWin\\Forms\\frmVenToolThin.cs");
                Globals.GetErrorMessageBox(exception, "frmVenToolThin", "BW_RunWorkerCompleted", "");
            }
        }

        /// <summary>
        /// Runs only when iniVal holds a value for this key. The selected item is cast to its
        /// nested type, and its Value text is passed on together with the ini value as text, the
        /// number 3 and two fixed strings.
        /// </summary>
        private void CmbMA5_GW73_01_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.iniVal.MA5_GW73_01 != null)
                {
                    // With no selected item the cast yields null and reading Value throws, which
                    // the catch logs and shows.
                    this.setComboTextAndCheckBoxValue(((frmVenToolThin.MA5_GW73_01)this.cmbMA5_GW73_01.SelectedItem).Value.ToString(), this.iniVal.MA5_GW73_01.ToString(), 3, "MA5", "GW73", null);
                }
            }
            catch (Exception exception)
            {
                Logger.WriteToErrorLog(exception.Message.ToString(), 5348, "CmbMA5_GW73_01_SelectedIndexChanged", "C:\\Users\\developer\\Desktop\\Projects\\VenToolWin\\VenToolWin\\Forms\\frmVenToolThin.cs");
                Globals.GetErrorMessageBox(exception, "frmVenToolThin", "CmbMA5_GW73_01_SelectedIndexChanged", "");
            }
        }

        /// <summary>
        /// Same pattern as CmbMA5_GW73_01_SelectedIndexChanged, with 6 as the numeric argument.
        /// </summary>
        private void cmbMA5_FTLB_04_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.iniVal.MA5_FTLB_04 != null)
                {
                    this.setComboTextAndCheckBoxValue(((frmVenToolThin.MA5_FTLB_04)this.cmbMA5_FTLB_04.SelectedItem).Value.ToString(), this.iniVal.MA5_FTLB_04.ToString(), 6, "MA5", "FTLB", null);
                }
            }
            catch (Exception exception)
            {
                Logger.WriteToErrorLog(exception.Message.ToString(), 5364, "cmbMA5_FTLB_04_SelectedIndexChanged", "C:\\Users\\developer\\Desktop\\Projects\\VenToolWin\\VenToolWin\\Forms\\frmVenToolThin.cs");
                Globals.GetErrorMessageBox(exception, "frmVenToolThin", "cmbMA5_FTLB_04_SelectedIndexChanged", "");
            }
        }

        /// <summary>
        /// Same pattern for the CLID entry, with 3 as the numeric argument.
        /// </summary>
        private void CmbMA5_CLID_01_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.iniVal.MA5_CLID_01 != null)
                {
                    this.setComboTextAndCheckBoxValue(((frmVenToolThin.MA5_CLID_01)this.cmbMA5_CLID_01.SelectedItem).Value.ToString(), this.iniVal.MA5_CLID_01.ToString(), 3, "MA5", "CLID", null);
                }
            }
            catch (Exception exception)
            {
                Logger.WriteToErrorLog(exception.Message.ToString(), 5379, "CmbMA5_CLID_01_SelectedIndexChanged", "C:\\Users\\developer\\Desktop\\Projects\\VenToolWin\\VenToolWin\\Forms\\frmVenToolThin.cs");
                Globals.GetErrorMessageBox(exception, "frmVenToolThin", "CmbMA5_CLID_01_SelectedIndexChanged", "");
            }
        }

        /// <summary>
        /// Same pattern for the CCEF entry, with 3 as the numeric argument.
        /// </summary>
        private void CmbMA5_CCEF_01_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.iniVal.MA5_CCEF_01 != null)
                {
                    this.setComboTextAndCheckBoxValue(((frmVenToolThin.MA5_CCEF_01)this.cmbMA5_CCEF_01.SelectedItem).Value.ToString(), this.iniVal.MA5_CCEF_01.ToString(), 3, "MA5", "CCEF", null);
                }
            }
            catch (Exception exception)
            {
                Logger.WriteToErrorLog(exception.Message.ToString(), 5394, "CmbMA5_CCEF_01_SelectedIndexChanged", "C:\\Users\\developer\\Desktop\\Projects\\VenToolWin\\VenToolWin\\Forms\\frmVenToolThin.cs");
                Globals.GetErrorMessageBox(exception, "frmVenToolThin", "CmbMA5_CCEF_01_SelectedIndexChanged", "");
            }
        }

        /// <summary>
        /// Same pattern for the GW120 entry, with 9 as the numeric argument.
        /// </summary>
        private void CmbMA5_GW120_07_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.iniVal.MA5_GW120_07 != null)
                {
                    this.setComboTextAndCheckBoxValue(((frmVenToolThin.MA5_GW120_07)this.cmbMA5_GW120_07.SelectedItem).Value.ToString(), this.iniVal.MA5_GW120_07.ToString(), 9, "MA5", "GW120", null);
                }
            }
            catch (Exception exception)
            {
                Logger.WriteToErrorLog(exception.Message.ToString(), 5409, "CmbMA5_GW120_07_SelectedIndexChanged", "C:\\Users\\developer\\Desktop\\Projects\\VenToolWin\\VenToolWin\\Forms\\frmVenToolThin.cs");
                Globals.GetErrorMessageBox(exception, "frmVenToolThin", "CmbMA5_GW120_07_SelectedIndexChanged", "");
            }
        }
    }
}
