/*
 * Shows and edits the EVA 99 table of a ClassVenCube unit. The table of '*'-separated rows comes
 * from the device over RS232, from the web helper in online mode, or from a text file, and is
 * bound to the upper grid. InitializeControls copies chosen items of that table into the combo
 * boxes and text boxes and records them in iniVal. The change handlers write edits back into the
 * same rows, and HandleChanges shows the rows with pending edits in the lower grid. Those rows are
 * escaped, joined with '*' and sent to the device, uploaded for one or many units, or saved to a
 * file; whole files can also be sent unchanged. Serial replies arrive through RS232 events that
 * fill fields the device methods read right after each call.
 */
#region using

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SerialDLL;
using System.Drawing;
using System.IO;
using VenToolWin.Forms;

#endregion using

namespace VenToolWin.Forms
{
    public partial class frmEVA99 : Form
    {
        /// <summary>
        /// The full list as last loaded and then edited, bound to dg_EVA99. Each loader calls
        /// AcceptChanges on it after filling the controls, so the loaded values become the Original
        /// row version and every later edit shows up in GetChanges.
        /// </summary>
        private DataTable dt_EVA99;
        /// <summary>
        /// Rows of dt_EVA99 with pending edits, as returned by GetChanges and shown in dgCHG_EVA99.
        /// It is null whenever GetChanges found nothing. WriteChanges, WriteChangesOnline and
        /// cmbSaveChanges_Click fetch it again only when it is null; otherwise they use the copy
        /// HandleChanges made last.
        /// </summary>
        private DataTable dt_CHG_EVA99;
        /// <summary>
        /// Used here only as the title of the save dialogs; nothing in this form assigns it, so
        /// callers set it from outside.
        /// </summary>
        public String ComPort;

        /// <summary>
        /// Serial link passed in by the first constructor; the second constructor leaves it null.
        /// ReadEVA_99 reads through it, and WriteChanges and the two file senders write through it
        /// after checking port and IsOpen.
        /// </summary>
        private RS232 rS232;

        /// <summary>
        /// Request frame that ReadEVA_99 passes unchanged to RS232.ReadFromDevice to fetch the list
        /// from the device.
        /// </summary>
        public Byte[] Command_EVA99 = new Byte[] { 0x02, 0x02, 0x00, 0x00, 0x00, 0x20, 0x63, 0x00, 0x85, 0x03 };
        /// <summary>
        /// Result of the last serial exchange, assigned only by On_RS232_ByteListReady. Each device
        /// call compares it with State.OK right after the call returns and shows the status text
        /// when it differs.
        /// </summary>
        private State CommandResultStatus = State.Undefined;

        /// <summary>
        /// Bytes of the last serial reply. On_RS232_ByteListReady replaces the whole list instead
        /// of appending, so ReadEVA_99 sees only the latest reply.
        /// </summary>
        public List<byte> ListByteDataReceived = new List<byte>();
        private bool FinishedEventReceived = false;

        /// <summary>
        /// Values each control showed right after the last load. A null entry means the control had
        /// no row, and its change handler then writes nothing; HandleChanges compares fresh input
        /// with these entries to decide whether a row may be back at its loaded state.
        /// </summary>
        private InitialValues iniVal = new InitialValues();
        /// <summary>
        /// Web helper for online mode, replaced by the one passed to the second constructor. Its
        /// result members, such as objLatestEVA99, objGetEva_99 and List_PendingEvaXXJobs, are read
        /// right after the calls that fill them.
        /// </summary>
        private WebReq WR = new WebReq();
        /// <summary>
        /// Table helper that builds dt_EVA99 from text lines and sets the grid headings; the
        /// constructors hand it the grid and the table once.
        /// </summary>
        private DataTableCS dtc = new DataTableCS();
        /// <summary>
        /// Unit whose id is used for the online read and for writes when no units are selected for
        /// mass update; the second constructor replaces this default instance.
        /// </summary>
        private ClassVenCube objVenCube = new ClassVenCube();

        /// <summary>
        /// Holder of the loaded values, one property per field key. InitializeControls writes it
        /// and the change handlers read it; MA5_NETCONF_01 is not filled by InitializeControls and
        /// stays null.
        /// </summary>
        public class InitialValues
        {
            public String MA5_NET_MODE_01    {get;set;}
            public String MA5_NET_IP_01      {get;set;}
            public String MA5_NET_IP_02      {get;set;}
            public String MA5_NET_IP_03      {get;set;}
            public String MA5_NET_IP_04      {get;set;}
            public String MA5_NET_IP_05      {get;set;}
            public String MA5_NET_WLAN_01    {get;set;}
            public String MA5_NET_WLAN_02    {get;set;}
            public String MA5_NET_WLAN_03    {get;set;}
            public String MA5_NET_PPP_01     {get;set;}
            public String MA5_NET_PPP_02     {get;set;}
            public String MA5_NET_PPP_03     {get;set;}
            public String MA5_VC_MOD_01      {get;set;}
            public String MA5_NETCONF_01    {get;set;}
            public String MA5_MPOS_01        {get;set;}
            public String MA5_SCANNER_01     {get;set;}
            public String MA5_AUTH_01        {get;set;}
            public String MA5_AUTH_02        {get;set;} 
        }
        /// <summary>
        /// One instance per field class, read only for its EVA_99_Description, which
        /// InitializeControls uses as the text of the label placed beside each control.
        /// </summary>
        MA5_AUTH_01 objMA5_AUTH_01 = new MA5_AUTH_01();
        MA5_AUTH_02 objMA5_AUTH_02 = new MA5_AUTH_02();
        MA5_NET_MODE_01 objMA5_NET_MODE_01 = new MA5_NET_MODE_01();
        MA5_NET_IP_01 objMA5_NET_IP_01 = new MA5_NET_IP_01();
        MA5_NET_IP_02 objMA5_NET_IP_02 = new MA5_NET_IP_02();
        MA5_NET_IP_03 objMA5_NET_IP_03 = new MA5_NET_IP_03();
        MA5_NET_IP_04 objMA5_NET_IP_04 = new MA5_NET_IP_04();
        MA5_NET_IP_05 objMA5_NET_IP_05 = new MA5_NET_IP_05();
        MA5_NET_WLAN_01 objMA5_NET_WLAN_01 = new MA5_NET_WLAN_01();
        MA5_NET_WLAN_02 objMA5_NET_WLAN_02 = new MA5_NET_WLAN_02();
        MA5_NET_WLAN_03 objMA5_NET_WLAN_03 = new MA5_NET_WLAN_03();
        MA5_NET_PPP_01 objMA5_NET_PPP_01 = new MA5_NET_PPP_01();
        MA5_NET_PPP_02 objMA5_NET_PPP_02 = new MA5_NET_PPP_02();
        MA5_NET_PPP_03 objMA5_NET_PPP_03 = new MA5_NET_PPP_03();
        MA5_VC_MOD_01 objMA5_VC_MOD_01 = new MA5_VC_MOD_01();
        MA5_NETCONF_01 objMA5_NETCONF_01 = new MA5_NETCONF_01();
        MA5_MPOS_01 objMA5_MPOS_01 = new MA5_MPOS_01();
        MA5_SCANNER_01 objMA5_SCANNER_01 = new MA5_SCANNER_01();



        #region Klassen
        /// <summary>
        /// Each of these classes serves twice: lists of it feed a combo box, where Name is the text
        /// shown and Value the code the handler writes back into the table, and a single instance
        /// supplies the fixed label text and key. The key joins its name parts with '*', the
        /// separator the writers also put between items.
        /// </summary>
        public class MA5_AUTH_01
        {
            public String Name                 { get; set; }
            public String Value                { get; set; }
            public String EVA_99_Description { get; } = "Update Token 1";
            public String EVA_99_Key         { get; } = "MA5*AUTH*01";


        }
        public class MA5_AUTH_02
        {
            public String Name                 { get; set; }
            public String Value                { get; set; }
            public String EVA_99_Description { get; } = "Update Token 2";
            public String EVA_99_Key         { get; } = "MA5*AUTH*02";

        }
        public class MA5_NET_MODE_01
        {
            public String Name                 { get; set; }
            public String Value                { get; set; }
            public String EVA_99_Description { get; } = "Netzwerkkonf. Modus";
            public String EVA_99_Key         { get; } = "MA5*NET*MODE*01";

        }
        public class MA5_NET_IP_01
        {
            public String Name                 { get; set; }
            public String Value                { get; set; }
            public String EVA_99_Description { get; } = "Netzwerkkonf. DHCP";
            public String EVA_99_Key         { get; } = "MA5*NET*IP*01";

        }
        public class MA5_NET_IP_02
        {
            public String Name                 { get; set; }
            public String Value                { get; set; }
            public String EVA_99_Description { get; } = "IP ";
            public String EVA_99_Key         { get; } = "MA5*NET*IP*02";

        }
        public class MA5_NET_IP_03
        {
            public String Name                 { get; set; }
            public String Value                { get; set; }
            public String EVA_99_Description { get; } = "Subnetz Maske";
            public String EVA_99_Key         { get; } = "MA5*NET*IP*03";

        }
        public class MA5_NET_IP_04
        {
            public String Name                 { get; set; }
            public String Value                { get; set; }
            public String EVA_99_Description { get; } = "Standardgateway";
            public String EVA_99_Key         { get; } = "MA5*NET*IP*04";

        }
        public class MA5_NET_IP_05
        {
            public String Name                 { get; set; }
            public String Value                { get; set; }
            public String EVA_99_Description { get; } = "Nameserver IP ";
            public String EVA_99_Key         { get; } = "MA5*NET*IP*05";

        }
        public class MA5_NET_WLAN_01
        {
            public String Name                 { get; set; }
            public String Value                { get; set; }
            public String EVA_99_Description { get; } = "Authentifizierungsmethode";
            public String EVA_99_Key         { get; } = "MA5*NET*WLAN*01";

        }
        public class MA5_NET_WLAN_02
        {
            public String Name                 { get; set; }
            public String Value                { get; set; }
            public String EVA_99_Description { get; } = "Netzwerkname";
            public String EVA_99_Key         { get; } = "MA5*NET*WLAN*02";

        }
        public class MA5_NET_WLAN_03
        {
            public String Name                 { get; set; }
            public String Value                { get; set; }
            public String EVA_99_Description { get; } = "Passwort";
            public String EVA_99_Key         { get; } = "MA5*NET*WLAN*03";

        }
        public class MA5_NET_PPP_01
        {
            public String Name                 { get; set; }
            public String Value                { get; set; }
            public String EVA_99_Description { get; } = "Provider";
            public String EVA_99_Key         { get; } = "MA5*NET*PPP*01";

        }
        public class MA5_NET_PPP_02
        {
            public String Name                 { get; set; }
            public String Value                { get; set; }
            public String EVA_99_Description { get; } = "Benutzername";
            public String EVA_99_Key         { get; } = "MA5*NET*PPP*02";

        }
        public class MA5_NET_PPP_03
        {
            public String Name                 { get; set; }
            public String Value                { get; set; }
            public String EVA_99_Description { get; } = "Passwort";
            public String EVA_99_Key         { get; } = "MA5*NET*PPP*03";

        }
        public class MA5_VC_MOD_01
        {
            public String Name                 { get; set; }
            public String Value                { get; set; }
            public String EVA_99_Description { get; } = "Vencube Modell";
            public String EVA_99_Key         { get; } = "MA5*VC*MOD*01";

        }
        public class MA5_NETCONF_01
        {
            public String Name                 { get; set; }
            public String Value                { get; set; }
            public String EVA_99_Description { get; } = "APN verwenden";
            public String EVA_99_Key         { get; } = "MA5*NETCONF*01";

        }
        public class MA5_MPOS_01
        {
            public String Name                 { get; set; }
            public String Value                { get; set; }
            public String EVA_99_Description { get; } = "MPOS";
            public String EVA_99_Key         { get; } = "MA5*MPOS*01";

        }
        public class MA5_SCANNER_01
        {
            public String Name               { get; set; }
            public String Value              { get; set; }
            public String EVA_99_Description { get;} = "Scanner Seriennr."; 
            public String EVA_99_Key { get; } = "MA5*SCANNER*01";
        }
        #endregion Klassen
        /// <summary>
        /// Constructor for serial mode: keeps the port object, binds the passed table to the upper
        /// grid and hands grid and table to dtc. The two handlers are attached through the RS232
        /// type, not through the instance p_rS232.
        /// </summary>
        public frmEVA99(DataTable p_dtEVA99, String p_ComPort, RS232 p_rS232)
        {
            InitializeComponent();
            // These handlers must be attached before any device call, because ReadEVA_99 and the
            // writers read the status and reply bytes they store.
            RS232.OnClientByteListReady += On_RS232_ByteListReady;
            RS232.OnClientError += On_RS232_Error;


            try
            {
                // An empty license closes the form while it is still being built; the lines after
                // this one still run, since Close does not leave the constructor.
                if (Globals.GetLicense() == "") Close();
                Globals.HandlePermissions(this, toolTip1);
                rS232 = p_rS232;
                dt_EVA99  = p_dtEVA99;  
                // The grid is bound to the same table object that dt_EVA99 holds, so edits through
                // the controls show in the grid at once.
                dg_EVA99.DataSource = p_dtEVA99;
                dtc.m_dg = dg_EVA99;
                dtc.m_dt_EVA99 = dt_EVA99;
                dtc.SetHeader(p_dtEVA99);

            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmEVA99", "frmEVA99");
            }
        }
        /// <summary>
        /// Constructor for online mode: takes the unit and web helper instead of a port, attaches
        /// no serial events and leaves rS232 null. Here the license check runs before the try
        /// block, so Close comes before permissions and binding are set up.
        /// </summary>
        public frmEVA99(DataTable p_dtEVA99, ClassVenCube p_objVenCube, WebReq p_WR)
        {
            InitializeComponent();
            objVenCube = p_objVenCube;
            WR = p_WR;
            if (Globals.GetLicense() == "") Close();

            try
            {
                Globals.HandlePermissions(this, toolTip1);
                dt_EVA99 = p_dtEVA99;
                dg_EVA99.DataSource = p_dtEVA99;
                dtc.m_dg = dg_EVA99;
                dtc.m_dt_EVA99 = dt_EVA99;
                dtc.SetHeader(p_dtEVA99);
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmEVA55", "frmEVA55");
            }
        }
        /// <summary>
        /// Called when a serial reply is complete; it only stores reply, status and the finished
        /// flag, and the device methods read them once their own call returns.
        /// </summary>
        void On_RS232_ByteListReady(List<byte> pReceivedByteList, State pStatus)
        {
            ListByteDataReceived = pReceivedByteList;
            CommandResultStatus = pStatus;
            FinishedEventReceived = true;
        }

        /// <summary>
        /// Serial errors only show their message; nothing is logged and CommandResultStatus keeps
        /// its last value, so the caller goes on with that status.
        /// </summary>
        void On_RS232_Error(Exception ex)
        {
            MessageBox.Show(ex.Message.ToString());
        }

        /// <summary>
        /// FillComboBoxes must run before InitializeControls, since selecting an item by
        /// SelectedValue needs the combo to hold its list. On this first load iniVal is still
        /// empty, so the change events raised while filling and selecting write nothing into the
        /// table.
        /// </summary>
        private void frmEVA99_Load(object sender, EventArgs e)
        {
            try
            {
                FillComboBoxes();
                InitializeControls();
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmEVA99", "frmEVA99_Load");
            }
        }
        void FillComboBoxes()
        {
            
            try
            {
                 // Four mode codes, 0 to 3; selecting one writes its Value, not its Name, into
                 // item 4 of the NET/MODE row.
                 var comboSource1 = new List<MA5_NET_MODE_01> 
                {
                   new MA5_NET_MODE_01 {Name="PPP"      , Value = "0"}
                 , new MA5_NET_MODE_01 {Name="WLAN"     , Value = "1"}
                 , new MA5_NET_MODE_01 {Name="LAN"      , Value = "2"}
                 , new MA5_NET_MODE_01 {Name="Router"   , Value = "3"}
                };
                // Each handler casts SelectedItem to the exact class used in its list here, so
                // giving a combo a list of another type would make that cast throw.
                Globals.SetCMB_Datasource(cmbMA5_NET_MODE_01, comboSource1);

                var comboSource2 = new List<MA5_NET_IP_01>
                {
                   new MA5_NET_IP_01 {Name="Nein"       , Value = "0"}
                 , new MA5_NET_IP_01 {Name="Ja"         , Value = "1"}
                 };
                 Globals.SetCMB_Datasource(cmbMA5_NET_IP_01, comboSource2);

                 // A single entry: the method combo can only show WPA2, and choosing it writes the
                 // code 0.
                 var comboSource3 = new List<MA5_NET_WLAN_01>
                 {
                   new MA5_NET_WLAN_01 {Name="WPA2"     , Value = "0"}
                 };
                Globals.SetCMB_Datasource(cmbMA5_NET_WLAN_01, comboSource3);

                // Model codes 0 to 2, written into item 4 of the VC/MOD row by
                // cmbMA5_VC_MOD_01_SelectedIndexChanged.
                var comboSource4 = new List<MA5_VC_MOD_01>
                {
                   new MA5_VC_MOD_01 {Name="Gamma"      , Value = "0"}
                 , new MA5_VC_MOD_01 {Name="Beta"       , Value = "1"}
                 , new MA5_VC_MOD_01 {Name="Alpha"      , Value = "2"}
                 };
                 Globals.SetCMB_Datasource(cmbMA5_VC_MOD_01, comboSource4);

                // Two codes for MPOS, written into item 3 of the two-part MA5/MPOS row.
                var comboSource5 = new List<MA5_MPOS_01>
                {
                   new MA5_MPOS_01 {Name="Disabled"     , Value = "0" }
                 , new MA5_MPOS_01 {Name="Enabled"      , Value = "1" }
                 };
                Globals.SetCMB_Datasource(cmbMA5_MPOS_01, comboSource5);

            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmEVA99", "FillComboBoxes");
            }
         }

        /// <summary>
        /// Places the label 150 px left of the control and 4 px lower, so it sits level with the
        /// control's text. The label is added to the form itself, not to a container, in place of
        /// the label an earlier load made for the same control.
        /// </summary>
        void CreateLabel(Label lbl, String lblText, Control ctl)
        {
            try
            {
                lbl.Text = lblText;
                lbl.AutoSize = true;
                lbl.TabStop = false;
                // Example: cmbMA5_NET_MODE_01 at (339, 66) gets its label at (189, 70); the text
                // boxes of the right column at X 688 get labels at X 538.
                int x = ctl.Location.X - 150;
                int y = ctl.Location.Y + 4;
                lbl.Location = new Point(x, y);
                lbl.Name = "lbl" + ctl.Name;
                if (this.Controls.ContainsKey(lbl.Name)) this.Controls[lbl.Name].Dispose();
                this.Controls.Add(lbl);
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmEVA99", "CreateLabel");
            }
        }

        /// <summary>
        /// Copies the loaded table into the controls, one block per control: select the row by its
        /// key columns, take one item by index, show it and store it in iniVal. A missing row
        /// disables the control and clears it. An exception ends all remaining blocks, so later
        /// controls keep what an earlier load put there.
        /// </summary>
        void InitializeControls()
        {
            String value = "";
            try
            { 
                // A row missing from an earlier list disabled its control; each load starts again
                // from the controls as the permissions set them.
                Permissions.ExecutePermissions(this);

                // Only the first matching row is used, here and in the handlers; a second row with
                // the same key is ignored. Item 4 of the NET/MODE row holds the mode code.
                DataRow[] dr = dt_EVA99.Select("Column1 = 'MA5' AND Column2 = 'NET'  AND Column3 = 'MODE'");
                if (dr.Count() > 0)
                {
                    DataRow a = dr[0];
                    value = a.ItemArray[4].ToString();
                    
                    // Assigning SelectedValue raises SelectedIndexChanged before iniVal is updated
                    // on the next line. On a reload the handler still sees the earlier value and
                    // may write into the new row, which is why each loader calls AcceptChanges
                    // after InitializeControls.
                    cmbMA5_NET_MODE_01.SelectedValue =  value;
                    iniVal.MA5_NET_MODE_01 = value;
                }
                else 
                {
                    cmbMA5_NET_MODE_01.Enabled = false;
                    // A value kept from an earlier load would let the handler run on the
                    // cleared combo and fail on its empty selection.
                    iniVal.MA5_NET_MODE_01 = null;
                    cmbMA5_NET_MODE_01.SelectedIndex = -1;
                }

                Label lblMA5_NET_MODE_01 = new Label();
                CreateLabel(lblMA5_NET_MODE_01, objMA5_NET_MODE_01.EVA_99_Description.ToString(),cmbMA5_NET_MODE_01);

                #region  MA5_NET_IP_01

                value = "";
                // The NET/IP row carries several fields: item 4 the DHCP choice shown in this
                // combo, and items 5 to 8 the address, mask, gateway and name server read into the
                // four text boxes further down.
                DataRow[] dr1 = dt_EVA99.Select("Column1 = 'MA5' AND Column2 = 'NET'  AND Column3 = 'IP'");

                if (dr1.Count() > 0)
                {
                    DataRow a = dr1[0];
                    value = a.ItemArray[4].ToString();  
                    cmbMA5_NET_IP_01.SelectedValue = value;
                    iniVal.MA5_NET_IP_01 = value;
                }
                else 
                {
                    cmbMA5_NET_IP_01.Enabled = false;
                    iniVal.MA5_NET_IP_01 = null;
                    cmbMA5_NET_IP_01.SelectedIndex = -1;
                }

                Label lblMA5_NET_IP_01 = new Label();
                CreateLabel(lblMA5_NET_IP_01, objMA5_NET_IP_01.EVA_99_Description.ToString(),cmbMA5_NET_IP_01);

                #endregion 

                #region  MA5_NET_WLAN_01

                value = "";
                DataRow[] dr2 = dt_EVA99.Select("Column1 = 'MA5' AND Column2 = 'NET'  AND Column3 = 'WLAN'");

                if (dr2.Count() > 0)
                {
                    DataRow a = dr2[0];
                    value = a.ItemArray[4].ToString();
                    cmbMA5_NET_WLAN_01.SelectedValue = value;
                    iniVal.MA5_NET_WLAN_01 = value;
                }
                else 
                {
                    cmbMA5_NET_WLAN_01.Enabled = false;
                    iniVal.MA5_NET_WLAN_01 = null;
                    cmbMA5_NET_WLAN_01.SelectedIndex = -1;
                }

                Label lblMA5_NET_WLAN_01 = new Label();
                CreateLabel(lblMA5_NET_WLAN_01, objMA5_NET_WLAN_01.EVA_99_Description.ToString(),cmbMA5_NET_WLAN_01);


                #endregion 

                #region  MA5_VC_MOD_01

                value = "";
                // The VC/MOD row keeps the model code in item 4, as the other three-part keys do.
                DataRow[] dr3 = dt_EVA99.Select("Column1 = 'MA5' AND Column2 = 'VC'  AND Column3 = 'MOD'");

                if (dr3.Count() > 0)
                {
                    DataRow a = dr3[0];
                    value = a.ItemArray[4].ToString();
                    cmbMA5_VC_MOD_01.SelectedValue =  value;
                    iniVal.MA5_VC_MOD_01 = value;
                }
                else 
                {
                    cmbMA5_VC_MOD_01.Enabled = false;
                    iniVal.MA5_VC_MOD_01 = null;
                    cmbMA5_VC_MOD_01.SelectedIndex = -1;
                }

                Label lblMA5_VC_MOD_01 = new Label();
                CreateLabel(lblMA5_VC_MOD_01, objMA5_VC_MOD_01.EVA_99_Description.ToString(),cmbMA5_VC_MOD_01);


                #endregion 

                #region  MA5_MPOS_01

                value = "";
                // MPOS has a two-part key, so the filter uses only Column1 and Column2 and the
                // value is taken from item 3, one earlier than for the three-part NET keys.
                DataRow[] dr10 = dt_EVA99.Select("Column1 = 'MA5' AND Column2 = 'MPOS' ");

                if (dr10.Count() > 0)
                {
                    DataRow a = dr10[0];
                    value = a.ItemArray[3].ToString();
                    cmbMA5_MPOS_01.SelectedValue = value;
                    iniVal.MA5_MPOS_01 = value;
                }
                else 
                {
                    cmbMA5_MPOS_01.Enabled = false;
                    iniVal.MA5_MPOS_01 = null;
                    cmbMA5_MPOS_01.SelectedIndex = -1;
                }

                Label lblMA5_MPOS_01 = new Label();
                CreateLabel(lblMA5_MPOS_01, objMA5_MPOS_01.EVA_99_Description.ToString(),cmbMA5_MPOS_01);


                #endregion 

                #region  txtMA5_NET_IP_02

                value = "";
                // Same NET/IP row as the DHCP combo, selected again. Setting Text raises
                // TextChanged, which writes back into item 5 only when iniVal.MA5_NET_IP_02
                // already holds a value.
                DataRow[] dr4 = dt_EVA99.Select("Column1 = 'MA5' AND Column2 = 'NET' AND Column3 = 'IP'");

                if (dr4.Count() > 0)
                {
                    DataRow a = dr4[0];
                    value = a.ItemArray[5].ToString();  
                    txtMA5_NET_IP_02.Text = value;
                    iniVal.MA5_NET_IP_02 = value;
                }
                else 
                {
                    // The text box blocks leave their iniVal entry as it was; when the cleared
                    // text reaches the handler, the lookup finds no row, so nothing is written.
                    txtMA5_NET_IP_02.Enabled = false; 
                    txtMA5_NET_IP_02.Text = "";
                }

                // The variable name does not name the label: CreateLabel names it after the
                // control, so this one becomes lbltxtMA5_NET_IP_02.
                Label lblMA5_NET_IP_04 = new Label();
                CreateLabel(lblMA5_NET_IP_04, objMA5_NET_IP_02.EVA_99_Description.ToString(),txtMA5_NET_IP_02);

                #endregion 

                #region  txtMA5_NET_IP_03
                    value = "";
                DataRow[] dr5 = dt_EVA99.Select("Column1 = 'MA5' AND Column2 = 'NET' AND Column3 = 'IP'");

                if (dr5.Count() > 0)
                {
                    DataRow a = dr5[0];
                    // Item 6 of the NET/IP row holds the subnet mask.
                    value = a.ItemArray[6].ToString();  
                    txtMA5_NET_IP_03.Text = value;
                    iniVal.MA5_NET_IP_03 = value;
                }
                else 
                {
                    txtMA5_NET_IP_03.Enabled = false;
                    txtMA5_NET_IP_03.Text = "";
                }

                Label lblMA5_NET_IP_05 = new Label();
                CreateLabel(lblMA5_NET_IP_05, objMA5_NET_IP_03.EVA_99_Description.ToString(), txtMA5_NET_IP_03);

                #endregion 

                #region  txtMA5_NET_IP_04

                value = "";
                DataRow[] dr6 = dt_EVA99.Select("Column1 = 'MA5' AND Column2 = 'NET' AND Column3 = 'IP'");

                if (dr6.Count() > 0)
                {
                    DataRow a = dr6[0];
                    // Item 7 of the NET/IP row holds the standard gateway.
                    value = a.ItemArray[7].ToString();  
                    txtMA5_NET_IP_04.Text = value;
                    iniVal.MA5_NET_IP_04 = value;
                }
                else 
                {
                    txtMA5_NET_IP_04.Enabled = false; 
                    txtMA5_NET_IP_04.Text = "";
                }

                Label lblMA5_NET_IP_06 = new Label();
                CreateLabel(lblMA5_NET_IP_06, objMA5_NET_IP_04.EVA_99_Description.ToString(), txtMA5_NET_IP_04);

                #endregion 

                #region  txtMA5_NET_IP_05

                value = "";
                DataRow[] dr7 = dt_EVA99.Select("Column1 = 'MA5' AND Column2 = 'NET' AND Column3 = 'IP'");

                if (dr7.Count() > 0)
                {
                    DataRow a = dr7[0];
                    // Item 8 of the NET/IP row holds the name server address.
                    value = a.ItemArray[8].ToString();  
                    txtMA5_NET_IP_05.Text = value;
                    iniVal.MA5_NET_IP_05 = value;
                }
                else 
                {
                    txtMA5_NET_IP_05.Enabled = false;
                    txtMA5_NET_IP_05.Text = "";
                }

                Label lblMA5_NET_IP_07 = new Label();
                CreateLabel(lblMA5_NET_IP_07, objMA5_NET_IP_05.EVA_99_Description.ToString(), txtMA5_NET_IP_05);

                #endregion 

                #region  txtMA5_NET_WLAN_02

                value = "";
                // The NET/WLAN row holds the method code in item 4, the network name in item 5 and
                // the password in item 6.
                DataRow[] dr8 = dt_EVA99.Select("Column1 = 'MA5' AND Column2 = 'NET' AND Column3 = 'WLAN'");

                if (dr8.Count() > 0)
                {
                    DataRow a = dr8[0];
                    // Setting Text runs txtMA5_NET_WLAN_02_TextChanged, which wraps the text in
                    // quotes only when iniVal is already set; on a first load it is not, so the
                    // text stays as read.
                    value = a.ItemArray[5].ToString();  
                    txtMA5_NET_WLAN_02.Text = value;
                    iniVal.MA5_NET_WLAN_02 = value;
                }
                else 
                {
                    txtMA5_NET_WLAN_02.Enabled = false; 
                    txtMA5_NET_WLAN_02.Text = "";
                }

                Label lblMA5_NET_WLAN_04 = new Label();
                CreateLabel(lblMA5_NET_WLAN_04, objMA5_NET_WLAN_02.EVA_99_Description.ToString(), txtMA5_NET_WLAN_02);

                #endregion 

                #region txtMA5_NET_WLAN_03;
            
                value = "";
                DataRow[] dr9 = dt_EVA99.Select("Column1 = 'MA5' AND Column2 = 'NET' AND Column3 = 'WLAN'");

                if (dr9.Count() > 0)
                {
                    DataRow a = dr9[0];
                    value = a.ItemArray[6].ToString();  
                    txtMA5_NET_WLAN_03.Text = value;
                    iniVal.MA5_NET_WLAN_03 = value;
                }
                else 
                {
                    txtMA5_NET_WLAN_03.Enabled = false;
                    txtMA5_NET_WLAN_03.Text = "";
                }

                Label lblMA5_NET_WLAN_05 = new Label();
                CreateLabel(lblMA5_NET_WLAN_05, objMA5_NET_WLAN_03.EVA_99_Description.ToString(), txtMA5_NET_WLAN_03);

                #endregion 

                #region  txtMA5_NET_PPP_01

                value = "";
                // The NET/PPP row holds provider in item 4, user name in item 5 and password in
                // item 6; each is quoted by SetQuotes once it is edited.
                DataRow[] dr11 = dt_EVA99.Select("Column1 = 'MA5' AND Column2 = 'NET' AND Column3 = 'PPP'");

                if (dr11.Count() > 0)
                {
                    DataRow a = dr11[0];
                    value = a.ItemArray[4].ToString();  
                    txtMA5_NET_PPP_01.Text = value;
                    iniVal.MA5_NET_PPP_01 = value;
                }
                else 
                {
                    txtMA5_NET_PPP_01.Enabled = false; 
                    txtMA5_NET_PPP_01.Text = "";
                }

                Label lblMA5_NET_PPP_04 = new Label();
                CreateLabel(lblMA5_NET_PPP_04, objMA5_NET_PPP_01.EVA_99_Description.ToString(), txtMA5_NET_PPP_01);

                #endregion 

                #region  txtMA5_NET_PPP_02

                value = "";
                DataRow[] dr12 = dt_EVA99.Select("Column1 = 'MA5' AND Column2 = 'NET' AND Column3 = 'PPP'");

                if (dr12.Count() > 0)
                {
                    DataRow a = dr12[0];
                    value = a.ItemArray[5].ToString();  
                    txtMA5_NET_PPP_02.Text = value;
                    iniVal.MA5_NET_PPP_02 = value;
                }
                else 
                {
                    txtMA5_NET_PPP_02.Enabled = false; 
                    txtMA5_NET_PPP_02.Text = "";
                }

                Label lblMA5_NET_PPP_05 = new Label();
                CreateLabel(lblMA5_NET_PPP_05, objMA5_NET_PPP_02.EVA_99_Description.ToString(), txtMA5_NET_PPP_02);

                #endregion 

                #region  txtMA5_NET_PPP_03

                value = "";
                DataRow[] dr13 = dt_EVA99.Select("Column1 = 'MA5' AND Column2 = 'NET' AND Column3 = 'PPP'");

                if (dr13.Count() > 0)
                {
                    DataRow a = dr13[0];
                    value = a.ItemArray[6].ToString();  
                    txtMA5_NET_PPP_03.Text = value;
                    iniVal.MA5_NET_PPP_03 = value;
                }
                else 
                {
                    txtMA5_NET_PPP_03.Enabled = false; 
                    txtMA5_NET_PPP_03.Text = "";
                }

                Label lblMA5_NET_PPP_06 = new Label();
                CreateLabel(lblMA5_NET_PPP_06, objMA5_NET_PPP_03.EVA_99_Description.ToString(), txtMA5_NET_PPP_03);


                #endregion 
                #region  txtMA5_SCANNER_01

                value = "";
                // Two-part key MA5/SCANNER; the serial number sits in item 3.
                DataRow[] dr14 = dt_EVA99.Select("Column1 = 'MA5' AND Column2 = 'SCANNER' ");

                if (dr14.Count() > 0)
                {
                    DataRow a = dr14[0];
                    value = a.ItemArray[3].ToString();  
                    txtMA5_SCANNER_01.Text = value;
                    iniVal.MA5_SCANNER_01 = value;
                }
                else 
                {
                    txtMA5_SCANNER_01.Enabled = false; 
                    txtMA5_SCANNER_01.Text = "";
                }

                Label lblMA5_SCANNER_01 = new Label();
                CreateLabel(lblMA5_SCANNER_01, objMA5_SCANNER_01.EVA_99_Description.ToString(), txtMA5_SCANNER_01);

                #endregion   

                #region  txtMA5_AUTH_01

                value = "";
                // The MA5/AUTH row carries both tokens: item 3 for this box and item 4 for the
                // next block, which selects the same row again.
                DataRow[] dr15 = dt_EVA99.Select("Column1 = 'MA5' AND Column2 = 'AUTH' ");

                if (dr15.Count() > 0)
                {
                    DataRow a = dr15[0];
                    value = a.ItemArray[3].ToString();  
                    txtMA5_AUTH_01.Text = value;
                    iniVal.MA5_AUTH_01 = value;
                }
                else 
                {
                    txtMA5_AUTH_01.Enabled = false;
                    txtMA5_AUTH_01.Text = "";
                }

                Label lblMA5_AUTH_01 = new Label();
                CreateLabel(lblMA5_AUTH_01, objMA5_AUTH_01.EVA_99_Description.ToString(), txtMA5_AUTH_01);

                #endregion  

                #region  txtMA5_AUTH_02
                value = "";
                DataRow[] dr16 = dt_EVA99.Select("Column1 = 'MA5' AND Column2 = 'AUTH' ");

                if (dr16.Count() > 0)
                {
                    DataRow a = dr16[0];
                    value = a.ItemArray[4].ToString();  
                    txtMA5_AUTH_02.Text = value;
                    iniVal.MA5_AUTH_02 = value;
                }
                else 
                {
                    txtMA5_AUTH_02.Enabled = false; 
                    txtMA5_AUTH_02.Text = "";
                }

                Label lblMA5_AUTH_02 = new Label();
                CreateLabel(lblMA5_AUTH_02, objMA5_AUTH_02.EVA_99_Description.ToString(), txtMA5_AUTH_02);

                #endregion    
            }
            catch(Exception ex)
            {
                // Errors here are logged and shown in a plain message box instead of
                // Globals.GetErrorMessageBox.
                Logger.WriteToErrorLog(ex.Message.ToString());
                MessageBox.Show("hier stimmt was nicht  " + ex.Message.ToString());
            }
   

        }

        /// <summary>
        /// Refreshes the change list after a handler has written value into row a. Example:
        /// changing the IP from A to B marks the NET/IP row modified; typing A again matches
        /// iniVal, so CheckChanges looks at the whole row, and if all its other items also equal
        /// their originals the row is reset and leaves the change grid.
        /// </summary>
        void HandleChanges(DataRow a, String initialVal, String value)
        { 
            try
            {
                if (initialVal == value) 
                {
                     CheckChanges(a);
                }

                // Rebuilt on each call rather than updated, so the lower grid always reflects the
                // current row states; GetChanges returns null when nothing is pending.
                dt_CHG_EVA99 = dt_EVA99.GetChanges();
                // Binding null empties the lower grid when no change is pending.
                dgCHG_EVA99.DataSource = dt_CHG_EVA99;
            }
            
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmEVA99", "HandleChanges");
            }

        }
        /// <summary>
        /// Compares the Original and Current version of each item as strings. A row without an
        /// Original version, such as one added since the last AcceptChanges, throws on that access
        /// and the error is shown.
        /// </summary>
        void CheckChanges (DataRow a)
        {
            try
            {
                Boolean   IsChanged = false;
                for (int i = 0; i < a.ItemArray.Length; i++)
                {
                    // Comparing the ToString results treats DBNull and an empty string alike,
                    // because both print as an empty string.
                    if (a[i, DataRowVersion.Original].ToString() != a[i, DataRowVersion.Current].ToString())
                    {
                        IsChanged = true;
                    }
                }
                // One differing item keeps the whole row pending; only a row with no difference is
                // returned by RejectChanges to its loaded, unchanged state, so GetChanges leaves
                // it out.
                if (!IsChanged) a.RejectChanges();
          }


            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmEVA99", "CheckChanges");
            }

        }

        /// <summary>
        /// Shared writer for the combos and plain text boxes: finds the row by one, two or three
        /// key columns, puts p_value into item p_index of the first match and calls HandleChanges.
        /// Example: the MPOS handler passes MA5, MPOS, null and index 3, which builds the filter
        /// Column1 = 'MA5' AND Column2 = 'MPOS'.
        /// </summary>
        void setComboTextAndCheckBoxValue(String p_value, String p_iniVal, int p_index, String p_Column1, String p_Column2 = null, String p_Column3 = null)
        {
            DataRow[] drlist = null;
            try
            {
                if (p_Column1 != null && p_Column2 != null && p_Column3 != null)
                {
                    drlist = dt_EVA99.Select("Column1 = '" + p_Column1 + "' AND Column2 = '" + p_Column2 + "' AND Column3 = '" + p_Column3 + "'");
                }
                else   if (p_Column1 != null && p_Column2 != null && p_Column3 == null)
                {
                    drlist = dt_EVA99.Select("Column1 = '" + p_Column1 + "' AND Column2 = '" + p_Column2 + "'");
                }
                else   if (p_Column1 != null && p_Column2 == null && p_Column3 == null)
                {
                    drlist = dt_EVA99.Select("Column1 = '" + p_Column1 + "'");
                }
                else
                {
                    // Reached for any other mix of nulls, such as Column2 null with Column3 set;
                    // drlist stays null, so nothing is written.
                    MessageBox.Show("Hier stimmt was nicht. frmVenToolThin setValue");
                }
                // No matching row means nothing is written and the change grid is left as it is.
                if (drlist != null && drlist.Count() > 0)
                {
                    DataRow dr = drlist[0];
                    dr[p_index] = p_value;
                    HandleChanges(dr, p_iniVal, p_value);
                }

                
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmVenToolThin", "setValue");
            }
        }

        /// <summary>
        /// Writes the quoted network name into item 5 of the NET/WLAN row; SetQuotes calls it
        /// through the delegate after wrapping the text. It has no try block of its own, so an
        /// exception lands in the catch of SetQuotes.
        /// </summary>
        void setMA5_NET_WLAN_02(String value)
        {
            DataRow[] drs = dt_EVA99.Select("Column1 = 'MA5' AND Column2 = 'NET' AND Column3 = 'WLAN'");
            if (drs.Count() > 0)
            {
                DataRow dr = drs[0];
                dr[5] = value;
                HandleChanges(dr, iniVal.MA5_NET_WLAN_02, value);
            }
            
        }
        /// <summary>
        /// Same pattern for the WLAN password in item 6, with its own error handling.
        /// </summary>
        void setMA5_NET_WLAN_03(String value)
        {
            try
            {
                DataRow[] drs = dt_EVA99.Select("Column1 = 'MA5' AND Column2 = 'NET' AND Column3 = 'WLAN'");
                if (drs.Count() > 0)
                {
                    DataRow dr = drs[0];
                    dr[6] = value;
                    HandleChanges(dr, iniVal.MA5_NET_WLAN_03, value);
                }
            }
         
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmEVA99", "setMA5_NET_WLAN_03");
            }
        }
        /// <summary>
        /// Provider text into item 4 of the NET/PPP row, compared against the loaded provider.
        /// </summary>
        void setMA5_NET_PPP_01(String value)
        {
            try
            {
                DataRow[] drs = dt_EVA99.Select("Column1 = 'MA5' AND Column2 = 'NET' AND Column3 = 'PPP'");
                if (drs.Count() > 0)
                {
                    DataRow dr = drs[0];
                    dr[4] = value;
                    HandleChanges(dr, iniVal.MA5_NET_PPP_01, value);
                }
            }
         
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmEVA99", "setMA5_NET_PPP_01");
            }
            
        }
        /// <summary>
        /// User name into item 5 of the NET/PPP row.
        /// </summary>
        void setMA5_NET_PPP_02(String value)
        {
            try
            {
                DataRow[] drs = dt_EVA99.Select("Column1 = 'MA5' AND Column2 = 'NET' AND Column3 = 'PPP'");
                if (drs.Count() > 0)
                {
                    DataRow dr = drs[0];
                    dr[5] = value;
                    HandleChanges(dr, iniVal.MA5_NET_PPP_02, value);
                }
            }
         
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmEVA99", "setMA5_NET_PPP_02");
            }
            
        }
        /// <summary>
        /// PPP password into item 6 of the NET/PPP row.
        /// </summary>
        void setMA5_NET_PPP_03(String value)
        {
            try
            {
                DataRow[] drs = dt_EVA99.Select("Column1 = 'MA5' AND Column2 = 'NET' AND Column3 = 'PPP'");
                if (drs.Count() > 0)
                {
                    DataRow dr = drs[0];
                    dr[6] = value;
                    HandleChanges(dr, iniVal.MA5_NET_PPP_03, value);
                }
            }
         
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmEVA99", "setMA5_NET_PPP_03");
            }
        }
        /// <summary>
        /// Writes item 3 of the two-part MA5/NETCONF row; since iniVal.MA5_NETCONF_01 stays null,
        /// HandleChanges compares each value with null here.
        /// </summary>
        void setMA5_NETCONF_01(String value)
        {
            try
            {
                DataRow[] drs = dt_EVA99.Select("Column1 = 'MA5' AND Column2 = 'NETCONF' ");
                if (drs.Count() > 0)
                {
                    DataRow dr = drs[0];
                    dr[3] = value;
                    HandleChanges(dr, iniVal.MA5_NETCONF_01, value);
                }
            }
         
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmEVA99", "setMA5_NETCONF_01");
            }
        }
        /// <summary>
        /// The null check keeps the handler silent while the combos are filled, during a first
        /// load, and after a load found no NET/IP row. Otherwise the Value of the selected item,
        /// not its displayed Name, goes into item 4.
        /// </summary>
        private void cmbMA5_NET_IP_01_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (iniVal.MA5_NET_IP_01 != null)
                {
                    setComboTextAndCheckBoxValue(((MA5_NET_IP_01)cmbMA5_NET_IP_01.SelectedItem).Value.ToString(), iniVal.MA5_NET_IP_01, 4, "MA5", "NET" ,"IP");
                }

            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmEVA99", "cmbMA5_NET_IP_01_SelectedIndexChanged");
            }
        }

        /// <summary>
        /// MPOS passes a null third key part and index 3, matching its two-part row.
        /// </summary>
        private void cmbMA5_MPOS_01_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (iniVal.MA5_MPOS_01 != null)
                {
                    setComboTextAndCheckBoxValue(((MA5_MPOS_01)cmbMA5_MPOS_01.SelectedItem).Value.ToString(), iniVal.MA5_MPOS_01, 3, "MA5", "MPOS", null);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmEVA99", "cmbMA5_MPOS_01_SelectedIndexChanged");
            }
        }
        /// <summary>
        /// Mode code into item 4 of the NET/MODE row, guarded by iniVal like the other combos.
        /// </summary>
        private void cmbMA5_NET_MODE_01_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (iniVal.MA5_NET_MODE_01 != null)
                {
                    setComboTextAndCheckBoxValue(((MA5_NET_MODE_01)cmbMA5_NET_MODE_01.SelectedItem).Value.ToString(), iniVal.MA5_NET_MODE_01, 4, "MA5", "NET", "MODE");
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmEVA99", "cmbMA5_NET_MODE_01_SelectedIndexChanged");
            }
        }

        /// <summary>
        /// WLAN method code into item 4 of the NET/WLAN row, the same row the name and password
        /// boxes write to.
        /// </summary>
        private void cmbMA5_NET_WLAN_01_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (iniVal.MA5_NET_WLAN_01 != null)
                {
                    setComboTextAndCheckBoxValue(((MA5_NET_WLAN_01)cmbMA5_NET_WLAN_01.SelectedItem).Value.ToString(), iniVal.MA5_NET_WLAN_01, 4, "MA5", "NET", "WLAN");
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmEVA99", "cmbMA5_NET_WLAN_01_SelectedIndexChanged");
            }
        }

        /// <summary>
        /// Model code into item 4 of the VC/MOD row.
        /// </summary>
        private void cmbMA5_VC_MOD_01_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (iniVal.MA5_VC_MOD_01 != null)
                {
                    setComboTextAndCheckBoxValue(((MA5_VC_MOD_01)cmbMA5_VC_MOD_01.SelectedItem).Value.ToString(), iniVal.MA5_VC_MOD_01, 4, "MA5", "VC", "MOD");
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmEVA99", "cmbMA5_VC_MOD_01_SelectedIndexChanged");
            }
        }

        /// <summary>
        /// Each keystroke writes the whole text into item 5 of the NET/IP row and rebuilds the
        /// change list, so a partly typed address is stored as it stands.
        /// </summary>
        private void txtMA5_NET_IP_02_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (iniVal.MA5_NET_IP_02 != null)
                {
                    setComboTextAndCheckBoxValue(txtMA5_NET_IP_02.Text, iniVal.MA5_NET_IP_02, 5, "MA5", "NET", "IP");
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmEVA99", "txtMA5_NET_IP_02_TextChanged");
            }
        }

        /// <summary>
        /// Subnet mask text into item 6 of the NET/IP row.
        /// </summary>
        private void txtMA5_NET_IP_03_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (iniVal.MA5_NET_IP_03 != null)
                {
                    setComboTextAndCheckBoxValue(txtMA5_NET_IP_03.Text, iniVal.MA5_NET_IP_03, 6, "MA5", "NET", "IP");
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmEVA99", "txtMA5_NET_IP_03_TextChanged");
            }
        }

        /// <summary>
        /// Gateway text into item 7 of the NET/IP row.
        /// </summary>
        private void txtMA5_NET_IP_04_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (iniVal.MA5_NET_IP_04 != null)
                {
                    setComboTextAndCheckBoxValue(txtMA5_NET_IP_04.Text, iniVal.MA5_NET_IP_04, 7, "MA5", "NET", "IP");
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmEVA99", "txtMA5_NET_IP_04_TextChanged");
            }
        }

        /// <summary>
        /// Name server text into item 8 of the NET/IP row.
        /// </summary>
        private void txtMA5_NET_IP_05_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (iniVal.MA5_NET_IP_05 != null)
                {
                    setComboTextAndCheckBoxValue(txtMA5_NET_IP_05.Text, iniVal.MA5_NET_IP_05, 8, "MA5", "NET", "IP");
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmEVA99", "txtMA5_NET_IP_05_TextChanged");
            }
        }

        /// <summary>
        /// The network name goes through SetQuotes, which quotes it before the delegate stores it.
        /// Assigning the quoted text raises this handler once more; that nested run finds the text
        /// already quoted, leaves it equal and so raises no further event.
        /// </summary>
        private void txtMA5_NET_WLAN_02_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (iniVal.MA5_NET_WLAN_02 != null)
                {
                    DelegateForSetControlValues del = new DelegateForSetControlValues(setMA5_NET_WLAN_02);
                    SetQuotes(txtMA5_NET_WLAN_02, del);
                }
            }
           
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmEVA99", "txtMA5_NET_WLAN_02_TextChanged");
            }
        }

        /// <summary>
        /// Brings the box text to exactly one pair of surrounding quotes: a quote is removed only
        /// when it is the very first or very last character, then a new pair is added. Examples:
        /// abc becomes "abc"; "abc" stays "abc"; "ab"c" stays as it is; an empty box becomes ""
        /// with the caret between the quotes.
        /// </summary>
        private void SetQuotes(TextBox p_txt, DelegateForSetControlValues p_Setxy)
        {
            try 
            {
                String text = p_txt.Text;
                // IndexOf with start 0 and count 1 looks only at the first character; the length
                // check keeps the call off an empty string, where a count of 1 would be out of
                // range.
                Int32 remStart = text.Length > 0 ? text.IndexOf("\"", 0, 1) : -1;
                if (remStart > -1)
                {
                    text = text.Substring(remStart + 1);

                }
                // This search covers only the last character of what remains. For the single
                // character " the first step already left an empty string, which the check skips,
                // so the result is an empty pair.
                Int32 remEnd = text.Length > 0 ? text.IndexOf("\"", text.Length - 1, 1) : -1;
                if (remEnd > -1)
                {
                    text = text.Substring(0, remEnd);

                }
                text = "\"" + text + "\"";
                p_txt.Text = text;
                // The delegate receives the quoted text, so the table stores the value with its
                // quotes; AddEscapeCharactersForSpecialCharacters later recognises that pair when
                // writing.
                p_Setxy(p_txt.Text);
                // The caret goes before the closing quote at Length - 1, so further typing lands
                // inside the quotes; for an empty pair that is position 1.
                p_txt.SelectionStart = p_txt.Text.Length - 1;
                p_txt.SelectionLength = 0;
            }


            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmEVA99", "SetQuotes");
            }
        
        }
        /// <summary>
        /// This handler detaches itself while SetQuotes rewrites the text, so the assignment inside
        /// does not run it again, and re-attaches after the catch, so an exception cannot leave the
        /// box without its handler.
        /// </summary>
        private void txtMA5_NET_WLAN_03_TextChanged(object sender, EventArgs e)
        {
            txtMA5_NET_WLAN_03.TextChanged -= txtMA5_NET_WLAN_03_TextChanged;
            try
            {
                if (iniVal.MA5_NET_WLAN_03 != null)
                {
                    DelegateForSetControlValues del = new DelegateForSetControlValues(setMA5_NET_WLAN_03);
                    SetQuotes(txtMA5_NET_WLAN_03, del);    
                }
               
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmEVA99", "txtMA5_NET_WLAN_03_TextChanged"); 
            }
            txtMA5_NET_WLAN_03.TextChanged += txtMA5_NET_WLAN_03_TextChanged;
        }

        /// <summary>
        /// Provider text is quoted by SetQuotes and stored through setMA5_NET_PPP_01; the nested
        /// TextChanged run from the rewrite ends as described for the network name.
        /// </summary>
        private void txtMA5_NET_PPP_01_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (iniVal.MA5_NET_PPP_01 != null)
                {
                    DelegateForSetControlValues del = new DelegateForSetControlValues(setMA5_NET_PPP_01);
                    SetQuotes(txtMA5_NET_PPP_01, del);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmEVA99", "txtMA5_NET_PPP_01_TextChanged");
            }
        }
        /// <summary>
        /// User name follows the same quoting path into item 5.
        /// </summary>
        private void txtMA5_NET_PPP_02_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (iniVal.MA5_NET_PPP_02 != null)
                {
                    DelegateForSetControlValues del = new DelegateForSetControlValues(setMA5_NET_PPP_02);
                    SetQuotes(txtMA5_NET_PPP_02, del);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmEVA99", "txtMA5_NET_PPP_02_TextChanged");
            }
        }
        /// <summary>
        /// PPP password follows the same quoting path into item 6.
        /// </summary>
        private void txtMA5_NET_PPP_03_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (iniVal.MA5_NET_PPP_03 != null)
                {
                    DelegateForSetControlValues del = new DelegateForSetControlValues(setMA5_NET_PPP_03);
                    SetQuotes(txtMA5_NET_PPP_03, del);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmEVA99", "txtMA5_NET_PPP_03_TextChanged");
            }
        }

        /// <summary>
        /// The scanner serial is written unquoted into item 3 of the two-part MA5/SCANNER row.
        /// </summary>
        private void txtMA5_SCANNER_01_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (iniVal.MA5_SCANNER_01 != null)
                {
                     setComboTextAndCheckBoxValue(txtMA5_SCANNER_01.Text, iniVal.MA5_SCANNER_01, 3, "MA5", "SCANNER",null);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmEVA99", "txtMA5_SCANNER_01_TextChanged");
            }
        }

        /// <summary>
        /// Both token boxes write into the same MA5/AUTH row, items 3 and 4, so restoring one token
        /// resets the row only when the other is also back at its loaded value.
        /// </summary>
        private void txtMA5_AUTH_01_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (iniVal.MA5_AUTH_01 != null)
                {
                    setComboTextAndCheckBoxValue(txtMA5_AUTH_01.Text, iniVal.MA5_AUTH_01, 3, "MA5", "AUTH",null);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmEVA99", "txtMA5_AUTH_01_TextChanged");
            }
        }

        private void txtMA5_AUTH_02_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (iniVal.MA5_AUTH_02 != null)
                {
                    setComboTextAndCheckBoxValue(txtMA5_AUTH_02.Text, iniVal.MA5_AUTH_02, 4, "MA5", "AUTH",null);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmEVA99", "txtMA5_AUTH_02_TextChanged");
            }
        }
    
        /// <summary>
        /// Picks the source by mode; the value returned by either reader is dropped here, as both
        /// already bind the result to the grids.
        /// </summary>
        private void cmbReadEvaDirect_Click(object sender, EventArgs e)
        {
            if (Globals.isOnlineMode)
            {
                  ReadEva99_DirectOnline();
            }
            else
            {
                ReadEVA_99();
            }
        }
        /// <summary>
        /// Online read: fetches the latest list job of objVenCube, downloads its text, splits it
        /// into lines and rebuilds dt_EVA99 as the file and serial readers do. Returns the lines
        /// for saving, or null if any step throws; the wait cursor is reset after the catch in both
        /// cases.
        /// </summary>
        private String[] ReadEva99_DirectOnline()
        {
            Globals.SetWaitCursor(true);
            String[] EVA_File = null;
            try
            {
                WR.Get_ValidUntil();
              
                // Get_LatestEVA99_JobID stores its answer in WR.objLatestEVA99, which the next
                // call reads, so these two calls must run in this order.
                WR.Get_LatestEVA99_JobID(objVenCube.id);
                WR.Get_EVA_XX_File(WR.objLatestEVA99.LatestEVA99_jobID, "99");
              
                // Lines are split only on the CR LF pair, so a bare LF stays inside a line;
                // RemoveEmptyEntries drops blank lines, including the empty piece after a final
                // line break.
                String[] rowspecifier = new string[] { "\r\n" };
                EVA_File = WR.objGetEva_99.EVA_99_File.Split(rowspecifier, StringSplitOptions.RemoveEmptyEntries);
                // dt_EVA99 goes by ref, so the field may hold a new table afterwards, and
                // InitializeControls then reads that one.
                dtc.DefineDataTableEVA99(EVA_File, ref dt_EVA99);
                InitializeControls();

                // AcceptChanges comes after InitializeControls because the control events raised
                // while filling can write into the new rows; accepting afterwards makes the loaded
                // state the Original version, so the change grid starts empty.
                dt_EVA99.AcceptChanges();
                // Unbinding first makes the grid take up whatever table the field now holds,
                // whether a new object or the same one.
                dg_EVA99.DataSource = null;
                dg_EVA99.DataSource = dt_EVA99;
                dt_CHG_EVA99 = null;
                // Right after AcceptChanges this yields null, which empties the lower grid.
                dt_CHG_EVA99 = dt_EVA99.GetChanges();
                dgCHG_EVA99.DataSource = dt_CHG_EVA99;
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmEVA99", "ReadEva99_DirectOnline");
            }
            Globals.SetWaitCursor(false);
            return EVA_File;
        }
        /// <summary>
        /// Serial read: sends Command_EVA99, turns the reply into lines the same way the online
        /// reader does and returns the bytes it used, which cmbReadEVA_2_Click saves. With the port
        /// closed the returned list is empty and the grids keep their data.
        /// </summary>
        private List<Byte> ReadEVA_99()
        {
            List<Byte> byteList = new List<Byte>();
            try
            {
                Globals.SetWaitCursor(true);
                if (rS232.port.IsOpen)
                {
                    // The status and bytes checked below are the ones On_RS232_ByteListReady
                    // stored for this exchange.
                    rS232.ReadFromDevice(Command_EVA99, 999999);
                    // A status other than OK only shows a message; the reply bytes are still
                    // processed and loaded below.
                    if (CommandResultStatus != State.OK) MessageBox.Show("CommandResultStatus  = " + CommandResultStatus.ToString());

                    List<Byte> ReceivedByteList = new List<Byte>();

                    // Six bytes or fewer count as no content: byteList stays empty, the decoded
                    // text is empty and an empty line array goes to DefineDataTableEVA99.
                    if (ListByteDataReceived.Count() > 6)
                    {
                        ReceivedByteList = rS232.FitArrayToRelevantInformation(ListByteDataReceived);
                        byteList.AddRange(ReceivedByteList);
                    }
                    // The bytes are decoded as UTF-8; unlike the online path, each CR and each LF
                    // is a separator, and RemoveEmptyEntries drops the empty piece between them.
                    String result2 = Encoding.UTF8.GetString(byteList.ToArray(), 0, byteList.ToArray().Length);
                    Char[] rowspecifier = new Char[] { '\r', '\n' };
                    String[] EVA_File = result2.Split(rowspecifier, StringSplitOptions.RemoveEmptyEntries);
            
                    dtc.DefineDataTableEVA99(EVA_File, ref dt_EVA99);
                    InitializeControls();

                    dt_EVA99.AcceptChanges();
                    dg_EVA99.DataSource = null;
                    dg_EVA99.DataSource = dt_EVA99;
                    dt_CHG_EVA99 = null;
                    dt_CHG_EVA99 = dt_EVA99.GetChanges();
                    dgCHG_EVA99.DataSource = dt_CHG_EVA99;
                }
                else
                {
                    MessageBox.Show("Es wurde kein Port ausgewählt.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            catch(Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmEVA99", "ReadEVA_99");
            }
            Globals.SetWaitCursor(false);
            
            return byteList;
        }

        /// <summary>
        /// Lets the user pick a file and writes the bytes exactly as given; cancelling writes
        /// nothing. The suggested name carries the current time to the minute, so two saves in one
        /// minute suggest the same name.
        /// </summary>
        void SaveFile(List<Byte> raw)
        {
            SaveFileDialog savefile = new SaveFileDialog();
            savefile.Title =  ComPort;
            savefile.RestoreDirectory = true;
            savefile.Filter = "EVA files (*.txt)|*.txt";
            savefile.FilterIndex = 1;
            savefile.FileName = "EVA_99_" + DateTime.Now.ToString("yyyyMMddHHmm") + ".txt";

            if (savefile.ShowDialog() == DialogResult.OK)
            {
                File.WriteAllBytes(savefile.FileName, raw.ToArray());

            }
        }

        /// <summary>
        /// Prepares one item for output: every backslash is doubled, then double quotes get a
        /// backslash. A value wrapped in a quote pair keeps the pair and only inner quotes are
        /// escaped offline, so "a"b" becomes "a\"b"; online such a value gets only the backslash
        /// doubling. Unwrapped values and those shorter than two characters have every quote
        /// escaped, so x"y becomes x\"y and a lone " becomes \".
        /// </summary>
        String AddEscapeCharactersForSpecialCharacters(DataRow row, DataColumn col)
        {
            String text = "";
            try 
            {
                    text = row[col].ToString();
            // Backslashes are doubled before any escape backslash is added; in the other order the
            // escaped quote \" would turn into \\".
            text = text.Replace(@"\", @"\\");
            String val = "";

            if (text.Length >= 2)
            {
                if (text.Substring(0, 1) == "\"" && text.Substring(text.Length - 1, 1) == "\"")
                {
                    if (Globals.isOnlineMode)
                    {
                        
                    }
                    else
                    {
                       
                        val = text.Substring(1, text.Length - 2);
                        val = val.Replace("\"", "\\\"");
                        text = "\"" + val + "\""; 
                    }
                }
                else
                {
                    val = text;
                    val = val.Replace("\"", "\\\"");
                    text = val;
                }
            }
            else
            {
                val = text;
                val = val.Replace("\"", "\\\"");
                text = val;


            }
            }


            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmEVA99", "AddEscapeCharactersForSpecialCharacters");
            }
        
            // On an exception the caller still receives text, possibly an empty string, and writes
            // it into the line.
            return text;
        }

        /// <summary>
        /// Serial write of the pending rows: each changed row becomes one line of its escaped items
        /// joined by '*', without the ROW_ID column, and all lines go out in one Write_EVA frame.
        /// Example: items A, B and C plus a ROW_ID column give the line A*B*C followed by a line
        /// break. Afterwards the list is read back from the device.
        /// </summary>
        public void WriteChanges()
        {
            try
            {
                if (rS232 != null && rS232.port != null && rS232.port.IsOpen)
                {
                    // Reuses the change table HandleChanges keeps; GetChanges is asked again only
                    // when it is null.
                    if (dt_CHG_EVA99 == null)
                    {
                        dt_CHG_EVA99 = dt_EVA99.GetChanges();
                    }
                    if (dt_CHG_EVA99 != null && dt_CHG_EVA99.Rows.Count > 0)
                    {
                        if (dt_CHG_EVA99.Rows.Count > 0)
                        {
                            try
                            {
                                String[] aStr = new String[dt_CHG_EVA99.Rows.Count];
                                int i = 0;
                                foreach (DataRow row in dt_CHG_EVA99.Rows)
                                {
                                    foreach (DataColumn col in dt_CHG_EVA99.Columns)
                                    {
                                        String val = AddEscapeCharactersForSpecialCharacters(row, col);              
                                        // The caption is upper-cased before the comparison, so
                                        // Row_Id or row_id is left out as well.
                                        if (col.Caption.ToUpper() != "ROW_ID") aStr[i] += val + "*";
                                    }

                                    // Substring removes exactly one star, the one appended after
                                    // the last item; an empty last item keeps its separator, so
                                    // items A, B and empty give A*B*.
                                    aStr[i] = aStr[i].Substring(0, aStr[i].Length - 1);
                                    aStr[i] += Environment.NewLine;
                                }
                                String csv = "";
                                foreach (String st in aStr)
                                {
                                    csv = csv + st;
                                }

                                // GetWriteToVC_Command builds the device frame from the text; the
                                // status stored by On_RS232_ByteListReady then decides whether a
                                // message is shown.
                                List<Byte> ba = rS232.GetWriteToVC_Command(JobType.Write_EVA, csv);
                                rS232.WriteToDevice(ba.ToArray(), 1);
                                if (CommandResultStatus != State.OK) MessageBox.Show("CommandResultStatus  = " + CommandResultStatus.ToString());
                                // Reading back makes the form show the device's current list and
                                // resets the change tracking, whether or not the write succeeded.
                                ReadEVA_99();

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

                }
                else
                {
                    MessageBox.Show("Es wurde kein Port ausgewählt.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
           
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmEVA99", "WriteChanges");
            }

        }
        /// <summary>
        /// Online write for one unit: warns when the web service already has pending '99' jobs for
        /// it, and on Yes, or with none pending, sends the pending rows as text and then asks for a
        /// read job. The prompt's default button is No. The caller may loop over several units with
        /// the same change table.
        /// </summary>
        private void WriteChangesOnline(ClassVenCube p_vc)
        {
            Globals.SetWaitCursor(true);
            Boolean send = true;
            try
            {
                String message = "";
                // The pending jobs land in WR.List_PendingEvaXXJobs, which the next line reads.
                WR.GetPendingEvaXXJobs(p_vc.id, "99", "");
                if (WR.List_PendingEvaXXJobs.Count > 0)
                {
                   

                    message = "There is already a pending request for reading out an EVA File in Zenvoza Platform." + Environment.NewLine;
                    message = message + "Vencube: " + p_vc.id + "   " + p_vc.serial_number + Environment.NewLine;
                    message = message + "Do you want to proceed?";

                    DialogResult dlg = MessageBox.Show(message, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (dlg == DialogResult.No)
                    {
                        send = false;
                    }
                }
                if (dt_CHG_EVA99 == null)
                {
                    dt_CHG_EVA99 = dt_EVA99.GetChanges();
                }
                // With changes present but the prompt declined, nothing is sent and no message
                // appears; with no changes the info message shows whatever the answer was.
                if (dt_CHG_EVA99 != null && dt_CHG_EVA99.Rows.Count > 0)
                {
                    if (send)
                    {
                        WR.Get_ValidUntil();

                        // Lines are built as in WriteChanges, but
                        // AddEscapeCharactersForSpecialCharacters now sees online mode, so
                        // quote-wrapped values keep their inner quotes unescaped.
                        String[] aStr = new String[dt_CHG_EVA99.Rows.Count];
                        int i = 0;
                        foreach (DataRow row in dt_CHG_EVA99.Rows)
                        {
                            foreach (DataColumn col in dt_CHG_EVA99.Columns)
                            {
                                String val = AddEscapeCharactersForSpecialCharacters(row, col);
                          
                                if (col.Caption.ToUpper() != "ROW_ID") aStr[i] += val + "*";
                            }

                            aStr[i] = aStr[i].Substring(0, aStr[i].Length - 1);
                            aStr[i] += Environment.NewLine;
                        }
                        String csv = "";
                        foreach (String st in aStr)
                        {
                            csv = csv + st;
                        }
                        // The read job is created only when the upload reports success, so a
                        // failed send creates no job.
                        if (WR.Send_EVA_XX_File(p_vc.id, csv))
                        {
                            WR.CreateJobID_For_Read_EVA_XX(p_vc.id, "99");
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Keine Änderungen zum senden vorhanden.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
            
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmEVA99", "WriteChangesOnline");
            }
            Globals.SetWaitCursor(false);

        }

        /// <summary>
        /// Sends a whole file's text unchanged to one unit, with the same pending-job prompt as
        /// WriteChangesOnline. It does not touch the table or the change grid; a declined prompt
        /// ends in the info message of the else branch.
        /// </summary>
        private void WriteFileContentOnline(ClassVenCube p_vc, String p_evacontent)
        {
            Globals.SetWaitCursor(true);
            Boolean send = true;
            try
            { 
                String message = "";
                WR.GetPendingEvaXXJobs(p_vc.id, "99", "");
                if (WR.List_PendingEvaXXJobs.Count > 0)
                {
                    message = "There is already a pending request for reading out an EVA File in Zenvoza Platform." + Environment.NewLine;
                    message = message + "Vencube: " + p_vc.id + "   " + p_vc.serial_number + Environment.NewLine;
                    message = message + "Do you want to proceed?";
                   

                    DialogResult dlg = MessageBox.Show(message, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (dlg == DialogResult.No)
                    {
                        send = false;
                    }
                }
               
                if (send)
                {
                    WR.Get_ValidUntil();
                    if (WR.Send_EVA_XX_File(p_vc.id, p_evacontent))
                    {
                        WR.CreateJobID_For_Read_EVA_XX(p_vc.id, "99"); 
                    }
                }
                else
                {
                    MessageBox.Show("Keine Änderungen zum senden vorhanden.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
           
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmEVA99", "WriteFileContentOnline");
            }
            Globals.SetWaitCursor(false);

        }

        /// <summary>
        /// Serializes the change table in the writers' line format but without escaping, so quotes
        /// and backslashes go out as stored. dt_CHG_EVA99 must not be null: there is no try block,
        /// and a null table throws to the caller.
        /// </summary>
        String GetDataTableContent()
        {
            String csv = "";
            String[] aStr = new String[dt_CHG_EVA99.Rows.Count];
            int i = 0;
            foreach (DataRow row in dt_CHG_EVA99.Rows)
            {
                foreach (DataColumn col in dt_CHG_EVA99.Columns)
                {
                    if (col.Caption.ToUpper() != "ROW_ID") aStr[i] += row[col].ToString() + "*";
                }

                aStr[i] = aStr[i].Substring(0, aStr[i].Length - 1);
                aStr[i] += Environment.NewLine;
            }

            foreach (String st in aStr)
            {
                csv = csv + st;
            }
            return csv;

        }


        /// <summary>
        /// Online, the changes go to the single unit or, when units are selected for mass update,
        /// to each selected unit in turn, each with its own pending-job prompt and upload. Offline
        /// they go over the serial port through WriteChanges.
        /// </summary>
        private void cmbWriteChanges_Click(object sender, EventArgs e)
        {

            try
            {
                if (Globals.isOnlineMode)
                {  
                    if (Globals.ListSelectedVencubesForMassUpdate.Count == 0)
                    {
                        Globals.SetWaitCursor(true);
                        WriteChangesOnline(objVenCube);
                        Globals.SetWaitCursor(false);
                    }
                    else
                    {
                        foreach (ClassVenCube objV_C in Globals.ListSelectedVencubesForMassUpdate)
                        {
                            Globals.SetWaitCursor(true);
                            WriteChangesOnline(objV_C);
                            Globals.SetWaitCursor(false);
                        }
                    }
                }
               
                else
                {
                    Globals.SetWaitCursor(true);
                    WriteChanges();
                    Globals.SetWaitCursor(false);
                }
            }
           
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmEVA99", "cmbWriteChanges_Click");
            }
        }

        /// <summary>
        /// Loads a list from a text file into table, controls and grids and accepts it as the new
        /// baseline, in the same order as the device readers. A read or parse error is only shown
        /// here, not logged.
        /// </summary>
        private void btnReadFile_Click(object sender, EventArgs e)
        { 
            try
            {
                String[] aStr;
                var dialog = new OpenFileDialog();
                dialog.Filter = "txt files (*.txt)|*.txt";
                dialog.FilterIndex = 1;
                dialog.RestoreDirectory = true;

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // File.ReadAllLines keeps blank lines, which the device readers drop, so
                        // DefineDataTableEVA99 receives them as they are.
                        aStr = File.ReadAllLines(dialog.FileName);
                        dtc.DefineDataTableEVA99(aStr, ref dt_EVA99);
                        InitializeControls();

                        dt_EVA99.AcceptChanges();
                        dg_EVA99.DataSource = null;
                        dg_EVA99.DataSource = dt_EVA99;
                        dt_CHG_EVA99 = null;
                        dt_CHG_EVA99 = dt_EVA99.GetChanges();
                        dgCHG_EVA99.DataSource = dt_CHG_EVA99;
                      
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Error: Could not read file from disk. Original error: " + ex.Message);
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmEVA99", "btnReadFile_Click");
            }
 
        }

        /// <summary>
        /// Writes the whole list, not only changes, to a text file sorted by the three key columns,
        /// each item escaped and the items joined by '*'. With no table or no rows nothing happens
        /// and no dialog opens.
        /// </summary>
        private void btnCreateConfigFile_Click(object sender, EventArgs e)
        {
            try
            {
            if (dt_EVA99 != null)
                if (dt_EVA99.Rows.Count > 0)
                {
                    // The sort runs on a copy made by DataView.ToTable, so dt_EVA99 and the grid
                    // keep their own order.
                    DataView v1 = new DataView(dt_EVA99);
                    v1.Sort = "Column1,Column2,Column3 ASC";
                    DataTable dt_Sorted = v1.ToTable();

                    SaveFileDialog savefile = new SaveFileDialog();
                    savefile.Title = ComPort;
                    savefile.RestoreDirectory = true;
                    savefile.Filter = "EVA files (*.txt)|*.txt";
                    savefile.FilterIndex = 1;
                    savefile.FileName = "EVA99 " + DateTime.Now.ToString("yyyyMMddHHmm") + ".txt";

                    if (savefile.ShowDialog() == DialogResult.OK)
                    {
                        String[] aStr = new String[dt_Sorted.Rows.Count];

                        int i = 0; 
                        foreach (DataRow row in dt_Sorted.Rows)
                        {

         
                            foreach (DataColumn col in dt_Sorted.Columns)
                            {
                                if (col.Caption.ToUpper() != "ROW_ID") aStr[i] += AddEscapeCharactersForSpecialCharacters( row,col)+ "*";
                            }

                            // TrimEnd removes every trailing star, not only the appended one:
                            // items A, B, empty and empty give A*B***, written as A*B, where
                            // WriteChanges would send A*B**.
                            aStr[i] = aStr[i].TrimEnd('*');
                            aStr[i] += Environment.NewLine;

                            i++; 
                        }

                        String csv = "";
                        foreach (String st in aStr)
                        {
                            csv = csv + st;
                        }

                        // WriteAllText writes UTF-8 without a byte order mark; every line, the
                        // last one included, ends with Environment.NewLine.
                        File.WriteAllText(savefile.FileName, csv);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmEVA99", "btnCreateConfigFile_Click");
            }
        }

        /// <summary>
        /// Saves only the pending rows, in the escaped '*'-joined line format that WriteChanges
        /// sends. Nothing is written when nothing is pending or the dialog is cancelled.
        /// </summary>
        private void cmbSaveChanges_Click(object sender, EventArgs e)
        {
            try
            {
            if (dt_CHG_EVA99 == null)
            {
                dt_CHG_EVA99 = dt_EVA99.GetChanges();
            }
            
            if (dt_CHG_EVA99 != null)
                if (dt_CHG_EVA99.Rows.Count > 0)
                {

                    SaveFileDialog savefile = new SaveFileDialog();
                    savefile.Title = ComPort;
                    savefile.RestoreDirectory = true;
                    savefile.Filter = "Changes files (*.txt)|*.txt";
                    savefile.FilterIndex = 1;
                    savefile.FileName = "ChangesEVA99 " + DateTime.Now.ToString("yyyyMMddHHmm") + ".txt";

                    if (savefile.ShowDialog() == DialogResult.OK)
                    {
                        String[] aStr = new String[dt_CHG_EVA99.Rows.Count];

                        int i = 0;
                        foreach (DataRow row in dt_CHG_EVA99.Rows)
                        {
                            foreach (DataColumn col in dt_CHG_EVA99.Columns)
                            {
                                if (col.Caption.ToUpper() != "ROW_ID") aStr[i] += AddEscapeCharactersForSpecialCharacters(row, col) + "*";
                            }

                            aStr[i] = aStr[i].Substring(0, aStr[i].Length - 1);
                            aStr[i] += Environment.NewLine;
                        }

                        String csv = "";
                        foreach (String st in aStr)
                        {
                            csv = csv + st;
                        }

                        File.WriteAllText(savefile.FileName, csv);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmEVA99", "cmbSaveChanges_Click");
            }
        }

        /// <summary>
        /// Reads the list as the read button does and offers the result for saving. Online the
        /// lines are joined with Environment.NewLine, so the file has no blank lines and no final
        /// line break; offline the reply bytes are saved as received. A failed online read returns
        /// null, String.Join throws and the error is logged, so no dialog opens.
        /// </summary>
        private void cmbReadEVA_2_Click(object sender, EventArgs e)
        {
            try
            {

                if (Globals.isOnlineMode)
                {
                    String[] EVA_File = ReadEva99_DirectOnline();
                    String stringData = String.Join(Environment.NewLine, EVA_File);
                    byte[] aBytes = System.Text.Encoding.UTF8.GetBytes(stringData);
                    List<Byte> raw = new List<Byte>(aBytes);
                    SaveFile(raw);
                }
                else
                {
                    SaveFile(ReadEVA_99());
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmEVA99", "cmbReadEVA_2_Click");
            }
        }

        /// <summary>
        /// Sends a chosen file unchanged. Online its bytes are decoded as UTF-8 and sent to the
        /// single unit or to every unit selected for mass update; offline the raw bytes are framed
        /// by GetWriteToVC_Command and sent over the port, followed by a read-back that reloads the
        /// form.
        /// </summary>
        private void cmdWriteEVA_Click(object sender, EventArgs e)
        {
            try
            {
                var dialog = new OpenFileDialog();
                dialog.Filter = "txt files (*.txt)|*.txt";
                dialog.FilterIndex = 1;
                dialog.RestoreDirectory = true;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        byte[] aRaw = File.ReadAllBytes(dialog.FileName);
                        if (Globals.isOnlineMode)
                        {
                            String evaFile = Encoding.UTF8.GetString(aRaw, 0, aRaw.Length);
                            if (Globals.ListSelectedVencubesForMassUpdate.Count == 0)
                            {
                                WriteFileContentOnline(objVenCube, evaFile);
                            }
                            else
                            {
                                 foreach (ClassVenCube objV_C in Globals.ListSelectedVencubesForMassUpdate)
                                 {
                                     WriteFileContentOnline(objV_C, evaFile);
                                 }
                            }
                        }
                        else
                        {
                            if (rS232 != null && rS232.port != null && rS232.port.IsOpen)
                            {

                                List<Byte> ba = rS232.GetWriteToVC_Command(JobType.Write_EVA, aRaw);
                                rS232.WriteToDevice(ba.ToArray(), 1);
                                // Success or failure is judged only by the status
                                // On_RS232_ByteListReady stored for this write.
                                if (CommandResultStatus != State.OK) MessageBox.Show("CommandResultStatus  = " + CommandResultStatus.ToString());
                                else MessageBox.Show("Übertragung erfolgreich.");
                                ReadEVA_99();
                            }
                            else
                            {
                                MessageBox.Show("Es wurde kein Port ausgewählt.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }


                    catch (Exception ex)
                    {
                        MessageBox.Show("Error: Could not read file from disk. Original error: " + ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmEVA99", "cmdWriteEVA_Click");
            }
        }

        /// <summary>
        /// Performs the same steps as cmdWriteEVA_Click; the file is sent as it is, whether it
        /// holds the full list or only changed rows.
        /// </summary>
        private void btnSubmitChanges_Click(object sender, EventArgs e)
        {
            try
            {
                var dialog = new OpenFileDialog();
                dialog.Filter = "txt files (*.txt)|*.txt";
                dialog.FilterIndex = 1;
                dialog.RestoreDirectory = true;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        byte[] aRaw = File.ReadAllBytes(dialog.FileName);
                        if (Globals.isOnlineMode)
                        {
                           String evaFile = Encoding.UTF8.GetString(aRaw, 0, aRaw.Length);
                           if (Globals.ListSelectedVencubesForMassUpdate.Count == 0)
                           {
                               WriteFileContentOnline(objVenCube, evaFile);
                           }
                           else
                           {
                                foreach (ClassVenCube objV_C in Globals.ListSelectedVencubesForMassUpdate)
                                {
                                    WriteFileContentOnline(objV_C, evaFile);
                                }
                           }
                            
                        }
                        else
                        {
                            if (rS232 != null && rS232.port != null && rS232.port.IsOpen)
                            {
                                List<Byte> ba = rS232.GetWriteToVC_Command(JobType.Write_EVA, aRaw);
                                rS232.WriteToDevice(ba.ToArray(), 1);
                                if (CommandResultStatus != State.OK) MessageBox.Show("CommandResultStatus  = " + CommandResultStatus.ToString());
                                else MessageBox.Show("Übertragung erfolgreich.");
                                ReadEVA_99();
                            }
                            else
                            {
                                MessageBox.Show("Es wurde kein Port ausgewählt.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }


                    catch (Exception ex)
                    {
                        MessageBox.Show("Error: Could not read file from disk. Original error: " + ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmEVA99", "btnSubmitChanges_Click");
            }
        }
        /// <summary>
        /// Signature of the set methods handed to SetQuotes; the string parameter receives the
        /// already quoted text.
        /// </summary>
        private delegate void DelegateForSetControlValues(String name);

  
    }
}
