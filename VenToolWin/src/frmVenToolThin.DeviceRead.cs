/*
 * Reads and writes a vending device's configuration over a serial port, or through the WR web
 * client in online mode, and hands the data to tables, grids and dialogs. Offline, ReadEvaDirect
 * opens the selected port and calls GetVenCubeInfo for version, GUID and serial number. It then
 * calls ReadEva50, which parses the device text into dt_EVA and shows it in dg, with pending edits
 * in dt_CHG and dg_c. WriteChanges turns the rows of dt_CHG into star-separated lines, sends them,
 * and reloads through ReadEvaDirect. After every device call the code reads the form members
 * CommandResultStatus and ListByteDataReceived, so each call's outcome has to be checked before
 * the next call starts.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SerialDLL;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Threading;

namespace VenToolWin
{

    public partial class frmVenToolThin : Form
    {


        #region moved to form for viewing

        /// <summary>
        /// Returns false only when the first poll is not OK. Later failures show the status but go
        /// on, and the method still returns true. Reads three things from a 28-byte answer: bytes
        /// 0–3 are the version, bytes 4–19 are the GUID, and bytes 20–27 are the serial number.
        /// </summary>
        private bool GetVenCubeInfo()
        {
            // Opens the port under the name shown in the combo box if it is not open yet.
            if (!rS232.port.IsOpen)
                rS232.OpenPort(cmbPorts.GetItemText(cmbPorts.SelectedItem).ToString());

            // A non-OK status here is the only case that aborts before any read.
            rS232.Poll(4, true);
            if (CommandResultStatus != SerialDLL.State.OK)
            {
                MessageBox.Show("CommandResultStatus  = " + CommandResultStatus);
                return false;
            }

            // The status is shown but does not stop the method, so the ENQ read below still runs.
            rS232.ReadFromDevice(Command_Version, 1);


            if (CommandResultStatus != SerialDLL.State.OK)
                MessageBox.Show("CommandResultStatus  = " + CommandResultStatus);

            // we need to wait here because otherwise there is no response
            Thread.Sleep(1000);

            // Requests the identification block. The check below expects exactly 36 raw bytes.
            rS232.ReadFromDevice(Command_ENQ, 36);

            if (CommandResultStatus != SerialDLL.State.OK)
                MessageBox.Show("CommandResultStatus  = " + CommandResultStatus);


            List<byte> DataReceived = new List<byte>();


            // Any other byte count leaves DataReceived empty. The length test below then fails and
            // shows the invalid-answer message.
            if (ListByteDataReceived.Count() == 36)
            {
                // The parsing below needs this trimmed list to be exactly 28 bytes.
                DataReceived = rS232.FitArrayToRelevantInformation(ListByteDataReceived);
            }



            // get data
            byte[] _bytDataReceived = DataReceived.ToArray();
            if (_bytDataReceived.Length != 28)
            {
                // ComPort is used as the message box caption.
                MessageBox.Show("Ungültige Antwort", ComPort);
            }
            else
            {
                // One string is reused for each field and cleared after it is stored.
                string str = "";

                //version
                for (int i = 0; i < 4; i++)
                {
                    // Each byte is cast straight to a char, so byte value n becomes character code
                    // n.
                    str += ((char)_bytDataReceived[i]).ToString();
                }

                objVenCube.Version = str;
                str = "";


                //GUID
                for (int j = 0; j < 16; j++)
                {
                    // Each GUID byte is written as two hex digits, so 0x0A gives "0A" and 0xAB
                    // gives "AB".
                    str += _bytDataReceived[4 + j].ToString("X2");
                }
                // Sixteen bytes at two hex digits each give a 32-character string.
                objVenCube.GUID = str;
                str = "";

                // serial number
                for (int k = 0; k < 8; k++)
                {
                    str += ((char)_bytDataReceived[20 + k]).ToString();
                }
                // NUL padding becomes the digit zero, so the bytes "1234" followed by four NULs
                // give "12340000".
                objVenCube.serial_number = str.Replace("\0", "0");
                str = "";
                // The offline path has no platform id, so it is cleared.
                objVenCube.id = "";

            }

            // reset status to org state:
            rS232.Poll(100, true);
            // The status of the final poll is only reported and does not change the return value.
            if (CommandResultStatus != SerialDLL.State.OK)
                MessageBox.Show("CommandResultStatus  = " + CommandResultStatus);

            bool IDRead_successfull = false;

            // The caption shows the serial number. When the answer was invalid, this is the value
            // left from an earlier read.
            this.Text = Application.ProductName + " Version: " + Application.ProductVersion + " Lizenz: " + Globals.License_Name + " Level: " + Globals.License_Value + " Offline Modus  VenCube S/N: " + objVenCube.serial_number.ToString();
            // The flag is set unconditionally once this point is reached.
            IDRead_successfull = true;

            return IDRead_successfull;
        }
        #endregion


        //read transactions
        private void TsmiReadTransactions_Click(object sender, EventArgs e)
        {
            // Reading transactions is offered only in offline mode.
            if (Globals.isOnlineMode == true)
            {
                Globals.NotAvailable();
            }
            else
            {
                try
                {
                    // The wait cursor is reset on the normal path. Inside the catch block it is
                    // not reset.
                    Globals.SetWaitCursor(true);

                    // All three checks are needed before the device is addressed. Otherwise the
                    // user is told no port is selected.
                    if (rS232 != null && rS232.port != null && rS232.port.IsOpen == true)
                    {
                        // Reads the complete transaction block, turns each byte into a
                        // character and shows the text.
                        List<byte> DataReceived = ReadTransactionData();

                        // The raw bytes are used as they come, without the trimming that the EVA
                        // reads apply.
                        byte[] _bytDataReceived = DataReceived.ToArray();
                        {
                            string str = "";
                            string s_final = "Version: ";

                            //version
                            for (int j = 0; j < _bytDataReceived.Length; j++)
                            {
                                // Each byte maps to the character with the same code.
                                str += ((char)_bytDataReceived[j]).ToString();
                            }

                            s_final += str;
                            MessageBox.Show(s_final, "Transaktionen", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Es wurde kein Port ausgewählt.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    Globals.SetWaitCursor(false);
                }
                catch (Exception ex)
                {
                    // Errors are logged and shown but not rethrown, so the menu handler never
                    // fails outward.
                    Logger.WriteToErrorLog(ex.Message.ToString());
                    Globals.GetErrorMessageBox(ex, this.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, "");
                }
            }
        }
        #region moved to form for viewing

        //moved to form to view but still readable

        private List<byte> ReadTransactionData()
        {
            // The empty list is what callers get back when the device reports a non-OK status.
            List<byte> DataReceived = new List<byte>();
            rS232.ReadFromDevice(Command_Transactions_All, 999999);

            if (CommandResultStatus != SerialDLL.State.OK)
            {
                MessageBox.Show("CommandResultStatus  = " + CommandResultStatus);
                return DataReceived;

            }

            // This returns the shared received list itself, not a copy. Its bytes are not trimmed.
            DataReceived = ListByteDataReceived;

            return DataReceived;

        }
        #endregion

        /// <summary>
        /// Online, a pending EVA 50 job for this device asks for confirmation first. The default
        /// answer is No, so pressing Enter cancels. Offline, the device is read through the serial
        /// port.
        /// </summary>
        private void cmdReadEvaDirect_Click(object sender, EventArgs e)
        {
            if (Globals.isOnlineMode == true)
            {
                bool restart = true;
                // Fills WR.List_PendingEvaXXJobs for this device and job type "50", which the
                // count check below reads.
                WR.GetPendingEvaXXJobs(objVenCube.id, "50");
                if (WR.List_PendingEvaXXJobs.Count > 0)
                {
                    string s = "There is already a pending request for reading out an EVA File in Zenvoza Platform." + Environment.NewLine;
                    s = s + "Vencube: " + objVenCube.id + "   " + objVenCube.serial_number + Environment.NewLine;
                    s += "Do you want to proceed?";

                    DialogResult result = MessageBox.Show(s, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (result == DialogResult.No)
                    {
                        restart = false;
                    }

                }
                if (restart == true)
                {
                    ReadEva50_DirectOnline();
                }
            }
            else if (Globals.isOnlineMode == false)
            {
                ReadEvaDirect();
            }
        }

        /// <summary>
        /// Returns the lines of the latest EVA 50 file from the platform. It returns null when the
        /// caption check fails or an exception occurs. The lines go to LoadString before returning.
        /// </summary>
        private string[] ReadEva50_DirectOnline()
        {
            Globals.SetWaitCursor(true);
            string[] file = null;

            try
            {
                // Called before the caption check that decides whether the file is fetched.
                WR.Get_ValidUntil();
                if (SetOnlineFormCaption())
                {
                    WR.Get_EVA_XX_File(WR.objLatestEVA50.LatestEVA50_jobID, "50");
                    // Splitting on the two-character sequence keeps a lone LF inside its line. So
                    // "a\r\nb\nc" gives "a" and "b\nc". The EVA 55 reads split on CR or LF
                    // separately.
                    string[] delimiters = { "\r\n" };
                    file = WR.objGetEva_50.EVA_50_File.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);

                    LoadString(file);

                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, this.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, "");
            }
            Globals.SetWaitCursor(false);
            return file;
        }

        /// <summary>
        /// Reads EVA 55 over the open port. It decodes the bytes as UTF-8, splits them into
        /// non-empty lines, and rebuilds dt_EVA55 and its original copy dt_EVA55_Org from them.
        /// </summary>
        private void ReadEVA_55()
        {

            try
            {

                Globals.SetWaitCursor(true);

                // The port must already be open. This method does not open it.
                if (rS232.port.IsOpen)
                {
                    List<byte> DataReceived = new List<byte>();

                    rS232.ReadFromDevice(Command_EVA55, 999999);

                    if (CommandResultStatus != SerialDLL.State.OK)
                        MessageBox.Show("CommandResultStatus  = " + CommandResultStatus);

                    List<byte> ReceivedByteList = new List<byte>();

                    // Six bytes or fewer count as no data. DataReceived then stays empty and the
                    // tables are built from an empty line array.
                    if (ListByteDataReceived.Count() > 6)
                    {
                        ReceivedByteList = rS232.FitArrayToRelevantInformation(ListByteDataReceived);
                        DataReceived.AddRange(ReceivedByteList);
                    }

                    // decode and initialize eva55
                    string sEva55 = System.Text.Encoding.UTF8.GetString(DataReceived.ToArray(), 0, DataReceived.ToArray().Length);


                    // Splitting on CR and LF separately while dropping empty entries turns
                    // "a\r\nb" into "a" and "b", whatever the line ending.
                    char[] delimiters = { '\r', '\n' };
                    string[] content = sEva55.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);


                    // let us create the datatables
                    dtc.DefineDataTableEVA55(content, ref dt_EVA55, ref dt_EVA55_Org);

                }
                else
                {
                    MessageBox.Show("Es wurde kein Port ausgewählt.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                Globals.SetWaitCursor(false);

            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, this.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, "");
            }

        }



        /// <summary>
        /// Fetches the latest EVA 55 file from the platform. Nothing is loaded when no job id is
        /// found for objVenCube.id.
        /// </summary>
        private void ReadEva55_DirectOnline()

        {
            Globals.SetWaitCursor(true);

            try
            {
                WR.Get_ValidUntil();

                // Only a true result has filled WR.objLatestEVA55, whose job id is used next.
                if (WR.Get_LatestEVA55_JobID(objVenCube.id))

                {
                    WR.Get_EVA_XX_File(WR.objLatestEVA55.LatestEVA55_jobID, "55");
                    char[] delimiters = { '\r', '\n' };
                    string[] content = WR.objGetEva_55.EVA_55_File.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);

                    dtc.DefineDataTableEVA55(content, ref dt_EVA55, ref dt_EVA55_Org);

                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, this.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, "");
            }
            Globals.SetWaitCursor(false);

        }


        #region moved to form for viewing

        /// <summary>
        /// This function will read the Eva File and Display it in a DataGridView
        /// </summary>
        private List<byte> ReadEva50()
        {
            // Returns the trimmed EVA bytes. On a non-OK status it returns an empty list and
            // leaves the tables, the grids and the final poll untouched.
            List<byte> DataReceived = new List<byte>();

            rS232.ReadFromDevice(Command_EVA50, 999999);

            if (CommandResultStatus != SerialDLL.State.OK)
            {
                MessageBox.Show("CommandResultStatus  = " + CommandResultStatus);
                return DataReceived;

            }

            List<byte> DataReceived2 = new List<byte>();

            // As with EVA 55, six bytes or fewer are treated as no data.
            if (ListByteDataReceived.Count() > 6)
            {
                DataReceived2 = rS232.FitArrayToRelevantInformation(ListByteDataReceived);
                DataReceived.AddRange(DataReceived2);
            }

            char[] delimiters = { '\r', '\n' };
            // Decodes the same bytes that were added to the returned list.
            string s = System.Text.Encoding.UTF8.GetString(DataReceived2.ToArray(), 0, DataReceived2.ToArray().Length);
            string[] content = s.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);

            // Rebuilds dt_EVA from the lines, then refreshes the controls that depend on it.
            dtc.DefineDataTable(content, ref dt_EVA, false, dg);
            InitializeControls();

            // Marks every loaded row as unchanged. GetChanges then returns null, so dt_CHG and
            // dg_c show no pending edits right after a read.
            dt_EVA.AcceptChanges();
            // Clearing the source first makes the grid bind anew to dt_EVA.
            dg.DataSource = null;
            dg.DataSource = dt_EVA;


            //Datagrid modified
            dt_CHG = null;
            // The result is null here because of AcceptChanges above. WriteChanges treats null as
            // no changes and recomputes it.
            dt_CHG = dt_EVA.GetChanges();
            dg_c.DataSource = dt_CHG;

            // Ends the read with the same poll that GetVenCubeInfo ends with.
            rS232.Poll(100, true);
            if (CommandResultStatus != SerialDLL.State.OK)
                MessageBox.Show("CommandResultStatus  = " + CommandResultStatus);
            return DataReceived;


        }
        #endregion

        /// <summary>
        /// Offline read entry point. It needs a selected port, reads the identification first, then
        /// EVA 50.
        /// </summary>
        private void ReadEvaDirect()
        {
            try
            {
                Globals.SetWaitCursor(true);

                if (cmbPorts.SelectedItem != null)
                {

                    if (rS232.port == null || !rS232.port.IsOpen)
                        rS232.OpenPort(cmbPorts.GetItemText(cmbPorts.SelectedItem).ToString());

                    // A false result means only that the first poll failed. EVA 50 is still tried
                    // in that case.
                    if (GetVenCubeInfo() == true)
                    {
                        ReadEva50();
                    }
                    else
                    {
                        MessageBox.Show("Reading out the version info was not successfull." +  Environment.NewLine + "Now try to read EVA50.");
                        ReadEva50();
                        // An empty received list after the retry is the sign that the device did
                        // not answer at all.
                        if (ListByteDataReceived.Count == 0)
                        {
                            MessageBox.Show("Reading out EVA50 was not successfull." + Environment.NewLine + "The VC does not respond.");
                            // The cursor is reset here because the early return skips the reset at
                            // the end.
                            Globals.SetWaitCursor(false);
                            return;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Es wurde kein Port ausgewählt.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                Globals.SetWaitCursor(false);

            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, this.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, "");
            }
        }

        #region WriteChanges_Region

        private void cmdSaveChanges_Click(object sender, EventArgs e)
        {
            // Sends the save button to the same handler as the menu item.
            TsmiAenderungenSpeichern_Click(sender, e);
        }

        /// <summary>
        /// Returns dt_EVA only after writing. The offline write reloads the table through
        /// ReadEvaDirect, so the caller gets the table as read back.
        /// </summary>
        public DataTable WriteChangesCaller()
        {
            this.WriteChanges();

            return dt_EVA;

        }

        /// <summary>
        /// Returns dt_EVA after the platform write for the given device.
        /// </summary>
        public DataTable WriteChangesOnlineCaller(ClassVenCube p_vc)
        {
            this.WriteChangesOnline(p_vc);

            return dt_EVA;

        }
        /// <summary>
        /// Builds the same text that WriteChanges sends: one line per row of dt_CHG, with the ID
        /// column skipped and the other values joined by '*'. A row with ID 3, A "1" and B "x"
        /// becomes "1*x" plus a newline.
        /// </summary>
        private string GetDataTableContent()
        {
            string FileContentForPlatform = "";


            string[] arrRowDataContent = new string[dt_CHG.Rows.Count];
            // i stays 0, so every row is appended to the first element and the trailing '*' of
            // each row is cut there. The remaining elements stay null and add nothing when joined.
            int i = 0;
            foreach (DataRow row in dt_CHG.Rows)
            {
                foreach (DataColumn column in dt_CHG.Columns)
                {
                    if (column.Caption != "ID")
                        arrRowDataContent[i] += row[column].ToString() + "*";
                }
                // Removes the '*' that follows the row's last value.
                arrRowDataContent[i] = arrRowDataContent[i].Substring(0, arrRowDataContent[i].Length - 1);
                arrRowDataContent[i] += Environment.NewLine;
            }


            foreach (string s in arrRowDataContent)
            {
                FileContentForPlatform += s;
            }



            return FileContentForPlatform;

        }


        /// <summary>
        /// Sends pending edits to the device and reads the data back. dt_CHG is used as it is, or
        /// built from dt_EVA when null. Nothing is sent when there are no changed rows.
        /// </summary>
        public void WriteChanges()
        {
            try
            {
          
                if (cmbPorts.SelectedItem != null)
                {

                    if (rS232.port == null || !rS232.port.IsOpen)
                        rS232.OpenPort(cmbPorts.GetItemText(cmbPorts.SelectedItem).ToString());
                    Globals.SetWaitCursor(true);
                    // Polls the device before anything is sent.
                    rS232.Poll(100, true);

                    // The table is null after a fresh read, so edits made since then are collected
                    // here.
                    if (dt_CHG == null)
                    {
                        dt_CHG = dt_EVA.GetChanges();
                    }

                    if (dt_CHG != null && dt_CHG.Rows.Count > 0)
                    {
                        try
                        {
                            // Serializes the rows the same way as GetDataTableContent. Only the
                            // changed rows are sent, not the whole table.
                            string[] arrRowDataContent = new string[dt_CHG.Rows.Count];

                            int i = 0;
                            foreach (DataRow row in dt_CHG.Rows)
                            {
                                foreach (DataColumn column in dt_CHG.Columns)
                                {
                                    if (column.Caption != "ID")
                                        arrRowDataContent[i] += row[column].ToString() + "*";
                                }
                                arrRowDataContent[i] = arrRowDataContent[i].Substring(0, arrRowDataContent[i].Length - 1);
                                arrRowDataContent[i] += Environment.NewLine;
                            }

                            string fileContent = "";

                            foreach (string s in arrRowDataContent)
                            {
                                fileContent += s;
                            }

                            // getting command list
                            List<byte> _commandList = rS232.GetWriteToVC_Command(JobType.Write_EVA, fileContent);
                            
                            byte[] _commandArray = _commandList.ToArray();
                            rS232.WriteToDevice(_commandArray, 1);


                            if (CommandResultStatus != SerialDLL.State.OK)
                                MessageBox.Show("CommandResultStatus  = " + CommandResultStatus);

                            // Reads back after writing. AcceptChanges inside ReadEva50 then clears
                            // the pending-change grid.
                            ReadEvaDirect();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Error: Could not read file from disk. Original error: " + ex.Message);
                        }

                    }
                    else
                    {
                        MessageBox.Show("Keine Änderungen zum senden vorhanden.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                }
                else
                {
                    MessageBox.Show("Es wurde kein Port ausgewählt.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, this.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, "");
            }
            // Runs after both the normal and the error path, so the cursor is always reset here.
            Globals.SetWaitCursor(false);

        }


        /// <summary>
        /// Online, it writes to every device in the mass-update list when that list has entries,
        /// and otherwise only to the current one. Offline, it writes through the serial port.
        /// </summary>
        private void cmdWriteChanges_Click(object sender, EventArgs e)
        {
            if (Globals.isOnlineMode == true)
            {
                if (Globals.ListSelectedVencubesForMassUpdate.Count == 0)
                {
                    this.WriteChangesOnline(objVenCube);
                }
                else
                    foreach (ClassVenCube v in Globals.ListSelectedVencubesForMassUpdate)
                    {
                        this.WriteChangesOnline(v);
                    }

            }

            else
                this.WriteChanges();
        }
        #endregion

        /// <summary>
        /// The old port is closed before ComPort takes the new name. While the form is loading, the
        /// port is not reopened.
        /// </summary>
        private void cmdPorts_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (rS232 != null && rS232.port != null)
                    rS232.ClosePort();

                ComPort = cmbPorts.Text;
                if (IsLoading == false)
                {
                    Connect();
                }

            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, this.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, "");
            }
        }

        /// <summary>
        /// Opens the port named by ComPort. Failures are logged and shown but not rethrown, so
        /// callers go on with the port closed.
        /// </summary>
        public void Connect()
        {

            try
            {
                rS232.OpenPort(ComPort);
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, this.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, "");
            }
        }

        /// <summary>
        /// Opens the tube configuration dialog only when dt_EVA has rows. The tables and the change
        /// grid are passed by reference, so the dialog's edits reach this form.
        /// </summary>
        private void CmdTubeConfig_Click(object sender, EventArgs e)
        {
            if (Globals.isOnlineMode == true)
            {
                if (dt_EVA.Rows.Count > 0)
                {
                    frmTubeConfig frmT = new frmTubeConfig(ref objVenCube, ref dt_EVA, ref dt_CHG, ref dg_c, objWriteChanges,objWriteChangesOnline);
                    frmT.StartPosition = FormStartPosition.CenterParent;
                    frmT.ShowDialog(this);
                }
                else
                {
                    MessageBox.Show(this, "Bitte zuerst Daten laden " + Environment.NewLine + "für die die Tubenkonfiguration angezeigt werden soll.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                try
                {
                    if (dt_EVA.Rows.Count > 0)
                    {
                        frmTubeConfig frmT = new frmTubeConfig(ref objVenCube, ref dt_EVA, ref dt_CHG, ref dg_c, objWriteChanges, objWriteChangesOnline);
                        frmT.StartPosition = FormStartPosition.CenterParent;
                        frmT.ShowDialog(this);
                    }
                    else
                    {
                        MessageBox.Show(this, "Bitte zuerst Daten laden " + Environment.NewLine + "für die die Tubenkonfiguration angezeigt werden soll.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception ex)
                {
                    Logger.WriteToErrorLog(ex.Message.ToString());
                    Globals.GetErrorMessageBox(ex, this.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, "");
                }
            }

        }

        /// <summary>
        /// Same rules as the tube dialog: rows must be loaded, and the tables and the change grid
        /// are shared by reference.
        /// </summary>
        private void CmdToken_Click(object sender, EventArgs e)
        {
            if (Globals.isOnlineMode == true)
            {
                if (dt_EVA.Rows.Count > 0)
                {
                    frmToken frmT = new frmToken(ref objVenCube, ref dt_EVA, ref dt_CHG, ref dg_c, objWriteChanges,objWriteChangesOnline);
                    frmT.StartPosition = FormStartPosition.CenterParent;
                    frmT.ShowDialog(this);
                }
                else
                {
                    MessageBox.Show(this, "Bitte zuerst Daten laden " + Environment.NewLine + "für die die Tokenmaske angezeigt werden soll.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                try
                {
                    if (dt_EVA.Rows.Count > 0)
                    {
                        frmToken frmT = new frmToken(ref objVenCube, ref dt_EVA, ref dt_CHG, ref dg_c, objWriteChanges, objWriteChangesOnline);
                        frmT.StartPosition = FormStartPosition.CenterParent;
                        frmT.ShowDialog(this);
                    }
                    else
                    {
                        MessageBox.Show(this, "Bitte zuerst Daten laden " + Environment.NewLine + "für die die Tokenmaske angezeigt werden soll.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception ex)
                {
                    Logger.WriteToErrorLog(ex.Message.ToString());
                    Globals.GetErrorMessageBox(ex, this.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, "");
                }
            }



        }

        /// <summary>
        /// This dialog gets only the data table, the change table and the change grid, each by
        /// reference.
        /// </summary>
        private void cmdTubes_Click(object sender, EventArgs e)
        {
            if (Globals.isOnlineMode == true)
            {
                if (dt_EVA.Rows.Count > 0)
                {
                    frmTubes frmT = new frmTubes(ref dt_EVA, ref dt_CHG, ref dg_c);
                    frmT.StartPosition = FormStartPosition.CenterParent;
                    frmT.ShowDialog(this);
                }
                else
                {
                    MessageBox.Show(this, "Bitte zuerst Daten laden " + Environment.NewLine + "für die die Sperrmaske angezeigt werden soll.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                try
                {
                    if (dt_EVA.Rows.Count > 0)
                    {
                        frmTubes frmT = new frmTubes(ref dt_EVA, ref dt_CHG, ref dg_c);
                        frmT.StartPosition = FormStartPosition.CenterParent;
                        frmT.ShowDialog(this);
                    }
                    else
                    {
                        MessageBox.Show(this, "Bitte zuerst Daten laden " + Environment.NewLine + "für die die Sperrmaske angezeigt werden soll.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception ex)
                {
                    Logger.WriteToErrorLog(ex.Message.ToString());
                    Globals.GetErrorMessageBox(ex, this.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, "");
                }
            }

        }

        /// <summary>
        /// Opens the MA5 IO dialog. When dt_EVA has no rows, it is first built with no content.
        /// Afterwards the pending changes are recomputed and shown in dg_c.
        /// </summary>
        private void cmdMA5_IO_Click(object sender, EventArgs e)
        {
            if (Globals.isOnlineMode == true)
            {
                if (dt_EVA.Rows.Count > 0)
                {
                    frmMA5_IO frmT = new frmMA5_IO(ref dt_EVA);
                    frmT.StartPosition = FormStartPosition.CenterParent;
                    frmT.ShowDialog(this);
                    // Recomputed here because the dialog edits dt_EVA directly and does not update
                    // dt_CHG.
                    dt_CHG = dt_EVA.GetChanges();
                    dg_c.DataSource = dt_CHG;
                }
                else if (dt_EVA.Rows.Count == 0)
                {
                    // An empty table is defined first so the dialog has columns to edit.
                    dtc.DefineDataTable(null, ref dt_EVA, false, dg);
                    frmMA5_IO frmT = new frmMA5_IO(ref dt_EVA);
                    frmT.StartPosition = FormStartPosition.CenterParent;
                    frmT.ShowDialog(this);
                    dt_CHG = dt_EVA.GetChanges();
                    dg_c.DataSource = dt_CHG;
                }
                else
                {
                    MessageBox.Show(this, "Bitte zuerst Daten laden " + Environment.NewLine + "für die die MA5*IO konfiguriert werden soll.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                try
                {
                    if (dt_EVA.Rows.Count > 0)
                    {
                        frmMA5_IO frmT = new frmMA5_IO(ref dt_EVA);
                        frmT.StartPosition = FormStartPosition.CenterParent;
                        frmT.ShowDialog(this);
                        dt_CHG = dt_EVA.GetChanges();
                        dg_c.DataSource = dt_CHG;
                    }
                    else if (dt_EVA.Rows.Count == 0)
                    {
                        dtc.DefineDataTable(null, ref dt_EVA, false, dg);
                        frmMA5_IO frmT = new frmMA5_IO(ref dt_EVA);
                        frmT.StartPosition = FormStartPosition.CenterParent;
                        frmT.ShowDialog(this);
                        dt_CHG = dt_EVA.GetChanges();
                        dg_c.DataSource = dt_CHG;
                    }

                    else
                    {
                        MessageBox.Show(this, "Bitte zuerst Daten laden " + Environment.NewLine + "für die die MA5*IO konfiguriert werden soll.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception ex)
                {
                    Logger.WriteToErrorLog(ex.Message.ToString());
                    Globals.GetErrorMessageBox(ex, this.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, "");
                }
            }


        }

        private void frmVenToolThin_Load(object sender, EventArgs e)
        {
            // The serial wrapper is created here, before any port handler can use it.
            rS232 = new RS232();
            try
            {
                // The read button gets a tooltip only for license level "5".
                if (Globals.License_Value == "5")
                    toolTip1.SetToolTip(this.cmdReadEvaDirect, this.cmdReadEvaDirect.Name.ToString());
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, this.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, "");
            }
        }

        private void frmVenToolThin_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Records why the form closed, next to the error entries.
            Logger.WriteToErrorLog(e.CloseReason.ToString());
        }


        /// <summary>
        /// Any rows in the change grid count as unsent changes, and the user is asked before
        /// closing. The default answer is No, which cancels the close.
        /// </summary>
        private void frmVenToolThin_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
               

                // dg_c shows dt_CHG, so it is empty after a fresh read or a successful write-back.
                if (dg_c.RowCount > 0)
                {
                        DialogResult result = MessageBox.Show("Nicht alle Änderungen wurden auf den VenCube Übertragen."+ Environment.NewLine + "Möchten sie die Anwendung trotzdem verlassen?", "Offene Änderungen", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        switch (result)
                        {
                            case DialogResult.Yes:
                                e.Cancel = false;
                                break;
                            case DialogResult.No:
                                e.Cancel = true;
                                break;
                        }
                }
                // The port is closed only when the window really closes.
                if (!e.Cancel && rS232 != null && rS232.port != null)
                        rS232.ClosePort();
                
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, this.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, "");
            }
        }

        /// <summary>
        /// Shows the permissions dialog modally, centered on its parent.
        /// </summary>
        private void tsmiBerechtigung_Click(object sender, EventArgs e)
        {
            try
            {

                frmPermissions frm = new frmPermissions();
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();

            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, this.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, "");
            }
        }

        /// <summary>
        /// Shows the license dialog modally, centered on its parent.
        /// </summary>
        private void tsmiLizenz_Click(object sender, EventArgs e)
        {
            try
            {

                frmLizenz frm = new frmLizenz();
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog();

            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, this.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, "");
            }
        }
    }
}
