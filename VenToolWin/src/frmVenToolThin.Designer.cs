namespace VenToolWin
{
    partial class frmVenToolThin
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dg = new System.Windows.Forms.DataGridView();
            this.cmdSort = new System.Windows.Forms.Button();
            this.cmbMDB_Level = new System.Windows.Forms.ComboBox();
            this.lbl_MDB_Level = new System.Windows.Forms.Label();
            this.dg_c = new System.Windows.Forms.DataGridView();
            this.lbl_AutomatenProfil = new System.Windows.Forms.Label();
            this.cmbAutomatenProfil = new System.Windows.Forms.ComboBox();
            this.lbl_AutomatenProfil1 = new System.Windows.Forms.Label();
            this.cmbAutomatenProfil1 = new System.Windows.Forms.ComboBox();
            this.lbl_Kreditsystem = new System.Windows.Forms.Label();
            this.cmbKreditsystem = new System.Windows.Forms.ComboBox();
            this.lbl_Verkaufsmodus = new System.Windows.Forms.Label();
            this.cmbVerkaufsmodus = new System.Windows.Forms.ComboBox();
            this.chkMischzahlung = new System.Windows.Forms.CheckBox();
            this.lbl_MaxKreditAnz = new System.Windows.Forms.Label();
            this.cmbMaxKreditAnz = new System.Windows.Forms.ComboBox();
            this.lbl_MaxKredit = new System.Windows.Forms.Label();
            this.txtMaxKredit = new System.Windows.Forms.MaskedTextBox();
            this.lbl_Rueckgabe = new System.Windows.Forms.Label();
            this.cmbRueckgabe = new System.Windows.Forms.ComboBox();
            this.chkRueckgabeFehler = new System.Windows.Forms.CheckBox();
            this.chkAkku = new System.Windows.Forms.CheckBox();
            this.lbl_Sperrmaske = new System.Windows.Forms.Label();
            this.cmbSperrmaske = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.lblAutomatennummer = new System.Windows.Forms.Label();
            this.cmdReadEVA_2 = new System.Windows.Forms.Button();
            this.lbl_SSL_Profil = new System.Windows.Forms.Label();
            this.cmbSSL_Profil = new System.Windows.Forms.ComboBox();
            this.lbl_Aufbuchung = new System.Windows.Forms.Label();
            this.cmbAufbuchung = new System.Windows.Forms.ComboBox();
            this.lblPorts = new System.Windows.Forms.Label();
            this.cmbPorts = new System.Windows.Forms.ComboBox();
            this.cmdWriteEVA = new System.Windows.Forms.Button();
            this.cmdWriteChanges = new System.Windows.Forms.Button();
            this.cmdReadEvaDirect = new System.Windows.Forms.Button();
            this.chkCashSales = new System.Windows.Forms.CheckBox();
            this.txtKartenlimit = new System.Windows.Forms.MaskedTextBox();
            this.lbl_Kartenlimit = new System.Windows.Forms.Label();
            this.lbl_Netzauswahl = new System.Windows.Forms.Label();
            this.cmbNetzauswahl = new System.Windows.Forms.ComboBox();
            this.txtMaxRueckAnz = new System.Windows.Forms.MaskedTextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtMaxRueck = new System.Windows.Forms.MaskedTextBox();
            this.lbl_MaxRueck = new System.Windows.Forms.Label();
            this.txtWechselgeld = new System.Windows.Forms.MaskedTextBox();
            this.chkTastatur = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lbl_Mischzahlung = new System.Windows.Forms.Label();
            this.lbl_Akku = new System.Windows.Forms.Label();
            this.lbl_RueckgabeFehler = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lbl_CashSales = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.lbl_Tastatur = new System.Windows.Forms.Label();
            this.lbl_Wechselgeld = new System.Windows.Forms.Label();
            this.lbl_Flaschenruecknahme = new System.Windows.Forms.Label();
            this.chkFlaschenruecknahme = new System.Windows.Forms.CheckBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.tsmiVerwaltung = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBerechtigung = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLizenz = new System.Windows.Forms.ToolStripMenuItem();
            this.lblVenCubeSoftware = new System.Windows.Forms.Label();
            this.lblVenCubeNumber = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.tsmiTools = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFirmware = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEVA99 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdPreisliste = new System.Windows.Forms.Button();
            this.cmdMA5_IO = new System.Windows.Forms.Button();
            this.cmdTubes = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lbl_MA5_GW112_0_02 = new System.Windows.Forms.Label();
            this.txtMA5_GW112_0_02 = new System.Windows.Forms.MaskedTextBox();
            this.cmbMA5_GW112_0_01 = new System.Windows.Forms.ComboBox();
            this.lbl_MA5_GW112_0_01 = new System.Windows.Forms.Label();
            this.lbl_MA5_CGW = new System.Windows.Forms.Label();
            this.chkMA5_CGW_01 = new System.Windows.Forms.CheckBox();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.lblMA5_AUTOMAT_03 = new System.Windows.Forms.Label();
            this.lbl_MA5_AUTOMAT_03 = new System.Windows.Forms.Label();
            this.lbl_MA5_GW120_07 = new System.Windows.Forms.Label();
            this.cmbMA5_GW120_07 = new System.Windows.Forms.ComboBox();
            this.label39 = new System.Windows.Forms.Label();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.lbl_MA5_AWI_02 = new System.Windows.Forms.Label();
            this.chkMA5_AWI_02 = new System.Windows.Forms.CheckBox();
            this.cmdTubeConfig = new System.Windows.Forms.Button();
            this.cmbMA5_GW73_01 = new System.Windows.Forms.ComboBox();
            this.lbl_MA5_GW73_01 = new System.Windows.Forms.Label();
            this.lbl_MA5_GW95_02 = new System.Windows.Forms.Label();
            this.txtMA5_GW95_02 = new System.Windows.Forms.MaskedTextBox();
            this.lbl_MA5_GW95_01 = new System.Windows.Forms.Label();
            this.cmbMA5_GW95_01 = new System.Windows.Forms.ComboBox();
            this.lblCA15_01 = new System.Windows.Forms.Label();
            this.lbl_CA15_01 = new System.Windows.Forms.Label();
            this.lblCA1_01 = new System.Windows.Forms.Label();
            this.lblBA1_01 = new System.Windows.Forms.Label();
            this.lbl_BA1_01 = new System.Windows.Forms.Label();
            this.txtMA5_GW120_06 = new System.Windows.Forms.MaskedTextBox();
            this.lbl_MA5_GW120_06 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.lbl_MA5_GW98_01 = new System.Windows.Forms.Label();
            this.cmbMA5_GW98_01 = new System.Windows.Forms.ComboBox();
            this.lbl_MA5_ID4_01 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.maskedTextBox1 = new System.Windows.Forms.MaskedTextBox();
            this.lbl_MA5_AWI_01 = new System.Windows.Forms.Label();
            this.chkMA5_AWI_01 = new System.Windows.Forms.CheckBox();
            this.lbl_MA5_KSK_02 = new System.Windows.Forms.Label();
            this.txtMA5_KSK_02 = new System.Windows.Forms.MaskedTextBox();
            this.lbl_MA5_KSK_01 = new System.Windows.Forms.Label();
            this.chkMA5_KSK_01 = new System.Windows.Forms.CheckBox();
            this.lblDA2 = new System.Windows.Forms.Label();
            this.lbl_DA2 = new System.Windows.Forms.Label();
            this.lblDA1 = new System.Windows.Forms.Label();
            this.lbl_DA1 = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.cmdCreateConfigFile = new System.Windows.Forms.Button();
            this.cmdSaveChanges = new System.Windows.Forms.Button();
            this.cmdReadFile = new System.Windows.Forms.Button();
            this.cmdFirmware = new System.Windows.Forms.Button();
            this.lbl_MA5_DST_01 = new System.Windows.Forms.Label();
            this.chkMA5_DST_01 = new System.Windows.Forms.CheckBox();
            this.lbl_MA5_CCRBLC_01 = new System.Windows.Forms.Label();
            this.chkMA5_CCRBLC_01 = new System.Windows.Forms.CheckBox();
            this.cmbID4_01 = new System.Windows.Forms.ComboBox();
            this.chkMA5_KSPL_06 = new System.Windows.Forms.CheckBox();
            this.chkMA5_KSPL_05 = new System.Windows.Forms.CheckBox();
            this.chkMA5_KSPL_04 = new System.Windows.Forms.CheckBox();
            this.chkMA5_KSPL_03 = new System.Windows.Forms.CheckBox();
            this.chkMA5_KSPL_02 = new System.Windows.Forms.CheckBox();
            this.chkMA5_KSPL_01 = new System.Windows.Forms.CheckBox();
            this.lbl_MA5_MDBD_01 = new System.Windows.Forms.Label();
            this.chkMA5_MDBD_01 = new System.Windows.Forms.CheckBox();
            this.label59 = new System.Windows.Forms.Label();
            this.checkBox14 = new System.Windows.Forms.CheckBox();
            this.lbl_MA5_OTRA_01 = new System.Windows.Forms.Label();
            this.chkMA5_OTRA_01 = new System.Windows.Forms.CheckBox();
            this.lbl_MA5_GW110_01 = new System.Windows.Forms.Label();
            this.cmbMA5_GW110_01 = new System.Windows.Forms.ComboBox();
            this.chkMA5_KEY_07 = new System.Windows.Forms.CheckBox();
            this.chkMA5_KEY_06 = new System.Windows.Forms.CheckBox();
            this.chkMA5_KEY_05 = new System.Windows.Forms.CheckBox();
            this.chkMA5_KEY_04 = new System.Windows.Forms.CheckBox();
            this.chkMA5_KEY_03 = new System.Windows.Forms.CheckBox();
            this.chkMA5_KEY_02 = new System.Windows.Forms.CheckBox();
            this.chkMA5_KEY_01 = new System.Windows.Forms.CheckBox();
            this.lbl_MA5_FTLB_03 = new System.Windows.Forms.Label();
            this.chkMA5_FTLB_02 = new System.Windows.Forms.CheckBox();
            this.lbl_MA5_FTLB_02 = new System.Windows.Forms.Label();
            this.chkMA5_FTLB_03 = new System.Windows.Forms.CheckBox();
            this.lbl_MA5_FTLB_01 = new System.Windows.Forms.Label();
            this.txtMA5_FTLB_01 = new System.Windows.Forms.MaskedTextBox();
            this.cmbMA5_DEV_01 = new System.Windows.Forms.ComboBox();
            this.lbl_MA5_CLID_01 = new System.Windows.Forms.Label();
            this.cmbMA5_CLID_01 = new System.Windows.Forms.ComboBox();
            this.lbl_MA5_CCEF_01 = new System.Windows.Forms.Label();
            this.cmbMA5_CCEF_01 = new System.Windows.Forms.ComboBox();
            this.lbl_MA5_DEV_01 = new System.Windows.Forms.Label();
            this.tsmiDatei = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOeffnen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSpeichern = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAenderungenSpeichern = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAenderungsdateiSenden = new System.Windows.Forms.ToolStripMenuItem();
            this.lbl_MA5_KSPL = new System.Windows.Forms.Label();
            this.lbl_chkMA5_KEY = new System.Windows.Forms.Label();
            this.lbl_CA1_01 = new System.Windows.Forms.Label();
            this.tsmiKonfigurationSenden = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdExpand = new System.Windows.Forms.Button();
            this.lblChanges = new System.Windows.Forms.Label();
            this.tsmiClose = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdToken = new System.Windows.Forms.Button();
            this.tsmiOnline = new System.Windows.Forms.ToolStripMenuItem();
            this.lblOnline = new System.Windows.Forms.Label();
            this.cmdChooseVenCube = new System.Windows.Forms.Button();
            this.tsmiReadTransactions = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMassenUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.lblMassUpdate = new System.Windows.Forms.Label();
            this.cmbMA5_FTLB_04 = new System.Windows.Forms.ComboBox();
            this.lbl_MA5_FTLB_04 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_c)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDatei,
            this.tsmiVerwaltung,
            this.tsmiTools,
            this.tsmiOnline});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1396, 24);
            this.menuStrip1.TabIndex = 42;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.MenuStrip1_ItemClicked);
            // 
            // tsmiDatei
            // 
            this.tsmiDatei.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiOeffnen,
            this.tsmiSpeichern,
            this.tsmiAenderungenSpeichern,
            this.tsmiAenderungsdateiSenden,
            this.tsmiKonfigurationSenden,
            this.tsmiClose});
            this.tsmiDatei.Name = "tsmiDatei";
            this.tsmiDatei.Size = new System.Drawing.Size(42, 20);
            this.tsmiDatei.Text = "Datei";
            // 
            // tsmiOeffnen
            // 
            this.tsmiOeffnen.Name = "tsmiOeffnen";
            this.tsmiOeffnen.Size = new System.Drawing.Size(200, 22);
            this.tsmiOeffnen.Text = "Öffnen";
            this.tsmiOeffnen.Click += new System.EventHandler(this.TsmiOeffnen_Click);
            // 
            // tsmiSpeichern
            // 
            this.tsmiSpeichern.Name = "tsmiSpeichern";
            this.tsmiSpeichern.Size = new System.Drawing.Size(200, 22);
            this.tsmiSpeichern.Text = "Speichern";
            this.tsmiSpeichern.Click += new System.EventHandler(this.TsmiSpeichern_Click);
            // 
            // tsmiAenderungenSpeichern
            // 
            this.tsmiAenderungenSpeichern.Name = "tsmiAenderungenSpeichern";
            this.tsmiAenderungenSpeichern.Size = new System.Drawing.Size(200, 22);
            this.tsmiAenderungenSpeichern.Text = "Änderungen speichern";
            this.tsmiAenderungenSpeichern.Click += new System.EventHandler(this.TsmiAenderungenSpeichern_Click);
            // 
            // tsmiAenderungsdateiSenden
            // 
            this.tsmiAenderungsdateiSenden.Name = "tsmiAenderungsdateiSenden";
            this.tsmiAenderungsdateiSenden.Size = new System.Drawing.Size(200, 22);
            this.tsmiAenderungsdateiSenden.Text = "Änderungsdatei senden";
            this.tsmiAenderungsdateiSenden.Click += new System.EventHandler(this.TsmiAenderungsdateiSenden_Click);
            // 
            // tsmiKonfigurationSenden
            // 
            this.tsmiKonfigurationSenden.Name = "tsmiKonfigurationSenden";
            this.tsmiKonfigurationSenden.Size = new System.Drawing.Size(200, 22);
            this.tsmiKonfigurationSenden.Text = "Konfiguration senden";
            this.tsmiKonfigurationSenden.Click += new System.EventHandler(this.TsmiKonfigurationSenden_Click);
            // 
            // tsmiClose
            // 
            this.tsmiClose.Name = "tsmiClose";
            this.tsmiClose.Size = new System.Drawing.Size(200, 22);
            this.tsmiClose.Text = "Schließen";
            this.tsmiClose.Click += new System.EventHandler(this.TsmiClose_Click);
            // 
            // tsmiVerwaltung
            // 
            this.tsmiVerwaltung.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiBerechtigung,
            this.tsmiLizenz});
            this.tsmiVerwaltung.Name = "tsmiVerwaltung";
            this.tsmiVerwaltung.Size = new System.Drawing.Size(70, 20);
            this.tsmiVerwaltung.Text = "Verwaltung";
            // 
            // tsmiBerechtigung
            // 
            this.tsmiBerechtigung.Name = "tsmiBerechtigung";
            this.tsmiBerechtigung.Size = new System.Drawing.Size(200, 22);
            this.tsmiBerechtigung.Text = "Berechtigung";
            this.tsmiBerechtigung.Click += new System.EventHandler(this.tsmiBerechtigung_Click);
            // 
            // tsmiLizenz
            // 
            this.tsmiLizenz.Name = "tsmiLizenz";
            this.tsmiLizenz.Size = new System.Drawing.Size(200, 22);
            this.tsmiLizenz.Text = "Lizenz";
            this.tsmiLizenz.Click += new System.EventHandler(this.tsmiLizenz_Click);
            // 
            // tsmiTools
            // 
            this.tsmiTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiFirmware,
            this.tsmiEVA99,
            this.tsmiReadTransactions,
            this.tsmiMassenUpdate});
            this.tsmiTools.Name = "tsmiTools";
            this.tsmiTools.Size = new System.Drawing.Size(42, 20);
            this.tsmiTools.Text = "Tools";
            this.tsmiTools.Click += new System.EventHandler(this.tsmiTools_Click);
            // 
            // tsmiFirmware
            // 
            this.tsmiFirmware.Name = "tsmiFirmware";
            this.tsmiFirmware.Size = new System.Drawing.Size(200, 22);
            this.tsmiFirmware.Text = "Firmware";
            this.tsmiFirmware.Click += new System.EventHandler(this.tsmiFirmware_Click);
            // 
            // tsmiEVA99
            // 
            this.tsmiEVA99.Name = "tsmiEVA99";
            this.tsmiEVA99.Size = new System.Drawing.Size(200, 22);
            this.tsmiEVA99.Text = "EVA99";
            this.tsmiEVA99.Click += new System.EventHandler(this.tsmiEVA99_Click);
            // 
            // tsmiReadTransactions
            // 
            this.tsmiReadTransactions.Name = "tsmiReadTransactions";
            this.tsmiReadTransactions.Size = new System.Drawing.Size(200, 22);
            this.tsmiReadTransactions.Text = "Transaktionen auslesen";
            this.tsmiReadTransactions.Click += new System.EventHandler(this.TsmiReadTransactions_Click);
            // 
            // tsmiMassenUpdate
            // 
            this.tsmiMassenUpdate.Name = "tsmiMassenUpdate";
            this.tsmiMassenUpdate.Size = new System.Drawing.Size(200, 22);
            this.tsmiMassenUpdate.Text = "Massenupdate";
            this.tsmiMassenUpdate.Enabled = false;
            this.tsmiMassenUpdate.Click += new System.EventHandler(this.tsmiMassenUpdate_Click);
            // 
            // tsmiOnline
            // 
            this.tsmiOnline.Name = "tsmiOnline";
            this.tsmiOnline.Size = new System.Drawing.Size(81, 20);
            this.tsmiOnline.Text = "Online Modus";
            this.tsmiOnline.Click += new System.EventHandler(this.TsmiOnline_Click);
            // 
            // lblPorts
            // 
            this.lblPorts.AutoSize = true;
            this.lblPorts.Location = new System.Drawing.Point(12, 34);
            this.lblPorts.Name = "lblPorts";
            this.lblPorts.Size = new System.Drawing.Size(24, 13);
            this.lblPorts.TabIndex = 0;
            this.lblPorts.Text = "Port";
            // 
            // cmbPorts
            // 
            this.cmbPorts.FormattingEnabled = true;
            this.cmbPorts.Location = new System.Drawing.Point(48, 30);
            this.cmbPorts.Name = "cmbPorts";
            this.cmbPorts.Size = new System.Drawing.Size(100, 21);
            this.cmbPorts.TabIndex = 1;
            this.cmbPorts.SelectedIndexChanged += new System.EventHandler(this.cmdPorts_SelectedIndexChanged);
            this.cmbPorts.DropDown += new System.EventHandler(this.cmbPorts_DropDown);
            // 
            // lblOnline
            // 
            this.lblOnline.AutoSize = true;
            this.lblOnline.Location = new System.Drawing.Point(12, 34);
            this.lblOnline.Name = "lblOnline";
            this.lblOnline.Size = new System.Drawing.Size(35, 13);
            this.lblOnline.TabIndex = 2;
            this.lblOnline.Text = "Online";
            this.lblOnline.Visible = false;
            // 
            // cmdChooseVenCube
            // 
            this.cmdChooseVenCube.Location = new System.Drawing.Point(60, 29);
            this.cmdChooseVenCube.Name = "cmdChooseVenCube";
            this.cmdChooseVenCube.Size = new System.Drawing.Size(140, 23);
            this.cmdChooseVenCube.TabIndex = 3;
            this.cmdChooseVenCube.Text = "VenCube auswählen";
            this.cmdChooseVenCube.UseVisualStyleBackColor = true;
            this.cmdChooseVenCube.Visible = false;
            this.cmdChooseVenCube.Click += new System.EventHandler(this.CmdChooseVenCube_Click);
            // 
            // lblMassUpdate
            // 
            this.lblMassUpdate.AutoSize = true;
            this.lblMassUpdate.ForeColor = System.Drawing.Color.Red;
            this.lblMassUpdate.Location = new System.Drawing.Point(220, 34);
            this.lblMassUpdate.Name = "lblMassUpdate";
            this.lblMassUpdate.Size = new System.Drawing.Size(220, 13);
            this.lblMassUpdate.TabIndex = 4;
            this.lblMassUpdate.Text = "0 VenCubes für Massenupdate ausgewählt.";
            this.lblMassUpdate.Visible = false;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label25);
            this.groupBox5.Controls.Add(this.lblVenCubeNumber);
            this.groupBox5.Controls.Add(this.label26);
            this.groupBox5.Controls.Add(this.lblVenCubeSoftware);
            this.groupBox5.Controls.Add(this.lbl_CA15_01);
            this.groupBox5.Controls.Add(this.lblCA15_01);
            this.groupBox5.Controls.Add(this.lbl_CA1_01);
            this.groupBox5.Controls.Add(this.lblCA1_01);
            this.groupBox5.Controls.Add(this.lbl_BA1_01);
            this.groupBox5.Controls.Add(this.lblBA1_01);
            this.groupBox5.Controls.Add(this.lbl_DA1);
            this.groupBox5.Controls.Add(this.lblDA1);
            this.groupBox5.Controls.Add(this.label10);
            this.groupBox5.Controls.Add(this.lblAutomatennummer);
            this.groupBox5.Controls.Add(this.lbl_MA5_AUTOMAT_03);
            this.groupBox5.Controls.Add(this.lblMA5_AUTOMAT_03);
            this.groupBox5.Controls.Add(this.lbl_DA2);
            this.groupBox5.Controls.Add(this.lblDA2);
            this.groupBox5.Location = new System.Drawing.Point(6, 58);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(272, 249);
            this.groupBox5.TabIndex = 5;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "VenCube";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(6, 22);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(80, 13);
            this.label25.TabIndex = 0;
            this.label25.Text = "VenCube Nummer";
            // 
            // lblVenCubeNumber
            // 
            this.lblVenCubeNumber.Location = new System.Drawing.Point(140, 22);
            this.lblVenCubeNumber.Name = "lblVenCubeNumber";
            this.lblVenCubeNumber.Size = new System.Drawing.Size(126, 13);
            this.lblVenCubeNumber.TabIndex = 1;
            this.lblVenCubeNumber.Text = "";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(6, 48);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(91, 13);
            this.label26.TabIndex = 2;
            this.label26.Text = "VenCube Software";
            // 
            // lblVenCubeSoftware
            // 
            this.lblVenCubeSoftware.Location = new System.Drawing.Point(140, 48);
            this.lblVenCubeSoftware.Name = "lblVenCubeSoftware";
            this.lblVenCubeSoftware.Size = new System.Drawing.Size(126, 13);
            this.lblVenCubeSoftware.TabIndex = 3;
            this.lblVenCubeSoftware.Text = "";
            // 
            // lbl_CA15_01
            // 
            this.lbl_CA15_01.AutoSize = true;
            this.lbl_CA15_01.Location = new System.Drawing.Point(6, 74);
            this.lbl_CA15_01.Name = "lbl_CA15_01";
            this.lbl_CA15_01.Size = new System.Drawing.Size(91, 13);
            this.lbl_CA15_01.TabIndex = 4;
            this.lbl_CA15_01.Text = "VenCube Firmware";
            // 
            // lblCA15_01
            // 
            this.lblCA15_01.Location = new System.Drawing.Point(140, 74);
            this.lblCA15_01.Name = "lblCA15_01";
            this.lblCA15_01.Size = new System.Drawing.Size(126, 13);
            this.lblCA15_01.TabIndex = 5;
            this.lblCA15_01.Text = "";
            // 
            // lbl_CA1_01
            // 
            this.lbl_CA1_01.AutoSize = true;
            this.lbl_CA1_01.Location = new System.Drawing.Point(6, 100);
            this.lbl_CA1_01.Name = "lbl_CA1_01";
            this.lbl_CA1_01.Size = new System.Drawing.Size(63, 13);
            this.lbl_CA1_01.TabIndex = 6;
            this.lbl_CA1_01.Text = "CA1 Version";
            // 
            // lblCA1_01
            // 
            this.lblCA1_01.Location = new System.Drawing.Point(140, 100);
            this.lblCA1_01.Name = "lblCA1_01";
            this.lblCA1_01.Size = new System.Drawing.Size(126, 13);
            this.lblCA1_01.TabIndex = 7;
            this.lblCA1_01.Text = "";
            // 
            // lbl_BA1_01
            // 
            this.lbl_BA1_01.AutoSize = true;
            this.lbl_BA1_01.Location = new System.Drawing.Point(6, 126);
            this.lbl_BA1_01.Name = "lbl_BA1_01";
            this.lbl_BA1_01.Size = new System.Drawing.Size(63, 13);
            this.lbl_BA1_01.TabIndex = 8;
            this.lbl_BA1_01.Text = "BA1 Version";
            // 
            // lblBA1_01
            // 
            this.lblBA1_01.Location = new System.Drawing.Point(140, 126);
            this.lblBA1_01.Name = "lblBA1_01";
            this.lblBA1_01.Size = new System.Drawing.Size(126, 13);
            this.lblBA1_01.TabIndex = 9;
            this.lblBA1_01.Text = "";
            // 
            // lbl_DA1
            // 
            this.lbl_DA1.AutoSize = true;
            this.lbl_DA1.Location = new System.Drawing.Point(6, 152);
            this.lbl_DA1.Name = "lbl_DA1";
            this.lbl_DA1.Size = new System.Drawing.Size(80, 13);
            this.lbl_DA1.TabIndex = 10;
            this.lbl_DA1.Text = "DA1 Produkttyp";
            // 
            // lblDA1
            // 
            this.lblDA1.Location = new System.Drawing.Point(140, 152);
            this.lblDA1.Name = "lblDA1";
            this.lblDA1.Size = new System.Drawing.Size(126, 13);
            this.lblDA1.TabIndex = 11;
            this.lblDA1.Text = "";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 178);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(86, 13);
            this.label10.TabIndex = 12;
            this.label10.Text = "Automatennummer";
            // 
            // lblAutomatennummer
            // 
            this.lblAutomatennummer.Location = new System.Drawing.Point(140, 178);
            this.lblAutomatennummer.Name = "lblAutomatennummer";
            this.lblAutomatennummer.Size = new System.Drawing.Size(126, 13);
            this.lblAutomatennummer.TabIndex = 13;
            this.lblAutomatennummer.Text = "";
            // 
            // lbl_MA5_AUTOMAT_03
            // 
            this.lbl_MA5_AUTOMAT_03.AutoSize = true;
            this.lbl_MA5_AUTOMAT_03.Location = new System.Drawing.Point(6, 204);
            this.lbl_MA5_AUTOMAT_03.Name = "lbl_MA5_AUTOMAT_03";
            this.lbl_MA5_AUTOMAT_03.Size = new System.Drawing.Size(74, 13);
            this.lbl_MA5_AUTOMAT_03.TabIndex = 14;
            this.lbl_MA5_AUTOMAT_03.Text = "AC Produkttyp";
            // 
            // lblMA5_AUTOMAT_03
            // 
            this.lblMA5_AUTOMAT_03.Location = new System.Drawing.Point(140, 204);
            this.lblMA5_AUTOMAT_03.Name = "lblMA5_AUTOMAT_03";
            this.lblMA5_AUTOMAT_03.Size = new System.Drawing.Size(126, 40);
            this.lblMA5_AUTOMAT_03.TabIndex = 15;
            this.lblMA5_AUTOMAT_03.Text = "";
            // 
            // lbl_DA2
            // 
            this.lbl_DA2.AutoSize = true;
            this.lbl_DA2.Location = new System.Drawing.Point(6, 248);
            this.lbl_DA2.Name = "lbl_DA2";
            this.lbl_DA2.Size = new System.Drawing.Size(80, 13);
            this.lbl_DA2.TabIndex = 16;
            this.lbl_DA2.Text = "DA2 Produkttyp";
            this.lbl_DA2.Visible = false;
            // 
            // lblDA2
            // 
            this.lblDA2.Location = new System.Drawing.Point(140, 248);
            this.lblDA2.Name = "lblDA2";
            this.lblDA2.Size = new System.Drawing.Size(126, 13);
            this.lblDA2.TabIndex = 17;
            this.lblDA2.Text = "";
            this.lblDA2.Visible = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.lbl_SSL_Profil);
            this.groupBox4.Controls.Add(this.cmbSSL_Profil);
            this.groupBox4.Controls.Add(this.lbl_Netzauswahl);
            this.groupBox4.Controls.Add(this.cmbNetzauswahl);
            this.groupBox4.Controls.Add(this.lbl_MA5_CGW);
            this.groupBox4.Controls.Add(this.chkMA5_CGW_01);
            this.groupBox4.Location = new System.Drawing.Point(6, 313);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(272, 101);
            this.groupBox4.TabIndex = 6;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Netzwerk";
            // 
            // lbl_SSL_Profil
            // 
            this.lbl_SSL_Profil.AutoSize = true;
            this.lbl_SSL_Profil.Location = new System.Drawing.Point(6, 22);
            this.lbl_SSL_Profil.Name = "lbl_SSL_Profil";
            this.lbl_SSL_Profil.Size = new System.Drawing.Size(80, 13);
            this.lbl_SSL_Profil.TabIndex = 0;
            this.lbl_SSL_Profil.Text = "SSL-Netzprofil";
            // 
            // cmbSSL_Profil
            // 
            this.cmbSSL_Profil.FormattingEnabled = true;
            this.cmbSSL_Profil.Location = new System.Drawing.Point(140, 19);
            this.cmbSSL_Profil.Name = "cmbSSL_Profil";
            this.cmbSSL_Profil.Size = new System.Drawing.Size(126, 21);
            this.cmbSSL_Profil.TabIndex = 1;
            this.cmbSSL_Profil.SelectedIndexChanged += new System.EventHandler(this.cmbSSL_Profil_SelectedIndexChanged);
            // 
            // lbl_Netzauswahl
            // 
            this.lbl_Netzauswahl.AutoSize = true;
            this.lbl_Netzauswahl.Location = new System.Drawing.Point(6, 48);
            this.lbl_Netzauswahl.Name = "lbl_Netzauswahl";
            this.lbl_Netzauswahl.Size = new System.Drawing.Size(63, 13);
            this.lbl_Netzauswahl.TabIndex = 2;
            this.lbl_Netzauswahl.Text = "Netzauswahl";
            // 
            // cmbNetzauswahl
            // 
            this.cmbNetzauswahl.FormattingEnabled = true;
            this.cmbNetzauswahl.Location = new System.Drawing.Point(140, 45);
            this.cmbNetzauswahl.Name = "cmbNetzauswahl";
            this.cmbNetzauswahl.Size = new System.Drawing.Size(126, 21);
            this.cmbNetzauswahl.TabIndex = 3;
            this.cmbNetzauswahl.SelectedIndexChanged += new System.EventHandler(this.cmbNetzauswahl_SelectedIndexChanged);
            // 
            // lbl_MA5_CGW
            // 
            this.lbl_MA5_CGW.AutoSize = true;
            this.lbl_MA5_CGW.Location = new System.Drawing.Point(6, 74);
            this.lbl_MA5_CGW.Name = "lbl_MA5_CGW";
            this.lbl_MA5_CGW.Size = new System.Drawing.Size(102, 13);
            this.lbl_MA5_CGW.TabIndex = 4;
            this.lbl_MA5_CGW.Text = "Coregateway prüfen";
            // 
            // chkMA5_CGW_01
            // 
            this.chkMA5_CGW_01.AutoSize = true;
            this.chkMA5_CGW_01.Location = new System.Drawing.Point(140, 74);
            this.chkMA5_CGW_01.Name = "chkMA5_CGW_01";
            this.chkMA5_CGW_01.Size = new System.Drawing.Size(15, 14);
            this.chkMA5_CGW_01.TabIndex = 5;
            this.chkMA5_CGW_01.UseVisualStyleBackColor = true;
            this.chkMA5_CGW_01.CheckedChanged += new System.EventHandler(this.ChkMA5_CGW_01_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lbl_AutomatenProfil);
            this.groupBox3.Controls.Add(this.cmbAutomatenProfil);
            this.groupBox3.Controls.Add(this.lbl_AutomatenProfil1);
            this.groupBox3.Controls.Add(this.cmbAutomatenProfil1);
            this.groupBox3.Controls.Add(this.lbl_MDB_Level);
            this.groupBox3.Controls.Add(this.cmbMDB_Level);
            this.groupBox3.Controls.Add(this.lbl_Sperrmaske);
            this.groupBox3.Controls.Add(this.cmbSperrmaske);
            this.groupBox3.Controls.Add(this.lbl_Tastatur);
            this.groupBox3.Controls.Add(this.chkTastatur);
            this.groupBox3.Controls.Add(this.lbl_Akku);
            this.groupBox3.Controls.Add(this.chkAkku);
            this.groupBox3.Controls.Add(this.lbl_MA5_GW120_06);
            this.groupBox3.Controls.Add(this.txtMA5_GW120_06);
            this.groupBox3.Controls.Add(this.lbl_MA5_GW120_07);
            this.groupBox3.Controls.Add(this.cmbMA5_GW120_07);
            this.groupBox3.Controls.Add(this.lbl_MA5_ID4_01);
            this.groupBox3.Controls.Add(this.cmbID4_01);
            this.groupBox3.Location = new System.Drawing.Point(284, 58);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(272, 257);
            this.groupBox3.TabIndex = 7;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Automat";
            // 
            // lbl_AutomatenProfil
            // 
            this.lbl_AutomatenProfil.AutoSize = true;
            this.lbl_AutomatenProfil.Location = new System.Drawing.Point(6, 22);
            this.lbl_AutomatenProfil.Name = "lbl_AutomatenProfil";
            this.lbl_AutomatenProfil.Size = new System.Drawing.Size(86, 13);
            this.lbl_AutomatenProfil.TabIndex = 0;
            this.lbl_AutomatenProfil.Text = "Automatenprofil";
            // 
            // cmbAutomatenProfil
            // 
            this.cmbAutomatenProfil.FormattingEnabled = true;
            this.cmbAutomatenProfil.Location = new System.Drawing.Point(140, 19);
            this.cmbAutomatenProfil.Name = "cmbAutomatenProfil";
            this.cmbAutomatenProfil.Size = new System.Drawing.Size(126, 21);
            this.cmbAutomatenProfil.TabIndex = 1;
            this.cmbAutomatenProfil.SelectedIndexChanged += new System.EventHandler(this.cmbAutomatenProfil_SelectedIndexChanged);
            // 
            // lbl_AutomatenProfil1
            // 
            this.lbl_AutomatenProfil1.AutoSize = true;
            this.lbl_AutomatenProfil1.Location = new System.Drawing.Point(6, 48);
            this.lbl_AutomatenProfil1.Name = "lbl_AutomatenProfil1";
            this.lbl_AutomatenProfil1.Size = new System.Drawing.Size(125, 13);
            this.lbl_AutomatenProfil1.TabIndex = 2;
            this.lbl_AutomatenProfil1.Text = "Automatenprofil Teil 2";
            // 
            // cmbAutomatenProfil1
            // 
            this.cmbAutomatenProfil1.FormattingEnabled = true;
            this.cmbAutomatenProfil1.Location = new System.Drawing.Point(140, 45);
            this.cmbAutomatenProfil1.Name = "cmbAutomatenProfil1";
            this.cmbAutomatenProfil1.Size = new System.Drawing.Size(126, 21);
            this.cmbAutomatenProfil1.TabIndex = 3;
            this.cmbAutomatenProfil1.SelectedIndexChanged += new System.EventHandler(this.cmbAutomatenProfil1_SelectedIndexChanged);
            // 
            // lbl_MDB_Level
            // 
            this.lbl_MDB_Level.AutoSize = true;
            this.lbl_MDB_Level.Location = new System.Drawing.Point(6, 74);
            this.lbl_MDB_Level.Name = "lbl_MDB_Level";
            this.lbl_MDB_Level.Size = new System.Drawing.Size(52, 13);
            this.lbl_MDB_Level.TabIndex = 4;
            this.lbl_MDB_Level.Text = "MDB Level";
            // 
            // cmbMDB_Level
            // 
            this.cmbMDB_Level.FormattingEnabled = true;
            this.cmbMDB_Level.Location = new System.Drawing.Point(140, 71);
            this.cmbMDB_Level.Name = "cmbMDB_Level";
            this.cmbMDB_Level.Size = new System.Drawing.Size(126, 21);
            this.cmbMDB_Level.TabIndex = 5;
            this.cmbMDB_Level.SelectedIndexChanged += new System.EventHandler(this.cmbMDB_Level_SelectedIndexChanged);
            // 
            // lbl_Sperrmaske
            // 
            this.lbl_Sperrmaske.AutoSize = true;
            this.lbl_Sperrmaske.Location = new System.Drawing.Point(6, 100);
            this.lbl_Sperrmaske.Name = "lbl_Sperrmaske";
            this.lbl_Sperrmaske.Size = new System.Drawing.Size(58, 13);
            this.lbl_Sperrmaske.TabIndex = 6;
            this.lbl_Sperrmaske.Text = "Sperrmaske";
            // 
            // cmbSperrmaske
            // 
            this.cmbSperrmaske.FormattingEnabled = true;
            this.cmbSperrmaske.Location = new System.Drawing.Point(140, 97);
            this.cmbSperrmaske.Name = "cmbSperrmaske";
            this.cmbSperrmaske.Size = new System.Drawing.Size(126, 21);
            this.cmbSperrmaske.TabIndex = 7;
            this.cmbSperrmaske.SelectedIndexChanged += new System.EventHandler(this.cmbSperrmaske_SelectedIndexChanged);
            // 
            // lbl_Tastatur
            // 
            this.lbl_Tastatur.AutoSize = true;
            this.lbl_Tastatur.Location = new System.Drawing.Point(6, 126);
            this.lbl_Tastatur.Name = "lbl_Tastatur";
            this.lbl_Tastatur.Size = new System.Drawing.Size(46, 13);
            this.lbl_Tastatur.TabIndex = 8;
            this.lbl_Tastatur.Text = "Tastatur";
            // 
            // chkTastatur
            // 
            this.chkTastatur.AutoSize = true;
            this.chkTastatur.Location = new System.Drawing.Point(140, 126);
            this.chkTastatur.Name = "chkTastatur";
            this.chkTastatur.Size = new System.Drawing.Size(15, 14);
            this.chkTastatur.TabIndex = 9;
            this.chkTastatur.UseVisualStyleBackColor = true;
            this.chkTastatur.CheckedChanged += new System.EventHandler(this.chkTastatur_CheckedChanged);
            // 
            // lbl_Akku
            // 
            this.lbl_Akku.AutoSize = true;
            this.lbl_Akku.Location = new System.Drawing.Point(6, 152);
            this.lbl_Akku.Name = "lbl_Akku";
            this.lbl_Akku.Size = new System.Drawing.Size(52, 13);
            this.lbl_Akku.TabIndex = 10;
            this.lbl_Akku.Text = "Akku-Test";
            // 
            // chkAkku
            // 
            this.chkAkku.AutoSize = true;
            this.chkAkku.Location = new System.Drawing.Point(140, 152);
            this.chkAkku.Name = "chkAkku";
            this.chkAkku.Size = new System.Drawing.Size(15, 14);
            this.chkAkku.TabIndex = 11;
            this.chkAkku.UseVisualStyleBackColor = true;
            this.chkAkku.CheckedChanged += new System.EventHandler(this.chkAkku_CheckedChanged);
            // 
            // lbl_MA5_GW120_06
            // 
            this.lbl_MA5_GW120_06.AutoSize = true;
            this.lbl_MA5_GW120_06.Location = new System.Drawing.Point(6, 178);
            this.lbl_MA5_GW120_06.Name = "lbl_MA5_GW120_06";
            this.lbl_MA5_GW120_06.Size = new System.Drawing.Size(63, 13);
            this.lbl_MA5_GW120_06.TabIndex = 12;
            this.lbl_MA5_GW120_06.Text = "Idlekontakt";
            this.lbl_MA5_GW120_06.Click += new System.EventHandler(this.Lbl_MA5_GW120_06_Click);
            // 
            // txtMA5_GW120_06
            // 
            this.txtMA5_GW120_06.Location = new System.Drawing.Point(140, 175);
            this.txtMA5_GW120_06.Name = "txtMA5_GW120_06";
            this.txtMA5_GW120_06.Size = new System.Drawing.Size(70, 20);
            this.txtMA5_GW120_06.TabIndex = 13;
            this.txtMA5_GW120_06.TextChanged += new System.EventHandler(this.TxtMA5_GW120_06_TextChanged);
            this.txtMA5_GW120_06.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtMA5_GW120_06_KeyPress);
            this.txtMA5_GW120_06.Validating += new System.ComponentModel.CancelEventHandler(this.TxtMA5_GW120_06_Validating);
            // 
            // lbl_MA5_GW120_07
            // 
            this.lbl_MA5_GW120_07.AutoSize = true;
            this.lbl_MA5_GW120_07.Location = new System.Drawing.Point(6, 204);
            this.lbl_MA5_GW120_07.Name = "lbl_MA5_GW120_07";
            this.lbl_MA5_GW120_07.Size = new System.Drawing.Size(114, 13);
            this.lbl_MA5_GW120_07.TabIndex = 14;
            this.lbl_MA5_GW120_07.Text = "Flasche voll Meldung";
            // 
            // cmbMA5_GW120_07
            // 
            this.cmbMA5_GW120_07.FormattingEnabled = true;
            this.cmbMA5_GW120_07.Location = new System.Drawing.Point(140, 201);
            this.cmbMA5_GW120_07.Name = "cmbMA5_GW120_07";
            this.cmbMA5_GW120_07.Size = new System.Drawing.Size(126, 21);
            this.cmbMA5_GW120_07.TabIndex = 15;
            this.cmbMA5_GW120_07.SelectedIndexChanged += new System.EventHandler(this.CmbMA5_GW120_07_SelectedIndexChanged);
            // 
            // lbl_MA5_ID4_01
            // 
            this.lbl_MA5_ID4_01.AutoSize = true;
            this.lbl_MA5_ID4_01.Location = new System.Drawing.Point(6, 230);
            this.lbl_MA5_ID4_01.Name = "lbl_MA5_ID4_01";
            this.lbl_MA5_ID4_01.Size = new System.Drawing.Size(114, 13);
            this.lbl_MA5_ID4_01.TabIndex = 16;
            this.lbl_MA5_ID4_01.Text = "Dezimalstellen (ID4)";
            // 
            // cmbID4_01
            // 
            this.cmbID4_01.FormattingEnabled = true;
            this.cmbID4_01.Location = new System.Drawing.Point(140, 227);
            this.cmbID4_01.Name = "cmbID4_01";
            this.cmbID4_01.Size = new System.Drawing.Size(126, 21);
            this.cmbID4_01.TabIndex = 17;
            this.cmbID4_01.SelectedIndexChanged += new System.EventHandler(this.CmbMA5_ID4_01_SelectedIndexChanged);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.lbl_chkMA5_KEY);
            this.groupBox6.Controls.Add(this.chkMA5_KEY_01);
            this.groupBox6.Controls.Add(this.chkMA5_KEY_02);
            this.groupBox6.Controls.Add(this.chkMA5_KEY_03);
            this.groupBox6.Controls.Add(this.chkMA5_KEY_04);
            this.groupBox6.Controls.Add(this.chkMA5_KEY_05);
            this.groupBox6.Controls.Add(this.chkMA5_KEY_06);
            this.groupBox6.Controls.Add(this.chkMA5_KEY_07);
            this.groupBox6.Location = new System.Drawing.Point(284, 321);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(272, 65);
            this.groupBox6.TabIndex = 8;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Lampenplätze";
            // 
            // lbl_chkMA5_KEY
            // 
            this.lbl_chkMA5_KEY.AutoSize = true;
            this.lbl_chkMA5_KEY.Location = new System.Drawing.Point(6, 22);
            this.lbl_chkMA5_KEY.Name = "lbl_chkMA5_KEY";
            this.lbl_chkMA5_KEY.Size = new System.Drawing.Size(147, 13);
            this.lbl_chkMA5_KEY.TabIndex = 0;
            this.lbl_chkMA5_KEY.Text = "Nutzung der 7 Lampenplätze";
            // 
            // chkMA5_KEY_01
            // 
            this.chkMA5_KEY_01.AutoSize = true;
            this.chkMA5_KEY_01.Location = new System.Drawing.Point(10, 39);
            this.chkMA5_KEY_01.Name = "chkMA5_KEY_01";
            this.chkMA5_KEY_01.Size = new System.Drawing.Size(26, 14);
            this.chkMA5_KEY_01.TabIndex = 1;
            this.chkMA5_KEY_01.Text = "1";
            this.chkMA5_KEY_01.UseVisualStyleBackColor = true;
            this.chkMA5_KEY_01.CheckedChanged += new System.EventHandler(this.ChkMA5_KEY_01_CheckedChanged);
            // 
            // chkMA5_KEY_02
            // 
            this.chkMA5_KEY_02.AutoSize = true;
            this.chkMA5_KEY_02.Location = new System.Drawing.Point(47, 39);
            this.chkMA5_KEY_02.Name = "chkMA5_KEY_02";
            this.chkMA5_KEY_02.Size = new System.Drawing.Size(26, 14);
            this.chkMA5_KEY_02.TabIndex = 2;
            this.chkMA5_KEY_02.Text = "2";
            this.chkMA5_KEY_02.UseVisualStyleBackColor = true;
            this.chkMA5_KEY_02.CheckedChanged += new System.EventHandler(this.ChkMA5_KEY_02_CheckedChanged);
            // 
            // chkMA5_KEY_03
            // 
            this.chkMA5_KEY_03.AutoSize = true;
            this.chkMA5_KEY_03.Location = new System.Drawing.Point(84, 39);
            this.chkMA5_KEY_03.Name = "chkMA5_KEY_03";
            this.chkMA5_KEY_03.Size = new System.Drawing.Size(26, 14);
            this.chkMA5_KEY_03.TabIndex = 3;
            this.chkMA5_KEY_03.Text = "3";
            this.chkMA5_KEY_03.UseVisualStyleBackColor = true;
            this.chkMA5_KEY_03.CheckedChanged += new System.EventHandler(this.ChkMA5_KEY_03_CheckedChanged);
            // 
            // chkMA5_KEY_04
            // 
            this.chkMA5_KEY_04.AutoSize = true;
            this.chkMA5_KEY_04.Location = new System.Drawing.Point(121, 39);
            this.chkMA5_KEY_04.Name = "chkMA5_KEY_04";
            this.chkMA5_KEY_04.Size = new System.Drawing.Size(26, 14);
            this.chkMA5_KEY_04.TabIndex = 4;
            this.chkMA5_KEY_04.Text = "4";
            this.chkMA5_KEY_04.UseVisualStyleBackColor = true;
            this.chkMA5_KEY_04.CheckedChanged += new System.EventHandler(this.ChkMA5_KEY_04_CheckedChanged);
            // 
            // chkMA5_KEY_05
            // 
            this.chkMA5_KEY_05.AutoSize = true;
            this.chkMA5_KEY_05.Location = new System.Drawing.Point(158, 39);
            this.chkMA5_KEY_05.Name = "chkMA5_KEY_05";
            this.chkMA5_KEY_05.Size = new System.Drawing.Size(26, 14);
            this.chkMA5_KEY_05.TabIndex = 5;
            this.chkMA5_KEY_05.Text = "5";
            this.chkMA5_KEY_05.UseVisualStyleBackColor = true;
            this.chkMA5_KEY_05.CheckedChanged += new System.EventHandler(this.ChkMA5_KEY_05_CheckedChanged);
            // 
            // chkMA5_KEY_06
            // 
            this.chkMA5_KEY_06.AutoSize = true;
            this.chkMA5_KEY_06.Location = new System.Drawing.Point(195, 39);
            this.chkMA5_KEY_06.Name = "chkMA5_KEY_06";
            this.chkMA5_KEY_06.Size = new System.Drawing.Size(26, 14);
            this.chkMA5_KEY_06.TabIndex = 6;
            this.chkMA5_KEY_06.Text = "6";
            this.chkMA5_KEY_06.UseVisualStyleBackColor = true;
            this.chkMA5_KEY_06.CheckedChanged += new System.EventHandler(this.ChkMA5_KEY_06_CheckedChanged);
            // 
            // chkMA5_KEY_07
            // 
            this.chkMA5_KEY_07.AutoSize = true;
            this.chkMA5_KEY_07.Location = new System.Drawing.Point(232, 39);
            this.chkMA5_KEY_07.Name = "chkMA5_KEY_07";
            this.chkMA5_KEY_07.Size = new System.Drawing.Size(26, 14);
            this.chkMA5_KEY_07.TabIndex = 7;
            this.chkMA5_KEY_07.Text = "7";
            this.chkMA5_KEY_07.UseVisualStyleBackColor = true;
            this.chkMA5_KEY_07.CheckedChanged += new System.EventHandler(this.ChkMA5_KEY_07_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lbl_Kreditsystem);
            this.groupBox1.Controls.Add(this.cmbKreditsystem);
            this.groupBox1.Controls.Add(this.lbl_Verkaufsmodus);
            this.groupBox1.Controls.Add(this.cmbVerkaufsmodus);
            this.groupBox1.Controls.Add(this.lbl_Mischzahlung);
            this.groupBox1.Controls.Add(this.chkMischzahlung);
            this.groupBox1.Controls.Add(this.lbl_MaxKreditAnz);
            this.groupBox1.Controls.Add(this.cmbMaxKreditAnz);
            this.groupBox1.Controls.Add(this.lbl_MaxKredit);
            this.groupBox1.Controls.Add(this.txtMaxKredit);
            this.groupBox1.Controls.Add(this.lbl_Kartenlimit);
            this.groupBox1.Controls.Add(this.txtKartenlimit);
            this.groupBox1.Controls.Add(this.lbl_CashSales);
            this.groupBox1.Controls.Add(this.chkCashSales);
            this.groupBox1.Controls.Add(this.lbl_Aufbuchung);
            this.groupBox1.Controls.Add(this.cmbAufbuchung);
            this.groupBox1.Controls.Add(this.lbl_MA5_AWI_02);
            this.groupBox1.Controls.Add(this.chkMA5_AWI_02);
            this.groupBox1.Controls.Add(this.lbl_MA5_AWI_01);
            this.groupBox1.Controls.Add(this.chkMA5_AWI_01);
            this.groupBox1.Location = new System.Drawing.Point(562, 58);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(272, 283);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Kredit";
            // 
            // lbl_Kreditsystem
            // 
            this.lbl_Kreditsystem.AutoSize = true;
            this.lbl_Kreditsystem.Location = new System.Drawing.Point(6, 22);
            this.lbl_Kreditsystem.Name = "lbl_Kreditsystem";
            this.lbl_Kreditsystem.Size = new System.Drawing.Size(69, 13);
            this.lbl_Kreditsystem.TabIndex = 0;
            this.lbl_Kreditsystem.Text = "Kreditsystem";
            // 
            // cmbKreditsystem
            // 
            this.cmbKreditsystem.FormattingEnabled = true;
            this.cmbKreditsystem.Location = new System.Drawing.Point(140, 19);
            this.cmbKreditsystem.Name = "cmbKreditsystem";
            this.cmbKreditsystem.Size = new System.Drawing.Size(126, 21);
            this.cmbKreditsystem.TabIndex = 1;
            this.cmbKreditsystem.SelectedIndexChanged += new System.EventHandler(this.cmbKreditsystem_SelectedIndexChanged);
            // 
            // lbl_Verkaufsmodus
            // 
            this.lbl_Verkaufsmodus.AutoSize = true;
            this.lbl_Verkaufsmodus.Location = new System.Drawing.Point(6, 48);
            this.lbl_Verkaufsmodus.Name = "lbl_Verkaufsmodus";
            this.lbl_Verkaufsmodus.Size = new System.Drawing.Size(74, 13);
            this.lbl_Verkaufsmodus.TabIndex = 2;
            this.lbl_Verkaufsmodus.Text = "Verkaufsmodus";
            // 
            // cmbVerkaufsmodus
            // 
            this.cmbVerkaufsmodus.FormattingEnabled = true;
            this.cmbVerkaufsmodus.Location = new System.Drawing.Point(140, 45);
            this.cmbVerkaufsmodus.Name = "cmbVerkaufsmodus";
            this.cmbVerkaufsmodus.Size = new System.Drawing.Size(126, 21);
            this.cmbVerkaufsmodus.TabIndex = 3;
            this.cmbVerkaufsmodus.SelectedIndexChanged += new System.EventHandler(this.cmbVerkaufsmodus_SelectedIndexChanged);
            // 
            // lbl_Mischzahlung
            // 
            this.lbl_Mischzahlung.AutoSize = true;
            this.lbl_Mischzahlung.Location = new System.Drawing.Point(6, 74);
            this.lbl_Mischzahlung.Name = "lbl_Mischzahlung";
            this.lbl_Mischzahlung.Size = new System.Drawing.Size(69, 13);
            this.lbl_Mischzahlung.TabIndex = 4;
            this.lbl_Mischzahlung.Text = "Mischzahlung";
            // 
            // chkMischzahlung
            // 
            this.chkMischzahlung.AutoSize = true;
            this.chkMischzahlung.Location = new System.Drawing.Point(140, 74);
            this.chkMischzahlung.Name = "chkMischzahlung";
            this.chkMischzahlung.Size = new System.Drawing.Size(15, 14);
            this.chkMischzahlung.TabIndex = 5;
            this.chkMischzahlung.UseVisualStyleBackColor = true;
            this.chkMischzahlung.CheckedChanged += new System.EventHandler(this.chkMischzahlung_CheckedChanged);
            // 
            // lbl_MaxKreditAnz
            // 
            this.lbl_MaxKreditAnz.AutoSize = true;
            this.lbl_MaxKreditAnz.Location = new System.Drawing.Point(6, 100);
            this.lbl_MaxKreditAnz.Name = "lbl_MaxKreditAnz";
            this.lbl_MaxKreditAnz.Size = new System.Drawing.Size(91, 13);
            this.lbl_MaxKreditAnz.TabIndex = 6;
            this.lbl_MaxKreditAnz.Text = "Kredit-Einheiten";
            // 
            // cmbMaxKreditAnz
            // 
            this.cmbMaxKreditAnz.FormattingEnabled = true;
            this.cmbMaxKreditAnz.Location = new System.Drawing.Point(140, 97);
            this.cmbMaxKreditAnz.Name = "cmbMaxKreditAnz";
            this.cmbMaxKreditAnz.Size = new System.Drawing.Size(126, 21);
            this.cmbMaxKreditAnz.TabIndex = 7;
            this.cmbMaxKreditAnz.SelectedIndexChanged += new System.EventHandler(this.cmbMaxKreditAnz_SelectedIndexChanged);
            // 
            // lbl_MaxKredit
            // 
            this.lbl_MaxKredit.AutoSize = true;
            this.lbl_MaxKredit.Location = new System.Drawing.Point(6, 126);
            this.lbl_MaxKredit.Name = "lbl_MaxKredit";
            this.lbl_MaxKredit.Size = new System.Drawing.Size(63, 13);
            this.lbl_MaxKredit.TabIndex = 8;
            this.lbl_MaxKredit.Text = "Max. Kredit";
            // 
            // txtMaxKredit
            // 
            this.txtMaxKredit.Location = new System.Drawing.Point(140, 123);
            this.txtMaxKredit.Name = "txtMaxKredit";
            this.txtMaxKredit.Size = new System.Drawing.Size(70, 20);
            this.txtMaxKredit.TabIndex = 9;
            this.txtMaxKredit.TextChanged += new System.EventHandler(this.txtMaxKredit_TextChanged);
            this.txtMaxKredit.MaskInputRejected += new System.Windows.Forms.MaskInputRejectedEventHandler(this.TxtMaxKredit_MaskInputRejected);
            this.txtMaxKredit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtMaxKredit_KeyPress);
            this.txtMaxKredit.Validating += new System.ComponentModel.CancelEventHandler(this.TxtMaxKredit_Validating);
            // 
            // lbl_Kartenlimit
            // 
            this.lbl_Kartenlimit.AutoSize = true;
            this.lbl_Kartenlimit.Location = new System.Drawing.Point(6, 152);
            this.lbl_Kartenlimit.Name = "lbl_Kartenlimit";
            this.lbl_Kartenlimit.Size = new System.Drawing.Size(63, 13);
            this.lbl_Kartenlimit.TabIndex = 10;
            this.lbl_Kartenlimit.Text = "Kartenlimit";
            // 
            // txtKartenlimit
            // 
            this.txtKartenlimit.Location = new System.Drawing.Point(140, 149);
            this.txtKartenlimit.Name = "txtKartenlimit";
            this.txtKartenlimit.Size = new System.Drawing.Size(70, 20);
            this.txtKartenlimit.TabIndex = 11;
            this.txtKartenlimit.TextChanged += new System.EventHandler(this.txtKartenlimit_TextChanged);
            this.txtKartenlimit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtKartenlimit_KeyPress);
            this.txtKartenlimit.Validating += new System.ComponentModel.CancelEventHandler(this.TxtKartenlimit_Validating);
            // 
            // lbl_CashSales
            // 
            this.lbl_CashSales.AutoSize = true;
            this.lbl_CashSales.Location = new System.Drawing.Point(6, 178);
            this.lbl_CashSales.Name = "lbl_CashSales";
            this.lbl_CashSales.Size = new System.Drawing.Size(114, 13);
            this.lbl_CashSales.TabIndex = 12;
            this.lbl_CashSales.Text = "Bargeldlose Verkäufe";
            // 
            // chkCashSales
            // 
            this.chkCashSales.AutoSize = true;
            this.chkCashSales.Location = new System.Drawing.Point(140, 178);
            this.chkCashSales.Name = "chkCashSales";
            this.chkCashSales.Size = new System.Drawing.Size(15, 14);
            this.chkCashSales.TabIndex = 13;
            this.chkCashSales.UseVisualStyleBackColor = true;
            this.chkCashSales.CheckedChanged += new System.EventHandler(this.chkCashSales_CheckedChanged);
            // 
            // lbl_Aufbuchung
            // 
            this.lbl_Aufbuchung.AutoSize = true;
            this.lbl_Aufbuchung.Location = new System.Drawing.Point(6, 204);
            this.lbl_Aufbuchung.Name = "lbl_Aufbuchung";
            this.lbl_Aufbuchung.Size = new System.Drawing.Size(58, 13);
            this.lbl_Aufbuchung.TabIndex = 14;
            this.lbl_Aufbuchung.Text = "Aufbuchung";
            // 
            // cmbAufbuchung
            // 
            this.cmbAufbuchung.FormattingEnabled = true;
            this.cmbAufbuchung.Location = new System.Drawing.Point(140, 201);
            this.cmbAufbuchung.Name = "cmbAufbuchung";
            this.cmbAufbuchung.Size = new System.Drawing.Size(126, 21);
            this.cmbAufbuchung.TabIndex = 15;
            this.cmbAufbuchung.SelectedIndexChanged += new System.EventHandler(this.cmbAufbuchung_SelectedIndexChanged);
            // 
            // lbl_MA5_AWI_02
            // 
            this.lbl_MA5_AWI_02.AutoSize = true;
            this.lbl_MA5_AWI_02.Location = new System.Drawing.Point(6, 230);
            this.lbl_MA5_AWI_02.Name = "lbl_MA5_AWI_02";
            this.lbl_MA5_AWI_02.Size = new System.Drawing.Size(86, 13);
            this.lbl_MA5_AWI_02.TabIndex = 16;
            this.lbl_MA5_AWI_02.Text = "Kreditanpassung";
            // 
            // chkMA5_AWI_02
            // 
            this.chkMA5_AWI_02.AutoSize = true;
            this.chkMA5_AWI_02.Location = new System.Drawing.Point(140, 230);
            this.chkMA5_AWI_02.Name = "chkMA5_AWI_02";
            this.chkMA5_AWI_02.Size = new System.Drawing.Size(15, 14);
            this.chkMA5_AWI_02.TabIndex = 17;
            this.chkMA5_AWI_02.UseVisualStyleBackColor = true;
            this.chkMA5_AWI_02.CheckedChanged += new System.EventHandler(this.ChkMA5_AWI_02_CheckedChanged);
            // 
            // lbl_MA5_AWI_01
            // 
            this.lbl_MA5_AWI_01.AutoSize = true;
            this.lbl_MA5_AWI_01.Location = new System.Drawing.Point(6, 256);
            this.lbl_MA5_AWI_01.Name = "lbl_MA5_AWI_01";
            this.lbl_MA5_AWI_01.Size = new System.Drawing.Size(102, 13);
            this.lbl_MA5_AWI_01.TabIndex = 18;
            this.lbl_MA5_AWI_01.Text = "Devisenwechselkurs";
            // 
            // chkMA5_AWI_01
            // 
            this.chkMA5_AWI_01.AutoSize = true;
            this.chkMA5_AWI_01.Location = new System.Drawing.Point(140, 256);
            this.chkMA5_AWI_01.Name = "chkMA5_AWI_01";
            this.chkMA5_AWI_01.Size = new System.Drawing.Size(15, 14);
            this.chkMA5_AWI_01.TabIndex = 19;
            this.chkMA5_AWI_01.UseVisualStyleBackColor = true;
            this.chkMA5_AWI_01.CheckedChanged += new System.EventHandler(this.ChkMA5_AWI_01_CheckedChanged);
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.lbl_MA5_DEV_01);
            this.groupBox12.Controls.Add(this.cmbMA5_DEV_01);
            this.groupBox12.Controls.Add(this.lbl_MA5_GW110_01);
            this.groupBox12.Controls.Add(this.cmbMA5_GW110_01);
            this.groupBox12.Controls.Add(this.lbl_MA5_CLID_01);
            this.groupBox12.Controls.Add(this.cmbMA5_CLID_01);
            this.groupBox12.Controls.Add(this.lbl_MA5_CCEF_01);
            this.groupBox12.Controls.Add(this.cmbMA5_CCEF_01);
            this.groupBox12.Location = new System.Drawing.Point(562, 347);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(272, 127);
            this.groupBox12.TabIndex = 10;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Prepaid / Leser";
            // 
            // lbl_MA5_DEV_01
            // 
            this.lbl_MA5_DEV_01.AutoSize = true;
            this.lbl_MA5_DEV_01.Location = new System.Drawing.Point(6, 22);
            this.lbl_MA5_DEV_01.Name = "lbl_MA5_DEV_01";
            this.lbl_MA5_DEV_01.Size = new System.Drawing.Size(86, 13);
            this.lbl_MA5_DEV_01.TabIndex = 0;
            this.lbl_MA5_DEV_01.Text = "Prepaid Meldung";
            // 
            // cmbMA5_DEV_01
            // 
            this.cmbMA5_DEV_01.FormattingEnabled = true;
            this.cmbMA5_DEV_01.Location = new System.Drawing.Point(140, 19);
            this.cmbMA5_DEV_01.Name = "cmbMA5_DEV_01";
            this.cmbMA5_DEV_01.Size = new System.Drawing.Size(126, 21);
            this.cmbMA5_DEV_01.TabIndex = 1;
            this.cmbMA5_DEV_01.SelectedIndexChanged += new System.EventHandler(this.CmbMA5_DEV_01_SelectedIndexChanged);
            // 
            // lbl_MA5_GW110_01
            // 
            this.lbl_MA5_GW110_01.AutoSize = true;
            this.lbl_MA5_GW110_01.Location = new System.Drawing.Point(6, 48);
            this.lbl_MA5_GW110_01.Name = "lbl_MA5_GW110_01";
            this.lbl_MA5_GW110_01.Size = new System.Drawing.Size(74, 13);
            this.lbl_MA5_GW110_01.TabIndex = 2;
            this.lbl_MA5_GW110_01.Text = "Prepaidstatus";
            // 
            // cmbMA5_GW110_01
            // 
            this.cmbMA5_GW110_01.FormattingEnabled = true;
            this.cmbMA5_GW110_01.Location = new System.Drawing.Point(140, 45);
            this.cmbMA5_GW110_01.Name = "cmbMA5_GW110_01";
            this.cmbMA5_GW110_01.Size = new System.Drawing.Size(126, 21);
            this.cmbMA5_GW110_01.TabIndex = 3;
            this.cmbMA5_GW110_01.SelectedIndexChanged += new System.EventHandler(this.CmbMA5_GW110_01_SelectedIndexChanged);
            // 
            // lbl_MA5_CLID_01
            // 
            this.lbl_MA5_CLID_01.AutoSize = true;
            this.lbl_MA5_CLID_01.Location = new System.Drawing.Point(6, 74);
            this.lbl_MA5_CLID_01.Name = "lbl_MA5_CLID_01";
            this.lbl_MA5_CLID_01.Size = new System.Drawing.Size(80, 13);
            this.lbl_MA5_CLID_01.TabIndex = 4;
            this.lbl_MA5_CLID_01.Text = "Firmwaresignal";
            // 
            // cmbMA5_CLID_01
            // 
            this.cmbMA5_CLID_01.FormattingEnabled = true;
            this.cmbMA5_CLID_01.Location = new System.Drawing.Point(140, 71);
            this.cmbMA5_CLID_01.Name = "cmbMA5_CLID_01";
            this.cmbMA5_CLID_01.Size = new System.Drawing.Size(126, 21);
            this.cmbMA5_CLID_01.TabIndex = 5;
            this.cmbMA5_CLID_01.SelectedIndexChanged += new System.EventHandler(this.CmbMA5_CLID_01_SelectedIndexChanged);
            // 
            // lbl_MA5_CCEF_01
            // 
            this.lbl_MA5_CCEF_01.AutoSize = true;
            this.lbl_MA5_CCEF_01.Location = new System.Drawing.Point(6, 100);
            this.lbl_MA5_CCEF_01.Name = "lbl_MA5_CCEF_01";
            this.lbl_MA5_CCEF_01.Size = new System.Drawing.Size(80, 13);
            this.lbl_MA5_CCEF_01.TabIndex = 6;
            this.lbl_MA5_CCEF_01.Text = "PW4-Fehlercode";
            // 
            // cmbMA5_CCEF_01
            // 
            this.cmbMA5_CCEF_01.FormattingEnabled = true;
            this.cmbMA5_CCEF_01.Location = new System.Drawing.Point(140, 97);
            this.cmbMA5_CCEF_01.Name = "cmbMA5_CCEF_01";
            this.cmbMA5_CCEF_01.Size = new System.Drawing.Size(126, 21);
            this.cmbMA5_CCEF_01.TabIndex = 7;
            this.cmbMA5_CCEF_01.SelectedIndexChanged += new System.EventHandler(this.CmbMA5_CCEF_01_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lbl_Rueckgabe);
            this.groupBox2.Controls.Add(this.cmbRueckgabe);
            this.groupBox2.Controls.Add(this.lbl_RueckgabeFehler);
            this.groupBox2.Controls.Add(this.chkRueckgabeFehler);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.txtMaxRueckAnz);
            this.groupBox2.Controls.Add(this.lbl_MaxRueck);
            this.groupBox2.Controls.Add(this.txtMaxRueck);
            this.groupBox2.Controls.Add(this.lbl_Wechselgeld);
            this.groupBox2.Controls.Add(this.txtWechselgeld);
            this.groupBox2.Controls.Add(this.lbl_Flaschenruecknahme);
            this.groupBox2.Controls.Add(this.chkFlaschenruecknahme);
            this.groupBox2.Location = new System.Drawing.Point(840, 58);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(272, 179);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Rückgabe";
            // 
            // lbl_Rueckgabe
            // 
            this.lbl_Rueckgabe.AutoSize = true;
            this.lbl_Rueckgabe.Location = new System.Drawing.Point(6, 22);
            this.lbl_Rueckgabe.Name = "lbl_Rueckgabe";
            this.lbl_Rueckgabe.Size = new System.Drawing.Size(46, 13);
            this.lbl_Rueckgabe.TabIndex = 0;
            this.lbl_Rueckgabe.Text = "Rückgabe";
            // 
            // cmbRueckgabe
            // 
            this.cmbRueckgabe.FormattingEnabled = true;
            this.cmbRueckgabe.Location = new System.Drawing.Point(140, 19);
            this.cmbRueckgabe.Name = "cmbRueckgabe";
            this.cmbRueckgabe.Size = new System.Drawing.Size(126, 21);
            this.cmbRueckgabe.TabIndex = 1;
            this.cmbRueckgabe.SelectedIndexChanged += new System.EventHandler(this.cmbRueckgabe_SelectedIndexChanged);
            // 
            // lbl_RueckgabeFehler
            // 
            this.lbl_RueckgabeFehler.AutoSize = true;
            this.lbl_RueckgabeFehler.Location = new System.Drawing.Point(6, 48);
            this.lbl_RueckgabeFehler.Name = "lbl_RueckgabeFehler";
            this.lbl_RueckgabeFehler.Size = new System.Drawing.Size(86, 13);
            this.lbl_RueckgabeFehler.TabIndex = 2;
            this.lbl_RueckgabeFehler.Text = "Rückgabe-Fehler";
            // 
            // chkRueckgabeFehler
            // 
            this.chkRueckgabeFehler.AutoSize = true;
            this.chkRueckgabeFehler.Location = new System.Drawing.Point(140, 48);
            this.chkRueckgabeFehler.Name = "chkRueckgabeFehler";
            this.chkRueckgabeFehler.Size = new System.Drawing.Size(15, 14);
            this.chkRueckgabeFehler.TabIndex = 3;
            this.chkRueckgabeFehler.UseVisualStyleBackColor = true;
            this.chkRueckgabeFehler.CheckedChanged += new System.EventHandler(this.chkRueckgabeFehler_CheckedChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(6, 74);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(114, 13);
            this.label16.TabIndex = 4;
            this.label16.Text = "Max. Rückgabe Anzahl";
            // 
            // txtMaxRueckAnz
            // 
            this.txtMaxRueckAnz.Location = new System.Drawing.Point(140, 71);
            this.txtMaxRueckAnz.Name = "txtMaxRueckAnz";
            this.txtMaxRueckAnz.Size = new System.Drawing.Size(70, 20);
            this.txtMaxRueckAnz.TabIndex = 5;
            this.txtMaxRueckAnz.TextChanged += new System.EventHandler(this.txtMaxRueckAnz_TextChanged);
            // 
            // lbl_MaxRueck
            // 
            this.lbl_MaxRueck.AutoSize = true;
            this.lbl_MaxRueck.Location = new System.Drawing.Point(6, 100);
            this.lbl_MaxRueck.Name = "lbl_MaxRueck";
            this.lbl_MaxRueck.Size = new System.Drawing.Size(74, 13);
            this.lbl_MaxRueck.TabIndex = 6;
            this.lbl_MaxRueck.Text = "Max. Rückgabe";
            // 
            // txtMaxRueck
            // 
            this.txtMaxRueck.Location = new System.Drawing.Point(140, 97);
            this.txtMaxRueck.Name = "txtMaxRueck";
            this.txtMaxRueck.Size = new System.Drawing.Size(70, 20);
            this.txtMaxRueck.TabIndex = 7;
            this.txtMaxRueck.TextChanged += new System.EventHandler(this.txtMaxRueck_TextChanged);
            this.txtMaxRueck.MaskInputRejected += new System.Windows.Forms.MaskInputRejectedEventHandler(this.TxtMaxRueck_MaskInputRejected);
            this.txtMaxRueck.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtMaxRueck_KeyPress);
            this.txtMaxRueck.Validating += new System.ComponentModel.CancelEventHandler(this.TxtMaxRueck_Validating);
            // 
            // lbl_Wechselgeld
            // 
            this.lbl_Wechselgeld.AutoSize = true;
            this.lbl_Wechselgeld.Location = new System.Drawing.Point(6, 126);
            this.lbl_Wechselgeld.Name = "lbl_Wechselgeld";
            this.lbl_Wechselgeld.Size = new System.Drawing.Size(63, 13);
            this.lbl_Wechselgeld.TabIndex = 8;
            this.lbl_Wechselgeld.Text = "Wechselgeld";
            // 
            // txtWechselgeld
            // 
            this.txtWechselgeld.Location = new System.Drawing.Point(140, 123);
            this.txtWechselgeld.Name = "txtWechselgeld";
            this.txtWechselgeld.Size = new System.Drawing.Size(70, 20);
            this.txtWechselgeld.TabIndex = 9;
            this.txtWechselgeld.TextChanged += new System.EventHandler(this.txtWechselgeld_TextChanged);
            this.txtWechselgeld.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtWechselgeld_KeyPress);
            this.txtWechselgeld.Validating += new System.ComponentModel.CancelEventHandler(this.TxtWechselgeld_Validating);
            // 
            // lbl_Flaschenruecknahme
            // 
            this.lbl_Flaschenruecknahme.AutoSize = true;
            this.lbl_Flaschenruecknahme.Location = new System.Drawing.Point(6, 152);
            this.lbl_Flaschenruecknahme.Name = "lbl_Flaschenruecknahme";
            this.lbl_Flaschenruecknahme.Size = new System.Drawing.Size(97, 13);
            this.lbl_Flaschenruecknahme.TabIndex = 10;
            this.lbl_Flaschenruecknahme.Text = "Flaschenrücknahme";
            // 
            // chkFlaschenruecknahme
            // 
            this.chkFlaschenruecknahme.AutoSize = true;
            this.chkFlaschenruecknahme.Location = new System.Drawing.Point(140, 152);
            this.chkFlaschenruecknahme.Name = "chkFlaschenruecknahme";
            this.chkFlaschenruecknahme.Size = new System.Drawing.Size(15, 14);
            this.chkFlaschenruecknahme.TabIndex = 11;
            this.chkFlaschenruecknahme.UseVisualStyleBackColor = true;
            this.chkFlaschenruecknahme.CheckedChanged += new System.EventHandler(this.chkFlaschenruecknahme_CheckedChanged);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.lbl_MA5_FTLB_01);
            this.groupBox8.Controls.Add(this.txtMA5_FTLB_01);
            this.groupBox8.Controls.Add(this.lbl_MA5_FTLB_02);
            this.groupBox8.Controls.Add(this.chkMA5_FTLB_02);
            this.groupBox8.Controls.Add(this.lbl_MA5_FTLB_03);
            this.groupBox8.Controls.Add(this.chkMA5_FTLB_03);
            this.groupBox8.Controls.Add(this.lbl_MA5_FTLB_04);
            this.groupBox8.Controls.Add(this.cmbMA5_FTLB_04);
            this.groupBox8.Location = new System.Drawing.Point(840, 243);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(272, 127);
            this.groupBox8.TabIndex = 12;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "FTLB";
            // 
            // lbl_MA5_FTLB_01
            // 
            this.lbl_MA5_FTLB_01.AutoSize = true;
            this.lbl_MA5_FTLB_01.Location = new System.Drawing.Point(6, 22);
            this.lbl_MA5_FTLB_01.Name = "lbl_MA5_FTLB_01";
            this.lbl_MA5_FTLB_01.Size = new System.Drawing.Size(69, 13);
            this.lbl_MA5_FTLB_01.TabIndex = 0;
            this.lbl_MA5_FTLB_01.Text = "Maschinenart";
            // 
            // txtMA5_FTLB_01
            // 
            this.txtMA5_FTLB_01.Location = new System.Drawing.Point(140, 19);
            this.txtMA5_FTLB_01.Name = "txtMA5_FTLB_01";
            this.txtMA5_FTLB_01.Size = new System.Drawing.Size(70, 20);
            this.txtMA5_FTLB_01.TabIndex = 1;
            this.txtMA5_FTLB_01.TextChanged += new System.EventHandler(this.TxtMA5_FTLB_01_TextChanged);
            this.txtMA5_FTLB_01.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtMA5_FTLB_01_KeyPress);
            this.txtMA5_FTLB_01.Validating += new System.ComponentModel.CancelEventHandler(this.TxtMA5_FTLB_01_Validating);
            // 
            // lbl_MA5_FTLB_02
            // 
            this.lbl_MA5_FTLB_02.AutoSize = true;
            this.lbl_MA5_FTLB_02.Location = new System.Drawing.Point(6, 48);
            this.lbl_MA5_FTLB_02.Name = "lbl_MA5_FTLB_02";
            this.lbl_MA5_FTLB_02.Size = new System.Drawing.Size(108, 13);
            this.lbl_MA5_FTLB_02.TabIndex = 2;
            this.lbl_MA5_FTLB_02.Text = "Early Warning Lampe";
            // 
            // chkMA5_FTLB_02
            // 
            this.chkMA5_FTLB_02.AutoSize = true;
            this.chkMA5_FTLB_02.Location = new System.Drawing.Point(140, 48);
            this.chkMA5_FTLB_02.Name = "chkMA5_FTLB_02";
            this.chkMA5_FTLB_02.Size = new System.Drawing.Size(15, 14);
            this.chkMA5_FTLB_02.TabIndex = 3;
            this.chkMA5_FTLB_02.UseVisualStyleBackColor = true;
            this.chkMA5_FTLB_02.CheckedChanged += new System.EventHandler(this.ChkMA5_FTLB_02_CheckedChanged);
            // 
            // lbl_MA5_FTLB_03
            // 
            this.lbl_MA5_FTLB_03.AutoSize = true;
            this.lbl_MA5_FTLB_03.Location = new System.Drawing.Point(6, 74);
            this.lbl_MA5_FTLB_03.Name = "lbl_MA5_FTLB_03";
            this.lbl_MA5_FTLB_03.Size = new System.Drawing.Size(69, 13);
            this.lbl_MA5_FTLB_03.TabIndex = 4;
            this.lbl_MA5_FTLB_03.Text = "Kalibrierung";
            // 
            // chkMA5_FTLB_03
            // 
            this.chkMA5_FTLB_03.AutoSize = true;
            this.chkMA5_FTLB_03.Location = new System.Drawing.Point(140, 74);
            this.chkMA5_FTLB_03.Name = "chkMA5_FTLB_03";
            this.chkMA5_FTLB_03.Size = new System.Drawing.Size(15, 14);
            this.chkMA5_FTLB_03.TabIndex = 5;
            this.chkMA5_FTLB_03.UseVisualStyleBackColor = true;
            this.chkMA5_FTLB_03.CheckedChanged += new System.EventHandler(this.ChkMA5_FTLB_03_CheckedChanged);
            // 
            // lbl_MA5_FTLB_04
            // 
            this.lbl_MA5_FTLB_04.AutoSize = true;
            this.lbl_MA5_FTLB_04.Location = new System.Drawing.Point(6, 100);
            this.lbl_MA5_FTLB_04.Name = "lbl_MA5_FTLB_04";
            this.lbl_MA5_FTLB_04.Size = new System.Drawing.Size(52, 13);
            this.lbl_MA5_FTLB_04.TabIndex = 6;
            this.lbl_MA5_FTLB_04.Text = "Intervall";
            // 
            // cmbMA5_FTLB_04
            // 
            this.cmbMA5_FTLB_04.FormattingEnabled = true;
            this.cmbMA5_FTLB_04.Location = new System.Drawing.Point(140, 97);
            this.cmbMA5_FTLB_04.Name = "cmbMA5_FTLB_04";
            this.cmbMA5_FTLB_04.Size = new System.Drawing.Size(126, 21);
            this.cmbMA5_FTLB_04.TabIndex = 7;
            this.cmbMA5_FTLB_04.SelectedIndexChanged += new System.EventHandler(this.cmbMA5_FTLB_04_SelectedIndexChanged);
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.lbl_MA5_GW112_0_01);
            this.groupBox13.Controls.Add(this.cmbMA5_GW112_0_01);
            this.groupBox13.Controls.Add(this.lbl_MA5_GW112_0_02);
            this.groupBox13.Controls.Add(this.txtMA5_GW112_0_02);
            this.groupBox13.Location = new System.Drawing.Point(840, 376);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(272, 75);
            this.groupBox13.TabIndex = 13;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Gutschriftstext";
            // 
            // lbl_MA5_GW112_0_01
            // 
            this.lbl_MA5_GW112_0_01.AutoSize = true;
            this.lbl_MA5_GW112_0_01.Location = new System.Drawing.Point(6, 22);
            this.lbl_MA5_GW112_0_01.Name = "lbl_MA5_GW112_0_01";
            this.lbl_MA5_GW112_0_01.Size = new System.Drawing.Size(80, 13);
            this.lbl_MA5_GW112_0_01.TabIndex = 0;
            this.lbl_MA5_GW112_0_01.Text = "Gutschrift Art";
            // 
            // cmbMA5_GW112_0_01
            // 
            this.cmbMA5_GW112_0_01.FormattingEnabled = true;
            this.cmbMA5_GW112_0_01.Location = new System.Drawing.Point(140, 19);
            this.cmbMA5_GW112_0_01.Name = "cmbMA5_GW112_0_01";
            this.cmbMA5_GW112_0_01.Size = new System.Drawing.Size(126, 21);
            this.cmbMA5_GW112_0_01.TabIndex = 1;
            this.cmbMA5_GW112_0_01.SelectedIndexChanged += new System.EventHandler(this.cmbMA5_GW112_0_01_SelectedIndexChanged);
            // 
            // lbl_MA5_GW112_0_02
            // 
            this.lbl_MA5_GW112_0_02.AutoSize = true;
            this.lbl_MA5_GW112_0_02.Location = new System.Drawing.Point(6, 48);
            this.lbl_MA5_GW112_0_02.Name = "lbl_MA5_GW112_0_02";
            this.lbl_MA5_GW112_0_02.Size = new System.Drawing.Size(86, 13);
            this.lbl_MA5_GW112_0_02.TabIndex = 2;
            this.lbl_MA5_GW112_0_02.Text = "Gutschrift Wert";
            // 
            // txtMA5_GW112_0_02
            // 
            this.txtMA5_GW112_0_02.Location = new System.Drawing.Point(140, 45);
            this.txtMA5_GW112_0_02.Name = "txtMA5_GW112_0_02";
            this.txtMA5_GW112_0_02.Size = new System.Drawing.Size(70, 20);
            this.txtMA5_GW112_0_02.TabIndex = 3;
            this.txtMA5_GW112_0_02.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMA5_GW112_0_02_KeyPress);
            this.txtMA5_GW112_0_02.TextChanged += new System.EventHandler(this.txtMA5_GW112_0_02_TextChanged);
            this.txtMA5_GW112_0_02.Validating += new System.ComponentModel.CancelEventHandler(this.txtMA5_GW112_0_02_Validating);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.lbl_MA5_MDBD_01);
            this.groupBox9.Controls.Add(this.chkMA5_MDBD_01);
            this.groupBox9.Controls.Add(this.lbl_MA5_DST_01);
            this.groupBox9.Controls.Add(this.chkMA5_DST_01);
            this.groupBox9.Controls.Add(this.lbl_MA5_CCRBLC_01);
            this.groupBox9.Controls.Add(this.chkMA5_CCRBLC_01);
            this.groupBox9.Controls.Add(this.lbl_MA5_OTRA_01);
            this.groupBox9.Controls.Add(this.chkMA5_OTRA_01);
            this.groupBox9.Controls.Add(this.lbl_MA5_GW98_01);
            this.groupBox9.Controls.Add(this.cmbMA5_GW98_01);
            this.groupBox9.Controls.Add(this.lbl_MA5_GW73_01);
            this.groupBox9.Controls.Add(this.cmbMA5_GW73_01);
            this.groupBox9.Controls.Add(this.lbl_MA5_GW95_01);
            this.groupBox9.Controls.Add(this.cmbMA5_GW95_01);
            this.groupBox9.Controls.Add(this.lbl_MA5_GW95_02);
            this.groupBox9.Controls.Add(this.txtMA5_GW95_02);
            this.groupBox9.Location = new System.Drawing.Point(1118, 58);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(272, 231);
            this.groupBox9.TabIndex = 14;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Sonstiges";
            // 
            // lbl_MA5_MDBD_01
            // 
            this.lbl_MA5_MDBD_01.AutoSize = true;
            this.lbl_MA5_MDBD_01.Location = new System.Drawing.Point(6, 22);
            this.lbl_MA5_MDBD_01.Name = "lbl_MA5_MDBD_01";
            this.lbl_MA5_MDBD_01.Size = new System.Drawing.Size(91, 13);
            this.lbl_MA5_MDBD_01.TabIndex = 0;
            this.lbl_MA5_MDBD_01.Text = "MDB deaktivieren";
            // 
            // chkMA5_MDBD_01
            // 
            this.chkMA5_MDBD_01.AutoSize = true;
            this.chkMA5_MDBD_01.Location = new System.Drawing.Point(140, 22);
            this.chkMA5_MDBD_01.Name = "chkMA5_MDBD_01";
            this.chkMA5_MDBD_01.Size = new System.Drawing.Size(15, 14);
            this.chkMA5_MDBD_01.TabIndex = 1;
            this.chkMA5_MDBD_01.UseVisualStyleBackColor = true;
            this.chkMA5_MDBD_01.CheckedChanged += new System.EventHandler(this.ChkMA5_MDBD_01_CheckedChanged);
            // 
            // lbl_MA5_DST_01
            // 
            this.lbl_MA5_DST_01.AutoSize = true;
            this.lbl_MA5_DST_01.Location = new System.Drawing.Point(6, 48);
            this.lbl_MA5_DST_01.Name = "lbl_MA5_DST_01";
            this.lbl_MA5_DST_01.Size = new System.Drawing.Size(91, 13);
            this.lbl_MA5_DST_01.TabIndex = 2;
            this.lbl_MA5_DST_01.Text = "Sommerzeit (DST)";
            this.lbl_MA5_DST_01.Click += new System.EventHandler(this.Lbl_MA5_DST_01_Click);
            // 
            // chkMA5_DST_01
            // 
            this.chkMA5_DST_01.AutoSize = true;
            this.chkMA5_DST_01.Location = new System.Drawing.Point(140, 48);
            this.chkMA5_DST_01.Name = "chkMA5_DST_01";
            this.chkMA5_DST_01.Size = new System.Drawing.Size(15, 14);
            this.chkMA5_DST_01.TabIndex = 3;
            this.chkMA5_DST_01.UseVisualStyleBackColor = true;
            this.chkMA5_DST_01.CheckedChanged += new System.EventHandler(this.ChkMA5_DST_01_CheckedChanged);
            // 
            // lbl_MA5_CCRBLC_01
            // 
            this.lbl_MA5_CCRBLC_01.AutoSize = true;
            this.lbl_MA5_CCRBLC_01.Location = new System.Drawing.Point(6, 74);
            this.lbl_MA5_CCRBLC_01.Name = "lbl_MA5_CCRBLC_01";
            this.lbl_MA5_CCRBLC_01.Size = new System.Drawing.Size(108, 13);
            this.lbl_MA5_CCRBLC_01.TabIndex = 4;
            this.lbl_MA5_CCRBLC_01.Text = "CCRBLC deaktivieren";
            this.lbl_MA5_CCRBLC_01.Click += new System.EventHandler(this.Lbl_MA5_CCRBLC_01_Click);
            // 
            // chkMA5_CCRBLC_01
            // 
            this.chkMA5_CCRBLC_01.AutoSize = true;
            this.chkMA5_CCRBLC_01.Location = new System.Drawing.Point(140, 74);
            this.chkMA5_CCRBLC_01.Name = "chkMA5_CCRBLC_01";
            this.chkMA5_CCRBLC_01.Size = new System.Drawing.Size(15, 14);
            this.chkMA5_CCRBLC_01.TabIndex = 5;
            this.chkMA5_CCRBLC_01.UseVisualStyleBackColor = true;
            this.chkMA5_CCRBLC_01.CheckedChanged += new System.EventHandler(this.ChkMA5_CCRBLC_01_CheckedChanged);
            // 
            // lbl_MA5_OTRA_01
            // 
            this.lbl_MA5_OTRA_01.AutoSize = true;
            this.lbl_MA5_OTRA_01.Location = new System.Drawing.Point(6, 100);
            this.lbl_MA5_OTRA_01.Name = "lbl_MA5_OTRA_01";
            this.lbl_MA5_OTRA_01.Size = new System.Drawing.Size(97, 13);
            this.lbl_MA5_OTRA_01.TabIndex = 6;
            this.lbl_MA5_OTRA_01.Text = "Erweiterungen aus";
            // 
            // chkMA5_OTRA_01
            // 
            this.chkMA5_OTRA_01.AutoSize = true;
            this.chkMA5_OTRA_01.Location = new System.Drawing.Point(140, 100);
            this.chkMA5_OTRA_01.Name = "chkMA5_OTRA_01";
            this.chkMA5_OTRA_01.Size = new System.Drawing.Size(15, 14);
            this.chkMA5_OTRA_01.TabIndex = 7;
            this.chkMA5_OTRA_01.UseVisualStyleBackColor = true;
            this.chkMA5_OTRA_01.CheckedChanged += new System.EventHandler(this.ChkMA5_OTRA_01_CheckedChanged);
            // 
            // lbl_MA5_GW98_01
            // 
            this.lbl_MA5_GW98_01.AutoSize = true;
            this.lbl_MA5_GW98_01.Location = new System.Drawing.Point(6, 126);
            this.lbl_MA5_GW98_01.Name = "lbl_MA5_GW98_01";
            this.lbl_MA5_GW98_01.Size = new System.Drawing.Size(69, 13);
            this.lbl_MA5_GW98_01.TabIndex = 8;
            this.lbl_MA5_GW98_01.Text = "Errorausgabe";
            // 
            // cmbMA5_GW98_01
            // 
            this.cmbMA5_GW98_01.FormattingEnabled = true;
            this.cmbMA5_GW98_01.Location = new System.Drawing.Point(140, 123);
            this.cmbMA5_GW98_01.Name = "cmbMA5_GW98_01";
            this.cmbMA5_GW98_01.Size = new System.Drawing.Size(126, 21);
            this.cmbMA5_GW98_01.TabIndex = 9;
            this.cmbMA5_GW98_01.SelectedIndexChanged += new System.EventHandler(this.CmbMA5_GW98_01_SelectedIndexChanged);
            // 
            // lbl_MA5_GW73_01
            // 
            this.lbl_MA5_GW73_01.AutoSize = true;
            this.lbl_MA5_GW73_01.Location = new System.Drawing.Point(6, 152);
            this.lbl_MA5_GW73_01.Name = "lbl_MA5_GW73_01";
            this.lbl_MA5_GW73_01.Size = new System.Drawing.Size(35, 13);
            this.lbl_MA5_GW73_01.TabIndex = 10;
            this.lbl_MA5_GW73_01.Text = "Escrow";
            // 
            // cmbMA5_GW73_01
            // 
            this.cmbMA5_GW73_01.FormattingEnabled = true;
            this.cmbMA5_GW73_01.Location = new System.Drawing.Point(140, 149);
            this.cmbMA5_GW73_01.Name = "cmbMA5_GW73_01";
            this.cmbMA5_GW73_01.Size = new System.Drawing.Size(126, 21);
            this.cmbMA5_GW73_01.TabIndex = 11;
            this.cmbMA5_GW73_01.SelectedIndexChanged += new System.EventHandler(this.CmbMA5_GW73_01_SelectedIndexChanged);
            // 
            // lbl_MA5_GW95_01
            // 
            this.lbl_MA5_GW95_01.AutoSize = true;
            this.lbl_MA5_GW95_01.Location = new System.Drawing.Point(6, 178);
            this.lbl_MA5_GW95_01.Name = "lbl_MA5_GW95_01";
            this.lbl_MA5_GW95_01.Size = new System.Drawing.Size(63, 13);
            this.lbl_MA5_GW95_01.TabIndex = 12;
            this.lbl_MA5_GW95_01.Text = "Quittierung";
            // 
            // cmbMA5_GW95_01
            // 
            this.cmbMA5_GW95_01.FormattingEnabled = true;
            this.cmbMA5_GW95_01.Location = new System.Drawing.Point(140, 175);
            this.cmbMA5_GW95_01.Name = "cmbMA5_GW95_01";
            this.cmbMA5_GW95_01.Size = new System.Drawing.Size(126, 21);
            this.cmbMA5_GW95_01.TabIndex = 13;
            this.cmbMA5_GW95_01.SelectedIndexChanged += new System.EventHandler(this.CmbMA5_GW95_01_SelectedIndexChanged);
            // 
            // lbl_MA5_GW95_02
            // 
            this.lbl_MA5_GW95_02.AutoSize = true;
            this.lbl_MA5_GW95_02.Location = new System.Drawing.Point(6, 204);
            this.lbl_MA5_GW95_02.Name = "lbl_MA5_GW95_02";
            this.lbl_MA5_GW95_02.Size = new System.Drawing.Size(114, 13);
            this.lbl_MA5_GW95_02.TabIndex = 14;
            this.lbl_MA5_GW95_02.Text = "Schaltzeit nach Idle";
            // 
            // txtMA5_GW95_02
            // 
            this.txtMA5_GW95_02.Location = new System.Drawing.Point(140, 201);
            this.txtMA5_GW95_02.Name = "txtMA5_GW95_02";
            this.txtMA5_GW95_02.Size = new System.Drawing.Size(70, 20);
            this.txtMA5_GW95_02.TabIndex = 15;
            this.txtMA5_GW95_02.TextChanged += new System.EventHandler(this.TxtMA5_GW95_02_TextChanged);
            this.txtMA5_GW95_02.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtMA5_GW95_02_KeyPress);
            this.txtMA5_GW95_02.Validating += new System.ComponentModel.CancelEventHandler(this.TxtMA5_GW95_02_Validating);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.lbl_MA5_KSPL);
            this.groupBox7.Controls.Add(this.chkMA5_KSPL_01);
            this.groupBox7.Controls.Add(this.chkMA5_KSPL_02);
            this.groupBox7.Controls.Add(this.chkMA5_KSPL_03);
            this.groupBox7.Controls.Add(this.chkMA5_KSPL_04);
            this.groupBox7.Controls.Add(this.chkMA5_KSPL_05);
            this.groupBox7.Controls.Add(this.chkMA5_KSPL_06);
            this.groupBox7.Controls.Add(this.lbl_MA5_KSK_01);
            this.groupBox7.Controls.Add(this.chkMA5_KSK_01);
            this.groupBox7.Controls.Add(this.lbl_MA5_KSK_02);
            this.groupBox7.Controls.Add(this.txtMA5_KSK_02);
            this.groupBox7.Location = new System.Drawing.Point(1118, 295);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(272, 117);
            this.groupBox7.TabIndex = 15;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Tastatur";
            // 
            // lbl_MA5_KSPL
            // 
            this.lbl_MA5_KSPL.AutoSize = true;
            this.lbl_MA5_KSPL.Location = new System.Drawing.Point(6, 22);
            this.lbl_MA5_KSPL.Name = "lbl_MA5_KSPL";
            this.lbl_MA5_KSPL.Size = new System.Drawing.Size(136, 13);
            this.lbl_MA5_KSPL.TabIndex = 0;
            this.lbl_MA5_KSPL.Text = "Ziffernblockverriegelung";
            // 
            // chkMA5_KSPL_01
            // 
            this.chkMA5_KSPL_01.AutoSize = true;
            this.chkMA5_KSPL_01.Location = new System.Drawing.Point(10, 39);
            this.chkMA5_KSPL_01.Name = "chkMA5_KSPL_01";
            this.chkMA5_KSPL_01.Size = new System.Drawing.Size(26, 14);
            this.chkMA5_KSPL_01.TabIndex = 1;
            this.chkMA5_KSPL_01.Text = "1";
            this.chkMA5_KSPL_01.UseVisualStyleBackColor = true;
            this.chkMA5_KSPL_01.CheckedChanged += new System.EventHandler(this.ChkMA5_KSPL_01_CheckedChanged);
            // 
            // chkMA5_KSPL_02
            // 
            this.chkMA5_KSPL_02.AutoSize = true;
            this.chkMA5_KSPL_02.Location = new System.Drawing.Point(47, 39);
            this.chkMA5_KSPL_02.Name = "chkMA5_KSPL_02";
            this.chkMA5_KSPL_02.Size = new System.Drawing.Size(26, 14);
            this.chkMA5_KSPL_02.TabIndex = 2;
            this.chkMA5_KSPL_02.Text = "2";
            this.chkMA5_KSPL_02.UseVisualStyleBackColor = true;
            this.chkMA5_KSPL_02.CheckedChanged += new System.EventHandler(this.ChkMA5_KSPL_02_CheckedChanged);
            // 
            // chkMA5_KSPL_03
            // 
            this.chkMA5_KSPL_03.AutoSize = true;
            this.chkMA5_KSPL_03.Location = new System.Drawing.Point(84, 39);
            this.chkMA5_KSPL_03.Name = "chkMA5_KSPL_03";
            this.chkMA5_KSPL_03.Size = new System.Drawing.Size(26, 14);
            this.chkMA5_KSPL_03.TabIndex = 3;
            this.chkMA5_KSPL_03.Text = "3";
            this.chkMA5_KSPL_03.UseVisualStyleBackColor = true;
            this.chkMA5_KSPL_03.CheckedChanged += new System.EventHandler(this.ChkMA5_KSPL_03_CheckedChanged);
            // 
            // chkMA5_KSPL_04
            // 
            this.chkMA5_KSPL_04.AutoSize = true;
            this.chkMA5_KSPL_04.Location = new System.Drawing.Point(121, 39);
            this.chkMA5_KSPL_04.Name = "chkMA5_KSPL_04";
            this.chkMA5_KSPL_04.Size = new System.Drawing.Size(26, 14);
            this.chkMA5_KSPL_04.TabIndex = 4;
            this.chkMA5_KSPL_04.Text = "4";
            this.chkMA5_KSPL_04.UseVisualStyleBackColor = true;
            this.chkMA5_KSPL_04.CheckedChanged += new System.EventHandler(this.ChkMA5_KSPL_04_CheckedChanged);
            // 
            // chkMA5_KSPL_05
            // 
            this.chkMA5_KSPL_05.AutoSize = true;
            this.chkMA5_KSPL_05.Location = new System.Drawing.Point(158, 39);
            this.chkMA5_KSPL_05.Name = "chkMA5_KSPL_05";
            this.chkMA5_KSPL_05.Size = new System.Drawing.Size(26, 14);
            this.chkMA5_KSPL_05.TabIndex = 5;
            this.chkMA5_KSPL_05.Text = "5";
            this.chkMA5_KSPL_05.UseVisualStyleBackColor = true;
            this.chkMA5_KSPL_05.CheckedChanged += new System.EventHandler(this.ChkMA5_KSPL_05_CheckedChanged);
            // 
            // chkMA5_KSPL_06
            // 
            this.chkMA5_KSPL_06.AutoSize = true;
            this.chkMA5_KSPL_06.Location = new System.Drawing.Point(195, 39);
            this.chkMA5_KSPL_06.Name = "chkMA5_KSPL_06";
            this.chkMA5_KSPL_06.Size = new System.Drawing.Size(26, 14);
            this.chkMA5_KSPL_06.TabIndex = 6;
            this.chkMA5_KSPL_06.Text = "6";
            this.chkMA5_KSPL_06.UseVisualStyleBackColor = true;
            this.chkMA5_KSPL_06.CheckedChanged += new System.EventHandler(this.ChkMA5_KSPL_06_CheckedChanged);
            // 
            // lbl_MA5_KSK_01
            // 
            this.lbl_MA5_KSK_01.AutoSize = true;
            this.lbl_MA5_KSK_01.Location = new System.Drawing.Point(6, 64);
            this.lbl_MA5_KSK_01.Name = "lbl_MA5_KSK_01";
            this.lbl_MA5_KSK_01.Size = new System.Drawing.Size(108, 13);
            this.lbl_MA5_KSK_01.TabIndex = 7;
            this.lbl_MA5_KSK_01.Text = "Kontrollsumme aktiv";
            // 
            // chkMA5_KSK_01
            // 
            this.chkMA5_KSK_01.AutoSize = true;
            this.chkMA5_KSK_01.Location = new System.Drawing.Point(140, 64);
            this.chkMA5_KSK_01.Name = "chkMA5_KSK_01";
            this.chkMA5_KSK_01.Size = new System.Drawing.Size(15, 14);
            this.chkMA5_KSK_01.TabIndex = 8;
            this.chkMA5_KSK_01.UseVisualStyleBackColor = true;
            this.chkMA5_KSK_01.CheckedChanged += new System.EventHandler(this.ChkMA5_KSK_01_CheckedChanged);
            // 
            // lbl_MA5_KSK_02
            // 
            this.lbl_MA5_KSK_02.AutoSize = true;
            this.lbl_MA5_KSK_02.Location = new System.Drawing.Point(6, 90);
            this.lbl_MA5_KSK_02.Name = "lbl_MA5_KSK_02";
            this.lbl_MA5_KSK_02.Size = new System.Drawing.Size(74, 13);
            this.lbl_MA5_KSK_02.TabIndex = 9;
            this.lbl_MA5_KSK_02.Text = "Kontrollsumme";
            // 
            // txtMA5_KSK_02
            // 
            this.txtMA5_KSK_02.Location = new System.Drawing.Point(140, 87);
            this.txtMA5_KSK_02.Name = "txtMA5_KSK_02";
            this.txtMA5_KSK_02.Size = new System.Drawing.Size(70, 20);
            this.txtMA5_KSK_02.TabIndex = 10;
            this.txtMA5_KSK_02.TextChanged += new System.EventHandler(this.TxtMA5_KSK_02_TextChanged);
            this.txtMA5_KSK_02.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtMA5_KSK_02_KeyPress);
            this.txtMA5_KSK_02.Validating += new System.ComponentModel.CancelEventHandler(this.TxtMA5_KSK_02_Validating);
            // 
            // cmdReadEvaDirect
            // 
            this.cmdReadEvaDirect.Location = new System.Drawing.Point(6, 482);
            this.cmdReadEvaDirect.Name = "cmdReadEvaDirect";
            this.cmdReadEvaDirect.Size = new System.Drawing.Size(160, 23);
            this.cmdReadEvaDirect.TabIndex = 16;
            this.cmdReadEvaDirect.Text = "EVA auslesen";
            this.cmdReadEvaDirect.UseVisualStyleBackColor = true;
            this.cmdReadEvaDirect.Click += new System.EventHandler(this.cmdReadEvaDirect_Click);
            // 
            // cmdReadEVA_2
            // 
            this.cmdReadEVA_2.Location = new System.Drawing.Point(172, 482);
            this.cmdReadEVA_2.Name = "cmdReadEVA_2";
            this.cmdReadEVA_2.Size = new System.Drawing.Size(160, 23);
            this.cmdReadEVA_2.TabIndex = 17;
            this.cmdReadEVA_2.Text = "EVA auslesen und speichern";
            this.cmdReadEVA_2.UseVisualStyleBackColor = true;
            this.cmdReadEVA_2.Click += new System.EventHandler(this.cmdReadEVA_2_Click);
            // 
            // cmdWriteEVA
            // 
            this.cmdWriteEVA.Location = new System.Drawing.Point(338, 482);
            this.cmdWriteEVA.Name = "cmdWriteEVA";
            this.cmdWriteEVA.Size = new System.Drawing.Size(160, 23);
            this.cmdWriteEVA.TabIndex = 18;
            this.cmdWriteEVA.Text = "EVA Datei senden";
            this.cmdWriteEVA.UseVisualStyleBackColor = true;
            this.cmdWriteEVA.Click += new System.EventHandler(this.cmdWriteEVA_Click);
            // 
            // cmdWriteChanges
            // 
            this.cmdWriteChanges.Location = new System.Drawing.Point(504, 482);
            this.cmdWriteChanges.Name = "cmdWriteChanges";
            this.cmdWriteChanges.Size = new System.Drawing.Size(160, 23);
            this.cmdWriteChanges.TabIndex = 19;
            this.cmdWriteChanges.Text = "Änderungen senden";
            this.cmdWriteChanges.UseVisualStyleBackColor = true;
            this.cmdWriteChanges.Click += new System.EventHandler(this.cmdWriteChanges_Click);
            // 
            // cmdFirmware
            // 
            this.cmdFirmware.Location = new System.Drawing.Point(670, 482);
            this.cmdFirmware.Name = "cmdFirmware";
            this.cmdFirmware.Size = new System.Drawing.Size(160, 23);
            this.cmdFirmware.TabIndex = 20;
            this.cmdFirmware.Text = "Firmware";
            this.cmdFirmware.UseVisualStyleBackColor = true;
            this.cmdFirmware.Click += new System.EventHandler(this.CmdFirmware_Click);
            // 
            // cmdPreisliste
            // 
            this.cmdPreisliste.Location = new System.Drawing.Point(836, 482);
            this.cmdPreisliste.Name = "cmdPreisliste";
            this.cmdPreisliste.Size = new System.Drawing.Size(160, 23);
            this.cmdPreisliste.TabIndex = 21;
            this.cmdPreisliste.Text = "Preisliste";
            this.cmdPreisliste.UseVisualStyleBackColor = true;
            this.cmdPreisliste.Click += new System.EventHandler(this.cmdPreisliste_Click);
            // 
            // cmdReadFile
            // 
            this.cmdReadFile.Location = new System.Drawing.Point(6, 511);
            this.cmdReadFile.Name = "cmdReadFile";
            this.cmdReadFile.Size = new System.Drawing.Size(160, 23);
            this.cmdReadFile.TabIndex = 22;
            this.cmdReadFile.Text = "Datei einlesen";
            this.cmdReadFile.UseVisualStyleBackColor = true;
            this.cmdReadFile.Click += new System.EventHandler(this.cmdReadFile_Click);
            // 
            // cmdSaveChanges
            // 
            this.cmdSaveChanges.Location = new System.Drawing.Point(172, 511);
            this.cmdSaveChanges.Name = "cmdSaveChanges";
            this.cmdSaveChanges.Size = new System.Drawing.Size(160, 23);
            this.cmdSaveChanges.TabIndex = 23;
            this.cmdSaveChanges.Text = "Änderungen speichern";
            this.cmdSaveChanges.UseVisualStyleBackColor = true;
            this.cmdSaveChanges.Click += new System.EventHandler(this.cmdSaveChanges_Click);
            // 
            // cmdCreateConfigFile
            // 
            this.cmdCreateConfigFile.Location = new System.Drawing.Point(338, 511);
            this.cmdCreateConfigFile.Name = "cmdCreateConfigFile";
            this.cmdCreateConfigFile.Size = new System.Drawing.Size(160, 23);
            this.cmdCreateConfigFile.TabIndex = 24;
            this.cmdCreateConfigFile.Text = "Konfigurationsdatei erstellen";
            this.cmdCreateConfigFile.UseVisualStyleBackColor = true;
            this.cmdCreateConfigFile.Click += new System.EventHandler(this.cmdCreateConfigFile_Click);
            // 
            // cmdMA5_IO
            // 
            this.cmdMA5_IO.Location = new System.Drawing.Point(504, 511);
            this.cmdMA5_IO.Name = "cmdMA5_IO";
            this.cmdMA5_IO.Size = new System.Drawing.Size(160, 23);
            this.cmdMA5_IO.TabIndex = 25;
            this.cmdMA5_IO.Text = "MA5*IO";
            this.cmdMA5_IO.UseVisualStyleBackColor = true;
            this.cmdMA5_IO.Click += new System.EventHandler(this.cmdMA5_IO_Click);
            // 
            // cmdTubes
            // 
            this.cmdTubes.Location = new System.Drawing.Point(670, 511);
            this.cmdTubes.Name = "cmdTubes";
            this.cmdTubes.Size = new System.Drawing.Size(160, 23);
            this.cmdTubes.TabIndex = 26;
            this.cmdTubes.Text = "Sperrmaske";
            this.cmdTubes.UseVisualStyleBackColor = true;
            this.cmdTubes.Click += new System.EventHandler(this.cmdTubes_Click);
            // 
            // cmdTubeConfig
            // 
            this.cmdTubeConfig.Location = new System.Drawing.Point(836, 511);
            this.cmdTubeConfig.Name = "cmdTubeConfig";
            this.cmdTubeConfig.Size = new System.Drawing.Size(160, 23);
            this.cmdTubeConfig.TabIndex = 27;
            this.cmdTubeConfig.Text = "Tubenkonfiguration";
            this.cmdTubeConfig.UseVisualStyleBackColor = true;
            this.cmdTubeConfig.Click += new System.EventHandler(this.CmdTubeConfig_Click);
            // 
            // cmdToken
            // 
            this.cmdToken.Location = new System.Drawing.Point(1002, 511);
            this.cmdToken.Name = "cmdToken";
            this.cmdToken.Size = new System.Drawing.Size(160, 23);
            this.cmdToken.TabIndex = 28;
            this.cmdToken.Text = "Tokenmaske";
            this.cmdToken.UseVisualStyleBackColor = true;
            this.cmdToken.Click += new System.EventHandler(this.CmdToken_Click);
            // 
            // lblChanges
            // 
            this.lblChanges.AutoSize = true;
            this.lblChanges.Location = new System.Drawing.Point(12, 548);
            this.lblChanges.Name = "lblChanges";
            this.lblChanges.Size = new System.Drawing.Size(164, 13);
            this.lblChanges.TabIndex = 29;
            this.lblChanges.Text = "Zu übertragende Änderungen: 0";
            // 
            // cmdSort
            // 
            this.cmdSort.Location = new System.Drawing.Point(1064, 543);
            this.cmdSort.Name = "cmdSort";
            this.cmdSort.Size = new System.Drawing.Size(160, 23);
            this.cmdSort.TabIndex = 30;
            this.cmdSort.Text = "Sortieren";
            this.cmdSort.UseVisualStyleBackColor = true;
            this.cmdSort.Click += new System.EventHandler(this.cmdSort_Click);
            // 
            // cmdExpand
            // 
            this.cmdExpand.Location = new System.Drawing.Point(1230, 543);
            this.cmdExpand.Name = "cmdExpand";
            this.cmdExpand.Size = new System.Drawing.Size(160, 23);
            this.cmdExpand.TabIndex = 31;
            this.cmdExpand.Text = "Erwiterte Anzeige";
            this.cmdExpand.UseVisualStyleBackColor = true;
            this.cmdExpand.Click += new System.EventHandler(this.CmdExpand_Click);
            // 
            // dg
            // 
            this.dg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg.Location = new System.Drawing.Point(6, 578);
            this.dg.Name = "dg";
            this.dg.Size = new System.Drawing.Size(860, 372);
            this.dg.TabIndex = 32;
            // 
            // dg_c
            // 
            this.dg_c.AllowUserToAddRows = false;
            this.dg_c.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_c.Location = new System.Drawing.Point(872, 578);
            this.dg_c.Name = "dg_c";
            this.dg_c.Size = new System.Drawing.Size(518, 372);
            this.dg_c.TabIndex = 33;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(12, 578);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(41, 13);
            this.label32.TabIndex = 34;
            this.label32.Text = "label32";
            this.label32.Visible = false;
            // 
            // maskedTextBox1
            // 
            this.maskedTextBox1.Location = new System.Drawing.Point(140, 578);
            this.maskedTextBox1.Name = "maskedTextBox1";
            this.maskedTextBox1.Size = new System.Drawing.Size(70, 20);
            this.maskedTextBox1.TabIndex = 35;
            this.maskedTextBox1.Visible = false;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(12, 578);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(41, 13);
            this.label36.TabIndex = 36;
            this.label36.Text = "label36";
            this.label36.Visible = false;
            this.label36.Click += new System.EventHandler(this.Label36_Click);
            // 
            // comboBox2
            // 
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new System.Drawing.Point(140, 578);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(126, 21);
            this.comboBox2.TabIndex = 37;
            this.comboBox2.Visible = false;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(12, 578);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(41, 13);
            this.label39.TabIndex = 38;
            this.label39.Text = "label39";
            this.label39.Visible = false;
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Location = new System.Drawing.Point(140, 578);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(15, 14);
            this.checkBox4.TabIndex = 39;
            this.checkBox4.UseVisualStyleBackColor = true;
            this.checkBox4.Visible = false;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(12, 578);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(41, 13);
            this.label59.TabIndex = 40;
            this.label59.Text = "label59";
            this.label59.Visible = false;
            // 
            // checkBox14
            // 
            this.checkBox14.AutoSize = true;
            this.checkBox14.Location = new System.Drawing.Point(140, 578);
            this.checkBox14.Name = "checkBox14";
            this.checkBox14.Size = new System.Drawing.Size(15, 14);
            this.checkBox14.TabIndex = 41;
            this.checkBox14.UseVisualStyleBackColor = true;
            this.checkBox14.Visible = false;
            // 
            // frmVenToolThin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1396, 572);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.checkBox14);
            this.Controls.Add(this.label59);
            this.Controls.Add(this.checkBox4);
            this.Controls.Add(this.label39);
            this.Controls.Add(this.comboBox2);
            this.Controls.Add(this.label36);
            this.Controls.Add(this.maskedTextBox1);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.dg_c);
            this.Controls.Add(this.dg);
            this.Controls.Add(this.cmdExpand);
            this.Controls.Add(this.cmdSort);
            this.Controls.Add(this.lblChanges);
            this.Controls.Add(this.cmdToken);
            this.Controls.Add(this.cmdTubeConfig);
            this.Controls.Add(this.cmdTubes);
            this.Controls.Add(this.cmdMA5_IO);
            this.Controls.Add(this.cmdCreateConfigFile);
            this.Controls.Add(this.cmdSaveChanges);
            this.Controls.Add(this.cmdReadFile);
            this.Controls.Add(this.cmdPreisliste);
            this.Controls.Add(this.cmdFirmware);
            this.Controls.Add(this.cmdWriteChanges);
            this.Controls.Add(this.cmdWriteEVA);
            this.Controls.Add(this.cmdReadEVA_2);
            this.Controls.Add(this.cmdReadEvaDirect);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox9);
            this.Controls.Add(this.groupBox13);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox12);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.lblMassUpdate);
            this.Controls.Add(this.cmdChooseVenCube);
            this.Controls.Add(this.lblOnline);
            this.Controls.Add(this.cmbPorts);
            this.Controls.Add(this.lblPorts);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmVenToolThin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "VenToolWin";
            this.Load += new System.EventHandler(this.frmVenToolThin_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmVenToolThin_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmVenToolThin_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_c)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
