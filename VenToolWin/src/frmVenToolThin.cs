/*
 * Drives the vending-device configuration form in two modes: offline over a serial port chosen in
 * cmbPorts, or online through the WebReq object WR after a login. The constructor shares the
 * form's DataTables with dtc, subscribes to the serial events, checks the license and permissions,
 * fills the combo boxes and port list, and finally calls SetOnlineMode. Serial replies land in
 * On_RS232_ByteListReady, which leaves the bytes, the status and a finished flag in fields shared
 * with the code that sent the command. Online, SetOnlineMode logs in, ShowAssignedVencubeList lets
 * the user pick a device into objVenCube, and SetOnlineFormCaption builds the caption from that
 * device's latest EVA50 job before the data is read. The row count of the pending-changes grid
 * dg_c is mirrored in lblChanges.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Newtonsoft.Json;

namespace VenToolWin
{
    public partial class frmVenToolThin : Form
    {
        /// <summary>
        /// Plain property bag for records held in lJSON. Newtonsoft.Json binds JSON keys to
        /// property names, so lowercase names and names with underscores such as serial_number are
        /// what the binding matches.
        /// </summary>
        [Serializable, DefaultValue(0)]
        public class JSON
        {
            public int state { get; set; }
            public string infodetail { get; set; }
            public string vendingtype { get; set; }
            public string parseMode { get; set; }
            public int version { get; set; }
            public string serial_number { get; set; }
            public string device_type { get; set; }
            public string description { get; set; }
            public string id { get; set; }
            public string status { get; set; }
        }

        public frmVenToolThin()
        {
            // The delegates are created before anything else, so the dialogs and callbacks that
            // receive them never see a null delegate.
            objWriteChanges = WriteChangesCaller;
            objWriteChangesOnline = WriteChangesOnlineCaller;
            objSetLabelMassUpdate = SetLabelMasssUpdate;
            try
            {
                // DataTable is a reference type, so dtc now holds the same table objects as this
                // form, and rows that dtc adds show up in dt_EVA, dt_EVA55 and dt_EVA99.
                dtc.m_dt_EVA = dt_EVA;
                dtc.m_dt_EVA55 = dt_EVA55;
                dtc.m_dt_EVA99 = dt_EVA99;

                // Must run before FillComboBoxes, GetPorts and SetOnlineMode, because all of them
                // read or change controls.
                InitializeComponent();
                InstantiateWorkerThread();
                // These are static events on SerialDLL.RS232, so this form receives replies and
                // errors raised through that class rather than through one port object.
                SerialDLL.RS232.OnClientByteListReady += new SerialDLL.RS232.OnByteListReady(On_RS232_ByteListReady);
                SerialDLL.RS232.OnClientError += new SerialDLL.RS232.OnError(On_RS232_Error);
                // An empty license closes the form. There is no return after Close, so the rest of
                // the constructor still runs.
                if (Globals.GetLicense() == "")
                    this.Close();

                //Permissions in dB prüfen
                Globals.HandlePermissions(this, toolTip1, true);

                // The caption starts in offline form. SetOnlineMode, SetOnlineFormCaption and
                // ShowAssignedVencubeList rebuild it when the mode changes.
                this.Text = Application.ProductName + " Version: " + Application.ProductVersion + " Lizenz: " + Globals.License_Name + " Level: " + Globals.License_Value + " " + "Offline Modus" + " ";

                FillComboBoxes();
                GetPorts();

                // Recorded after InitializeComponent, so the height is the one set up for the form
                // at construction.
                Globals.InitialHeight = this.Height;

                // IsLoading starts true as a field. GetPorts already cleared it, and this line
                // keeps it false before SetOnlineMode runs.
                IsLoading = false;
                // Reads Globals.isOnlineMode. If it is true, the login dialog and the device list
                // can open while the form is still being constructed.
                SetOnlineMode();

                // Both handlers rewrite lblChanges from dg_c.RowCount. They are attached only
                // after the earlier setup, so rows added before this point do not update the
                // label.
                dg_c.RowsAdded += On_dg_c_RowsAdded;
                dg_c.RowsRemoved += On_dg_c_RowsRemoved;
                // Mono: raises no RowsAdded for bound rows, only DataBindingComplete.
                dg_c.DataBindingComplete += delegate { On_dg_c_RowsAdded(dg_c, null); };
            }
            catch (Exception e)
            {
                // Any failure during construction is logged and shown. The form object still
                // exists afterwards, but some steps may not have run.
                Logger.WriteToErrorLog(e.Message.ToString());
                Globals.GetErrorMessageBox(e, this.Name, "frmVenToolThin");
            }
        }

        // Mono: validates every control when the window closes; Windows only the active one.
        public override bool ValidateChildren() { return Validate(true); }

        private SerialDLL.RS232 rS232;

        /// <summary>
        /// Controls referenced by the methods in this form. InitializeComponent, which the
        /// constructor calls first, is where a partial WinForms form sets them up.
        /// </summary>
        private System.Windows.Forms.DataGridView dg;
        private System.Windows.Forms.Button cmdSort;
        private System.Windows.Forms.ComboBox cmbMDB_Level;
        private System.Windows.Forms.Label lbl_MDB_Level;
        /// <summary>
        /// Grid of changes waiting to be sent. Its RowsAdded, RowsRemoved and DataBindingComplete
        /// events keep lblChanges up to date.
        /// </summary>
        private System.Windows.Forms.DataGridView dg_c;
        private System.Windows.Forms.Label lbl_AutomatenProfil;
        private System.Windows.Forms.ComboBox cmbAutomatenProfil;
        private System.Windows.Forms.Label lbl_AutomatenProfil1;
        private System.Windows.Forms.ComboBox cmbAutomatenProfil1;
        private System.Windows.Forms.Label lbl_Kreditsystem;
        private System.Windows.Forms.ComboBox cmbKreditsystem;
        private System.Windows.Forms.Label lbl_Verkaufsmodus;
        private System.Windows.Forms.ComboBox cmbVerkaufsmodus;
        private System.Windows.Forms.CheckBox chkMischzahlung;
        private System.Windows.Forms.Label lbl_MaxKreditAnz;
        private System.Windows.Forms.ComboBox cmbMaxKreditAnz;
        private System.Windows.Forms.Label lbl_MaxKredit;
        private System.Windows.Forms.MaskedTextBox txtMaxKredit;
        private System.Windows.Forms.Label lbl_Rueckgabe;
        private System.Windows.Forms.ComboBox cmbRueckgabe;
        private System.Windows.Forms.CheckBox chkRueckgabeFehler;
        private System.Windows.Forms.CheckBox chkAkku;
        private System.Windows.Forms.Label lbl_Sperrmaske;
        private System.Windows.Forms.ComboBox cmbSperrmaske;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblAutomatennummer;
        private System.Windows.Forms.Button cmdReadEVA_2;
        private System.Windows.Forms.Label lbl_SSL_Profil;
        private System.Windows.Forms.ComboBox cmbSSL_Profil;
        private System.Windows.Forms.Label lbl_Aufbuchung;
        private System.Windows.Forms.ComboBox cmbAufbuchung;
        private System.Windows.Forms.Label lblPorts;
        /// <summary>
        /// Filled by GetPorts. It is hidden together with lblPorts while online mode is active.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbPorts;
        private System.Windows.Forms.Button cmdWriteEVA;
        private System.Windows.Forms.Button cmdWriteChanges;
        private System.Windows.Forms.Button cmdReadEvaDirect;
        private System.Windows.Forms.CheckBox chkCashSales;
        private System.Windows.Forms.MaskedTextBox txtKartenlimit;
        private System.Windows.Forms.Label lbl_Kartenlimit;
        private System.Windows.Forms.Label lbl_Netzauswahl;
        private System.Windows.Forms.ComboBox cmbNetzauswahl;
        private System.Windows.Forms.MaskedTextBox txtMaxRueckAnz;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.MaskedTextBox txtMaxRueck;
        private System.Windows.Forms.Label lbl_MaxRueck;
        private System.Windows.Forms.MaskedTextBox txtWechselgeld;
        private System.Windows.Forms.CheckBox chkTastatur;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lbl_Mischzahlung;
        private System.Windows.Forms.Label lbl_Akku;
        private System.Windows.Forms.Label lbl_RueckgabeFehler;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label lbl_CashSales;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label lbl_Tastatur;
        private System.Windows.Forms.Label lbl_Wechselgeld;
        private System.Windows.Forms.Label lbl_Flaschenruecknahme;
        private System.Windows.Forms.CheckBox chkFlaschenruecknahme;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmiVerwaltung;
        private System.Windows.Forms.ToolStripMenuItem tsmiBerechtigung;
        private System.Windows.Forms.ToolStripMenuItem tsmiLizenz;
        private System.Windows.Forms.Label lblVenCubeSoftware;
        private System.Windows.Forms.Label lblVenCubeNumber;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.ToolStripMenuItem tsmiTools;
        private System.Windows.Forms.ToolStripMenuItem tsmiFirmware;
        private System.Windows.Forms.ToolStripMenuItem tsmiEVA99;
        private System.Windows.Forms.Button cmdPreisliste;
        private System.Windows.Forms.Button cmdMA5_IO;
        private System.Windows.Forms.Button cmdTubes;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lbl_MA5_GW112_0_02;
        private System.Windows.Forms.MaskedTextBox txtMA5_GW112_0_02;
        private System.Windows.Forms.ComboBox cmbMA5_GW112_0_01;
        private System.Windows.Forms.Label lbl_MA5_GW112_0_01;
        private System.Windows.Forms.Label lbl_MA5_CGW;
        private System.Windows.Forms.CheckBox chkMA5_CGW_01;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.Label lblMA5_AUTOMAT_03;
        private System.Windows.Forms.Label lbl_MA5_AUTOMAT_03;
        private System.Windows.Forms.Label lbl_MA5_GW120_07;
        private System.Windows.Forms.ComboBox cmbMA5_GW120_07;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.Label lbl_MA5_AWI_02;
        private System.Windows.Forms.CheckBox chkMA5_AWI_02;
        private System.Windows.Forms.Button cmdTubeConfig;
        private System.Windows.Forms.ComboBox cmbMA5_GW73_01;
        private System.Windows.Forms.Label lbl_MA5_GW73_01;
        private System.Windows.Forms.Label lbl_MA5_GW95_02;
        private System.Windows.Forms.MaskedTextBox txtMA5_GW95_02;
        private System.Windows.Forms.Label lbl_MA5_GW95_01;
        private System.Windows.Forms.ComboBox cmbMA5_GW95_01;
        private System.Windows.Forms.Label lblCA15_01;
        private System.Windows.Forms.Label lbl_CA15_01;
        private System.Windows.Forms.Label lblCA1_01;
        private System.Windows.Forms.Label lblBA1_01;
        private System.Windows.Forms.Label lbl_BA1_01;
        private System.Windows.Forms.MaskedTextBox txtMA5_GW120_06;
        private System.Windows.Forms.Label lbl_MA5_GW120_06;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Label lbl_MA5_GW98_01;
        private System.Windows.Forms.ComboBox cmbMA5_GW98_01;
        private System.Windows.Forms.Label lbl_MA5_ID4_01;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.MaskedTextBox maskedTextBox1;
        private System.Windows.Forms.Label lbl_MA5_AWI_01;
        private System.Windows.Forms.CheckBox chkMA5_AWI_01;
        private System.Windows.Forms.Label lbl_MA5_KSK_02;
        private System.Windows.Forms.MaskedTextBox txtMA5_KSK_02;
        private System.Windows.Forms.Label lbl_MA5_KSK_01;
        private System.Windows.Forms.CheckBox chkMA5_KSK_01;
        private System.Windows.Forms.Label lblDA2;
        private System.Windows.Forms.Label lbl_DA2;
        private System.Windows.Forms.Label lblDA1;
        private System.Windows.Forms.Label lbl_DA1;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Button cmdCreateConfigFile;
        private System.Windows.Forms.Button cmdSaveChanges;
        private System.Windows.Forms.Button cmdReadFile;
        private System.Windows.Forms.Button cmdFirmware;
        private System.Windows.Forms.Label lbl_MA5_DST_01;
        private System.Windows.Forms.CheckBox chkMA5_DST_01;
        private System.Windows.Forms.Label lbl_MA5_CCRBLC_01;
        private System.Windows.Forms.CheckBox chkMA5_CCRBLC_01;
        private System.Windows.Forms.ComboBox cmbID4_01;
        private System.Windows.Forms.CheckBox chkMA5_KSPL_06;
        private System.Windows.Forms.CheckBox chkMA5_KSPL_05;
        private System.Windows.Forms.CheckBox chkMA5_KSPL_04;
        private System.Windows.Forms.CheckBox chkMA5_KSPL_03;
        private System.Windows.Forms.CheckBox chkMA5_KSPL_02;
        private System.Windows.Forms.CheckBox chkMA5_KSPL_01;
        private System.Windows.Forms.Label lbl_MA5_MDBD_01;
        private System.Windows.Forms.CheckBox chkMA5_MDBD_01;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.CheckBox checkBox14;
        private System.Windows.Forms.Label lbl_MA5_OTRA_01;
        private System.Windows.Forms.CheckBox chkMA5_OTRA_01;
        private System.Windows.Forms.Label lbl_MA5_GW110_01;
        private System.Windows.Forms.ComboBox cmbMA5_GW110_01;
        private System.Windows.Forms.CheckBox chkMA5_KEY_07;
        private System.Windows.Forms.CheckBox chkMA5_KEY_06;
        private System.Windows.Forms.CheckBox chkMA5_KEY_05;
        private System.Windows.Forms.CheckBox chkMA5_KEY_04;
        private System.Windows.Forms.CheckBox chkMA5_KEY_03;
        private System.Windows.Forms.CheckBox chkMA5_KEY_02;
        private System.Windows.Forms.CheckBox chkMA5_KEY_01;
        private System.Windows.Forms.Label lbl_MA5_FTLB_03;
        private System.Windows.Forms.CheckBox chkMA5_FTLB_02;
        private System.Windows.Forms.Label lbl_MA5_FTLB_02;
        private System.Windows.Forms.CheckBox chkMA5_FTLB_03;
        private System.Windows.Forms.Label lbl_MA5_FTLB_01;
        private System.Windows.Forms.MaskedTextBox txtMA5_FTLB_01;
        private System.Windows.Forms.ComboBox cmbMA5_DEV_01;
        private System.Windows.Forms.Label lbl_MA5_CLID_01;
        private System.Windows.Forms.ComboBox cmbMA5_CLID_01;
        private System.Windows.Forms.Label lbl_MA5_CCEF_01;
        private System.Windows.Forms.ComboBox cmbMA5_CCEF_01;
        private System.Windows.Forms.Label lbl_MA5_DEV_01;
        private System.Windows.Forms.ToolStripMenuItem tsmiDatei;
        private System.Windows.Forms.ToolStripMenuItem tsmiOeffnen;
        private System.Windows.Forms.ToolStripMenuItem tsmiSpeichern;
        private System.Windows.Forms.ToolStripMenuItem tsmiAenderungenSpeichern;
        private System.Windows.Forms.ToolStripMenuItem tsmiAenderungsdateiSenden;
        private System.Windows.Forms.Label lbl_MA5_KSPL;
        private System.Windows.Forms.Label lbl_chkMA5_KEY;
        private System.Windows.Forms.Label lbl_CA1_01;
        private System.Windows.Forms.ToolStripMenuItem tsmiKonfigurationSenden;
        private System.Windows.Forms.Button cmdExpand;
        private System.Windows.Forms.Label lblChanges;
        private System.Windows.Forms.ToolStripMenuItem tsmiClose;
        private System.Windows.Forms.Button cmdToken;
        /// <summary>
        /// When the form falls back to offline, its text is reset to "Online Modus", which offers
        /// the switch back to online.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem tsmiOnline;
        private System.Windows.Forms.Label lblOnline;
        /// <summary>
        /// Shown only in online mode, next to lblOnline.
        /// </summary>
        private System.Windows.Forms.Button cmdChooseVenCube;
        private System.Windows.Forms.ToolStripMenuItem tsmiReadTransactions;
        /// <summary>
        /// Enabled only after a chosen device was read online, and then only if Permissions allows
        /// it. Every path back to offline disables it.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem tsmiMassenUpdate;
        /// <summary>
        /// Visible only online after a successful caption lookup. SetLabelMasssUpdate sets its text
        /// and colour.
        /// </summary>
        private System.Windows.Forms.Label lblMassUpdate;
        private System.Windows.Forms.ComboBox cmbMA5_FTLB_04;
        private System.Windows.Forms.Label lbl_MA5_FTLB_04;

        /// <summary>
        /// Fixed command frames for the serial device. Because they are public arrays, changing an
        /// element changes every later send that uses the same array.
        /// </summary>
        public System.Byte[] Command_Version = { 0x2, 0x0, 0x0, 0x0, 0x0, 0x27, 0x27, 0x3 };
        public System.Byte[] Command_EVA50 = { 0x2, 0x2, 0x0, 0x0, 0x0, 0x20, 0x32, 0x0, 0x54, 0x3 };
        public System.Byte[] Command_EVA55 = { 0x2, 0x2, 0x0, 0x0, 0x0, 0x20, 0x37, 0x0, 0x59, 0x3 };
        public System.Byte[] Command_EVA99 = { 0x2, 0x2, 0x0, 0x0, 0x0, 0x20, 0x63, 0x0, 0x85, 0x3 };
        public System.Byte[] Command_ENQ = { 5 };
        public System.Byte[] Command_Transactions_All = { 0x2, 0x8, 0x0, 0x0, 0x0, 0x40, 0x0, 0x0, 0x0, 0x0, 0x0, 0x0, 0x0, 0x1, 0x49, 0x3 };
        /// <summary>
        /// Set to true by On_RS232_ByteListReady. Nothing in this form resets it to false.
        /// </summary>
        bool FinishedEventReceived = false;
        /// <summary>
        /// The reply handler replaces this with the list object it receives instead of appending to
        /// it, so after each reply it holds only the latest reply.
        /// </summary>
        public System.Collections.Generic.List<byte> ListByteDataReceived = new System.Collections.Generic.List<byte>();
        /// <summary>
        /// Stays Undefined until the first reply arrives. On_RS232_Error leaves it unchanged.
        /// </summary>
        SerialDLL.State CommandResultStatus = SerialDLL.State.Undefined; //default is Undefined

        /// <summary>
        /// Created together with the form, at field initialisation.
        /// </summary>
        private frmSoftWareRetValues SoftWareRetValues = new frmSoftWareRetValues();

        /// <summary>
        /// The data and the status are stored first and the finished flag last, so the flag is
        /// raised only after the reply is already in place.
        /// </summary>
        private void On_RS232_ByteListReady(System.Collections.Generic.List<byte> pReceivedByteList, SerialDLL.State pStatus)
        {
            ListByteDataReceived = pReceivedByteList;
            CommandResultStatus = pStatus;
            FinishedEventReceived = true;
        }
        /// <summary>
        /// Serial errors are shown straight to the user. Nothing here resets FinishedEventReceived
        /// or CommandResultStatus, so the status keeps its last value, which starts as Undefined.
        /// </summary>
        private void On_RS232_Error(Exception ex)
        {
            MessageBox.Show(ex.Message.ToString());
        }

        /// <summary>
        /// True until the constructor and GetPorts clear it.
        /// </summary>
        private bool IsLoading = true;
        private InitialValues iniVal = new InitialValues();
        /// <summary>
        /// Holds the online session in WR.objLogIn (token and expiry), along with the device lists
        /// and job lists that the online methods read.
        /// </summary>
        private WebReq WR = new WebReq();
        public List<JSON> lJSON = new List<JSON>();
        public string ComPort;
        public string serial_number = "";
        public string id = "";

        /// <summary>
        /// Set in the constructor. objSetLabelMassUpdate is handed to the mass-update dialog so it
        /// can refresh lblMassUpdate while it is open.
        /// </summary>
        private WriteChanges objWriteChanges;
        private WriteChangesOnline objWriteChangesOnline;
        private del_setLabelMassUpdate objSetLabelMassUpdate;
        private VenToolWin.Forms.frmWait frmW = null;

        /// <summary>
        /// dt_VenCubes and dt_VenCubesWithCheckBox are both filled by dtc.DefineDataTableVENCUBE_2,
        /// with false and true as the last argument.
        /// </summary>
        DataTable dt_VenCubes = new DataTable();
        DataTable dt_VenCubesWithCheckBox = new DataTable();
        DataTable dt_EVA = new DataTable();
        DataTable dt_EVA99 = new DataTable();
        DataTable dt_EVA55 = new DataTable();
        DataTable dt_SoftwareVesions = new DataTable();
        DataTable dt_EVA55_Org = new DataTable();
        DataTable dt_CHG = new DataTable();
        DataTableCS dtc = new DataTableCS();

        /// <summary>
        /// The device chosen online. It is passed by ref to the list dialog, and its id and
        /// serial_number feed SetOnlineFormCaption.
        /// </summary>
        ClassVenCube objVenCube = new ClassVenCube();
        /// <summary>
        /// Credentials typed into the LogIn dialog. This is separate from WR.objLogIn, which holds
        /// the session token and expiry.
        /// </summary>
        ClassLogIn objLogIn = new ClassLogIn();

        private System.ComponentModel.BackgroundWorker BW = null;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// If the device list cannot be fetched, it returns without any message. Otherwise the
        /// dialog edits Globals.ListSelectedVencubesForMassUpdate by ref. The label is refreshed
        /// after the dialog closes whatever button ended it, because the dialog result is not
        /// checked.
        /// </summary>
        void ShowAssignedVencubeListWithCheckbox()
        {
            bool gr = WR.GetAllAssignedVenCubes_2();
            if (gr)
            {
                dtc.DefineDataTableVENCUBE_2(ref dt_VenCubesWithCheckBox, ref WR, true);

                Form frm = new VenToolWin.Forms.frmVenCubesListWithCheckBox(ref dt_VenCubesWithCheckBox, ref objVenCube, ref Globals.ListSelectedVencubesForMassUpdate, objSetLabelMassUpdate);
                System.Windows.Forms.DialogResult d = frm.ShowDialog();
                frm.Dispose();
                SetLabelMasssUpdate();
            }
        }
        /// <summary>
        /// Lets the user pick one assigned device. OK loads that device, Abort switches the form to
        /// offline, and any other result leaves everything as it was.
        /// </summary>
        private void ShowAssignedVencubeList()
        {
            bool gr = WR.GetAllAssignedVenCubes_2();
            if (gr)
            {
                dtc.DefineDataTableVENCUBE_2(ref dt_VenCubes, ref WR, false);

                Form frm = new VenToolWin.Forms.frmVenCubesList(ref dt_VenCubes, ref objVenCube, ref WR);
                System.Windows.Forms.DialogResult d = frm.ShowDialog();
                frm.Dispose();

                if (d == DialogResult.OK)
                {
                    // Succeeds only if the device's latest EVA50 job can be found. Only then is
                    // the device data read and mass update offered.
                    bool ResultEVA50 = SetOnlineFormCaption();
                    if (ResultEVA50)
                    {
                        ReadEva50_DirectOnline();

                        tsmiMassenUpdate.Enabled = true;
                        // This second assignment sets the final state, so the menu item ends up
                        // enabled only when the permission check allows it.
                        tsmiMassenUpdate.Enabled = Permissions.GetPermissionForSpecificControl(this, "tsmiMassenUpdate");
                    }
                    else
                    {
                        // isOnlineMode is still true, so this goes back through the session check,
                        // the login and this device list again.
                        SetOnlineMode();
                    }
                }
                else if (d == DialogResult.Abort)
                {
                    Globals.isOnlineMode = false;
                    tsmiOnline.Text = "Online Modus";
                    cmdChooseVenCube.Visible = false;
                    lblOnline.Visible = false;
                    lblPorts.Visible = true;
                    cmbPorts.Visible = true;

                    // Logs out only when a token exists. Token and expiry are cleared whether or
                    // not LogOut succeeds, because its result is not checked.
                    if (WR.objLogIn.SessionToken != null && WR.objLogIn.SessionToken != "")
                    {
                        gr = WR.LogOut();
                        WR.objLogIn.SessionToken = "";
                        WR.objLogIn.ValidUntil = "";
                    }

                    this.Text = Application.ProductName + " Version: " + Application.ProductVersion + " Lizenz: " + Globals.License_Name + " Level: " + Globals.License_Value + " " + "Offline Modus" + " ";
                    tsmiMassenUpdate.Enabled = false;
                    lblMassUpdate.Visible = false;
                }
            }
        }

        /// <summary>
        /// Applies Globals.isOnlineMode to the form. Online, it makes sure a session exists,
        /// logging in through a dialog when needed, then opens the device list. Offline, it ends
        /// any session and restores the offline caption and controls.
        /// </summary>
        private void SetOnlineMode()
        {
            bool res = false;
            DialogResult d = DialogResult.Cancel;
            try
            {
                if (Globals.isOnlineMode)
                {
                    cmdChooseVenCube.Visible = true;
                    lblOnline.Visible = true;
                    lblPorts.Visible = false;
                    cmbPorts.Visible = false;

                    bool DoneLogin = false;
                    // A login is needed when the token is empty, the expiry text is empty, or the
                    // expiry has passed. Expiry text that cannot be parsed throws, and the catch
                    // below handles it.
                    if (WR.objLogIn.SessionToken == "" || WR.objLogIn.ValidUntil == "" || Convert.ToDateTime(WR.objLogIn.ValidUntil) <= DateTime.Now)
                    {
                        //Zeit ist ungültig
                        if (string.IsNullOrEmpty(objLogIn.username) && string.IsNullOrEmpty(objLogIn.password))
                        {
                            objLogIn.username = Globals.OnlineUserName;
                            objLogIn.password = Globals.OnlinePassword;
                        }

                        // The device token is set to a fixed string before every login dialog.
                        objLogIn.devicetoken = "22:44:66:88";
                        Form frm = new VenToolWin.Forms.LogIn(objLogIn);
                        d = frm.ShowDialog();
                    }
                    else
                    {
                        //Zeit ist gültig
                        DoneLogin = true;
                    }

                    // Even when the session is still valid and no dialog was shown, WR.Login runs
                    // again with the credentials held in objLogIn.
                    if (d == DialogResult.OK | DoneLogin)
                    {
                        res = WR.Login(objLogIn.username, objLogIn.password, objLogIn.devicetoken);
                        if (res)
                        {
                            res = WR.Get_Identity();
                            // If Get_Identity fails, nothing further happens. The online controls
                            // stay visible but no device is chosen.
                            if (res)
                            {
                                Globals.SetWaitCursor(true);
                                ShowAssignedVencubeList();
                                Globals.SetWaitCursor(false);
                            }
                        }
                        else
                        {
                            // A failed login calls this method again, so the check and the dialog
                            // repeat. Cancelling the dialog leads to the branch below, which turns
                            // online mode off.
                            SetOnlineMode();
                        }
                    }
                    else
                    {
                        // Unlike the offline branch below, cancelling the login neither logs out
                        // nor rewrites the caption.
                        Globals.isOnlineMode = false;
                        tsmiOnline.Text = "Online Modus";
                        cmdChooseVenCube.Visible = false;
                        lblOnline.Visible = false;
                        lblPorts.Visible = true;
                        cmbPorts.Visible = true;
                        tsmiMassenUpdate.Enabled = false;
                    }
                }
                else
                {
                    cmdChooseVenCube.Visible = false;
                    lblOnline.Visible = false;
                    lblPorts.Visible = true;
                    cmbPorts.Visible = true;

                    // Checks for both null and empty, so a session is ended only when a token is
                    // actually present.
                    if (WR.objLogIn.SessionToken != null && WR.objLogIn.SessionToken != "")
                    {
                        res = WR.LogOut();
                        WR.objLogIn.SessionToken = "";
                        WR.objLogIn.ValidUntil = "";
                    }

                    this.Text = Application.ProductName + " Version: " + Application.ProductVersion + " Lizenz: " + Globals.License_Name + " Level: " + Globals.License_Value + " " + "Offline Modus" + " ";
                    tsmiMassenUpdate.Enabled = false;
                    lblMassUpdate.Visible = false;
                }
            }
            catch (Exception e)
            {
                Logger.WriteToErrorLog(e.Message.ToString());
                Globals.GetErrorMessageBox(e, this.Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Shows how many devices are selected for mass update. For example, 3 selected gives "3
        /// VenCubes für Massenupdate ausgewählt." in red, and 0 selected shows the text in black.
        /// </summary>
        private void SetLabelMasssUpdate()
        {
            try
            {
                string t = Globals.ListSelectedVencubesForMassUpdate.Count.ToString() + " VenCubes für Massenupdate ausgewählt.";
                if (Globals.ListSelectedVencubesForMassUpdate.Count == 0)
                {
                    lblMassUpdate.ForeColor = Color.Black;
                }
                else
                {
                    lblMassUpdate.ForeColor = Color.Red;
                }
                lblMassUpdate.Text = t;
            }
            catch (Exception e)
            {
                Logger.WriteToErrorLog(e.Message.ToString());
                Globals.GetErrorMessageBox(e, this.Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Returns true only when the latest EVA50 job for objVenCube.id is found. A lookup failure
        /// or any exception leaves the result false, so the caller falls back to SetOnlineMode.
        /// </summary>
        private bool SetOnlineFormCaption()
        {
            bool res = false;

            try
            {
                bool t_50 = WR.Get_LatestEVA50_JobID(objVenCube.id);
                if (t_50)
                {
                    // The timestamp is first turned into text and then parsed back, so it can be
                    // reformatted as "dd.MM.yyyy HH:mm". Text that cannot be parsed throws into
                    // the catch, and the result stays false.
                    string eva50_createdAt = WR.objLatestEVA50.LatestEVA50_startTstamp.ToString();
                    // The return value is not used. The pending count is read from
                    // WR.List_PendingEvaXXJobs, which is filled by this call for job types "50"
                    // and "55".
                    WR.GetPendingEvaXXJobs(objVenCube.id, "50", "55");
                    eva50_createdAt = Convert.ToDateTime(eva50_createdAt).ToString("dd.MM.yyyy HH:mm");
                    this.Text = Application.ProductName + " Version: " + Application.ProductVersion + " Lizenz: " + Globals.License_Name + " Level: " + Globals.License_Value + " " + "Online Modus" + "    VenCube S/N: " + objVenCube.serial_number.ToString() + "       VenCube ID: " + objVenCube.id + " EVA: " + eva50_createdAt;

                    // Appended only when jobs are pending. For example, 2 pending adds " Pending
                    // EVA 50 requests: 2" to the caption.
                    if (WR.List_PendingEvaXXJobs.Count > 0)
                    {
                        this.Text = this.Text + " Pending EVA 50 requests: " + WR.List_PendingEvaXXJobs.Count.ToString();
                    }

                    lblMassUpdate.Visible = true;
                    SetLabelMasssUpdate();
                    res = true;
                }
                else
                {
                    this.Text = Application.ProductName + " Version: " + Application.ProductVersion + " Lizenz: " + Globals.License_Name + " Level: " + Globals.License_Value + " " + "Online Modus";
                    lblMassUpdate.Visible = false;
                }

            }
            catch (Exception e)
            {
                Logger.WriteToErrorLog(e.Message.ToString());
                Globals.GetErrorMessageBox(e, this.Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }

            return res;
        }

        /// <summary>
        /// Also called from DataBindingComplete with null event arguments. That works because only
        /// dg_c.RowCount is read. For example, 4 rows give "Zu übertragende Änderungen: 4".
        /// </summary>
        private void On_dg_c_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                string s = "Zu übertragende Änderungen: ";
                // RowCount counts every grid row, including the empty new-row line when the grid
                // allows adding rows.
                lblChanges.Text = s + dg_c.RowCount.ToString();
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, this.Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }
        /// <summary>
        /// Runs after the rows are removed, so RowCount is already the new count.
        /// </summary>
        private void On_dg_c_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            try
            {
                string s = "Zu übertragende Änderungen: ";
                lblChanges.Text = s + dg_c.RowCount.ToString();
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, this.Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Lists the serial ports the system reports. If there are none, the combo box is left
        /// empty.
        /// </summary>
        private void GetPorts()
        {
            try
            {
                // LoadAllCom is fixed false here, so the filter below lets every port through and
                // no entry is preselected.
                bool LoadAllCom = false;

                string[] portnames = System.IO.Ports.SerialPort.GetPortNames();
                // The data source is cleared before Items.Clear, because WinForms does not allow
                // changing Items while a DataSource is set.
                cmbPorts.DataSource = null;
                cmbPorts.Items.Clear();
                List<VenCubeNumber> items = new List<VenCubeNumber>();
                int i = 0;
                foreach (string portname in portnames)
                {
                    if (!LoadAllCom || portname.Trim().ToUpper() == "COM1")
                        items.Add(new VenCubeNumber { Name = portname, Value = i.ToString() });
                    // i counts every port, including skipped ones, so Value is the position in the
                    // GetPortNames order. For example, COM1 and COM3 become "0" and "1".
                    i += 1;
                }
                SetCMB_Datasource(cmbPorts, items);
                // Also clears IsLoading, before the constructor clears it again.
                IsLoading = false;

                if (LoadAllCom)
                    cmbPorts.SelectedIndex = 0;
            }
            catch (Exception e)
            {
                Logger.WriteToErrorLog(e.Message.ToString());
                Globals.GetErrorMessageBox(e, this.Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }

        }

    }
}
