/*
 * Fills the form's settings combo boxes with fixed option lists. FillComboBoxes builds one list
 * per box, each item pairing a German display text (Name) with a string code (Value), and passes
 * each list to SetCMB_Datasource. SetCMB_Datasource binds the list so the box shows Name, yields
 * Value, accepts only listed entries and starts with nothing selected. The lists are rebuilt on
 * every call, and afterwards only the combo boxes hold them. Because SetCMB_Datasource catches its
 * own errors, a failed binding for one box is reported and the remaining boxes are still filled.
 */
using Newtonsoft.Json;
using SerialDLL;
using System;
using System.Collections.Generic;
using System.Net.Mail;
using System.Windows.Forms;

namespace VenToolWin
{
    public partial class frmVenToolThin : Form
    {
        /// <summary>
        /// Binds each list in the order written, and that order is the order shown in the
        /// drop-down. Values are strings even where they look numeric, so anything that selects or
        /// reads them through the Value member deals in strings such as "0", not integers. If
        /// building a list throws, the catch below reports it and every box after that point stays
        /// unbound.
        /// </summary>
        private void FillComboBoxes()
        {
            try
            {
                // The nonzero codes match the hour gap between the times in each label: 0:00 and
                // 12:00 are 12 hours apart, and 0:00, 07:00, 14:00 and 21:00 are 7 hours apart.
                // The order of entries therefore does not follow the size of the code.
                List<MA5_FTLB_04> MA5_FTLB_04_List = new List<MA5_FTLB_04>()
                {
                    new MA5_FTLB_04(){Name="aus!", Value="0" },
                    new MA5_FTLB_04(){Name="1 mal am Tag (0:00 Uhr)", Value="24"},
                    new MA5_FTLB_04(){Name="2 mal am Tag (0:00 + 12:00 Uhr)", Value="12"},
                    new MA5_FTLB_04(){Name="4 mal am Tag (0:00, 07:00, 14:00, 21:00)", Value="7"}
                };

                SetCMB_Datasource(cmbMA5_FTLB_04, MA5_FTLB_04_List);

                // Display text and code are the same here, covering 0 through 4.
                List<ID4_01> ID4_01_List = new List<ID4_01>()
                {
                    new ID4_01(){Name="0", Value="0" },
                    new ID4_01(){Name="1", Value="1" },
                    new ID4_01(){Name="2", Value="2" },
                    new ID4_01(){Name="3", Value="3" },
                    new ID4_01(){Name="4", Value="4" }
                };

                SetCMB_Datasource(cmbID4_01, ID4_01_List);

                // Code 3 is labelled as both modes at once, and its number equals 1 plus 2, the
                // codes of the two single modes.
                List<MA5_GW98_01> MA5_GW98_01_List = new List<MA5_GW98_01>()
                {
                    new MA5_GW98_01(){Name="Aus", Value="0" },
                    new MA5_GW98_01(){Name="Produkt Nummer minus 1", Value="1" },
                    new MA5_GW98_01(){Name="Wert kleinste Münze = 1", Value="2" },
                    new MA5_GW98_01(){Name="Beide Modi aktiv", Value="3" }
                };

                SetCMB_Datasource(cmbMA5_GW98_01, MA5_GW98_01_List);

                List<MA5_GW120_07> MA5_GW120_07_List = new List<MA5_GW120_07>()
                {
                    new MA5_GW120_07(){Name="Standard", Value="0" },
                    new MA5_GW120_07(){Name="Preis vom VTC", Value="1" },
                    new MA5_GW120_07(){Name="Frei Verkauf", Value="2" },
                    new MA5_GW120_07(){Name="?", Value="3" }
                };

                SetCMB_Datasource(cmbMA5_GW120_07, MA5_GW120_07_List);

                List<MA5_GW95_01> MA5_GW95_01_List = new List<MA5_GW95_01>()
                {
                    new MA5_GW95_01(){Name="Geld Rückgabe", Value="0" },
                    new MA5_GW95_01(){Name="Geld Kassieren", Value="1" }
                };

                SetCMB_Datasource(cmbMA5_GW95_01, MA5_GW95_01_List);

                List<MA5_GW73_01> MA5_GW73_01_List = new List<MA5_GW73_01>()
                {
                    new MA5_GW73_01(){Name="mit ESCROW (hold)", Value="0" },
                    new MA5_GW73_01(){Name="ohne ESCROW (stack)", Value="1" }
                };

                SetCMB_Datasource(cmbMA5_GW73_01, MA5_GW73_01_List);

                List<MA5_CLID_01> MA5_CLID_01_List = new List<MA5_CLID_01>()
                {
                    new MA5_CLID_01(){Name="wie angeschlossener Leser", Value="0" },
                    new MA5_CLID_01(){Name="Vencube", Value="1" }
                };

                SetCMB_Datasource(cmbMA5_CLID_01, MA5_CLID_01_List);

                List<MA5_CCEF_01> MA5_CCEF_01_List = new List<MA5_CCEF_01>()
                {
                    new MA5_CCEF_01(){Name="wie angeschlossener Wechsler", Value="0" },
                    new MA5_CCEF_01(){Name="wie angegeben", Value="1" }
                };

                SetCMB_Datasource(cmbMA5_CCEF_01, MA5_CCEF_01_List);

                List<MA5_DEV_01> MA5_DEV_01_List = new List<MA5_DEV_01>()
                {
                    new MA5_DEV_01(){Name="Nichts machen", Value="0" },
                    new MA5_DEV_01(){Name="Immer zur vollen Stunde Betriebsbereit an Zenvoza melden", Value="1" }
                };

                SetCMB_Datasource(cmbMA5_DEV_01, MA5_DEV_01_List);

                List<MA5_GW110_01> MA5_GW110_01andWert_List = new List<MA5_GW110_01>()
                {
                    new MA5_GW110_01(){Name="Kredit", Value="0" },
                    new MA5_GW110_01(){Name="Frei Verkauf", Value="1" }
                };

                SetCMB_Datasource(cmbMA5_GW110_01, MA5_GW110_01andWert_List);

                // Three choices. Code 0 turns the feature off, code 1 deducts an amount and code 2
                // deducts a percentage.
                List<MA5_GW112_0_01> MA5_GW112_0_01andWert_List = new List<MA5_GW112_0_01>()
                {
                    new MA5_GW112_0_01(){Name="aus", Value="0" },
                    new MA5_GW112_0_01(){Name="Betrag wird abgezogen", Value="1" },
                    new MA5_GW112_0_01(){Name="Prozent wird abgezogen", Value="2" }
                };

                SetCMB_Datasource(cmbMA5_GW112_0_01, MA5_GW112_0_01andWert_List);

                List<MDB_Level> MDB_Level_List = new List<MDB_Level>()
                {
                    new MDB_Level(){Name="Automatisch", Value="0" },
                    new MDB_Level(){Name="Level 1", Value="1" },
                    new MDB_Level(){Name="Level 2", Value="2" },
                    new MDB_Level(){Name="Level 3", Value="3" }
                };

                SetCMB_Datasource(cmbMDB_Level, MDB_Level_List);

                // The codes skip 5 and run 0 to 4, then 6 and 7. A stored code of 5 therefore has
                // no matching entry to display in this box.
                List<Automatenprofil> Automatenprofil_List = new List<Automatenprofil>()
                {
                    new Automatenprofil(){Name="Kein Master", Value="0" },
                    new Automatenprofil(){Name="MDB", Value="1" },
                    new Automatenprofil(){Name="BDV", Value="2" },
                    new Automatenprofil(){Name="EXE", Value="3" },
                    new Automatenprofil(){Name="MDB + MP", Value="4" },
                    new Automatenprofil(){Name="BDV Kartenleser", Value="6" },
                    new Automatenprofil(){Name="MDB MP + BNL", Value="7" }
                };
                SetCMB_Datasource(cmbAutomatenProfil, Automatenprofil_List);

                List<Automatenprofil1> Automatenprofil1_List = new List<Automatenprofil1>()
                {
                    new Automatenprofil1(){Name="Kartenleser", Value="0" },
                    new Automatenprofil1(){Name="CGW", Value="1" },
                    new Automatenprofil1(){Name="Kartenleser + MP", Value="2" },
                    new Automatenprofil1(){Name="Kartenleser + MP + BL", Value="3" }
                };
                SetCMB_Datasource(cmbAutomatenProfil1, Automatenprofil1_List);

                // The same labels carry different codes here than in the profile list above. In
                // that list MDB is 1 and BDV is 2, while here BDV is 0 and MDB is 1, so codes must
                // not be copied between the two boxes.
                List<Kreditsystem> Kreditsystem_List = new List<Kreditsystem>()
                {
                    new Kreditsystem(){Name="BDV", Value="0" },
                    new Kreditsystem(){Name="MDB", Value="1" },
                    new Kreditsystem(){Name="ohne Kreditsystem", Value="2" },
                    new Kreditsystem(){Name="EXE", Value="3" }
                };
                SetCMB_Datasource(cmbKreditsystem, Kreditsystem_List);

                List<Verkaufsmodus> Verkaufsmodus_List = new List<Verkaufsmodus>()
                {
                    new Verkaufsmodus(){Name="Singlevend", Value="0" },
                    new Verkaufsmodus(){Name="Multivend", Value="1" },
                    new Verkaufsmodus(){Name="Singlevend + Kaufzwang", Value="2" },
                    new Verkaufsmodus(){Name="Multivend + Kaufzwang", Value="3" }
                };
                SetCMB_Datasource(cmbVerkaufsmodus, Verkaufsmodus_List);

                // Code 2 is labelled as taking the limit from an entered value, so that choice
                // depends on a separate input rather than on this box alone.
                List<MaxKreditAnz> MaxKreditAnz_List = new List<MaxKreditAnz>()
                {
                    new MaxKreditAnz(){Name="kein Limit", Value="0" },
                    new MaxKreditAnz(){Name="abhängig vom max. Schein", Value="1" },
                    new MaxKreditAnz(){Name="Limit ist eingetragener Wert", Value="2" }
                };
                SetCMB_Datasource(cmbMaxKreditAnz, MaxKreditAnz_List);

                List<Rueckgabe> Rueckgabe_List = new List<Rueckgabe>()
                {
                    new Rueckgabe(){Name="automatisch", Value="0" },
                    new Rueckgabe(){Name="manuell", Value="1" }
                };
                SetCMB_Datasource(cmbRueckgabe, Rueckgabe_List);

                List<Sperrmaske> Sperrmaske_List = new List<Sperrmaske>()
                {
                    new Sperrmaske(){Name="Automat", Value="0" },
                    new Sperrmaske(){Name="VenCube", Value="1" }
                };
                SetCMB_Datasource(cmbSperrmaske, Sperrmaske_List);

                List<SSL_Profil> SSL_Profil_List = new List<SSL_Profil>()
                {
                    new SSL_Profil(){Name="SSL immer aktiv", Value="0" },
                    new SSL_Profil(){Name="SSL bevorzugt", Value="1" },
                    new SSL_Profil(){Name="Nicht aktiv", Value="2" }
                };
                SetCMB_Datasource(cmbSSL_Profil, SSL_Profil_List);

                // Ten modes, coded 0 through 9. Only modes 0 and 1 have a description in their
                // label.
                List<Netzauswahl> Netzauswahl_List = new List<Netzauswahl>()
                {
                    new Netzauswahl(){Name="Mode 0 (automatisch)", Value="0" },
                    new Netzauswahl(){Name="Mode 1 (durch Reset gesteuert)", Value="1" },
                    new Netzauswahl(){Name="Mode 2", Value="2" },
                    new Netzauswahl(){Name="Mode 3", Value="3" },
                    new Netzauswahl(){Name="Mode 4", Value="4" },
                    new Netzauswahl(){Name="Mode 5", Value="5" },
                    new Netzauswahl(){Name="Mode 6", Value="6" },
                    new Netzauswahl(){Name="Mode 7", Value="7" },
                    new Netzauswahl(){Name="Mode 8", Value="8" },
                    new Netzauswahl(){Name="Mode 9", Value="9" }
                };
                SetCMB_Datasource(cmbNetzauswahl, Netzauswahl_List);

                // Five choices coded 0 to 4. Codes 2 to 4 restrict different combinations of
                // devices to card use only.
                List<Aufbuchung> Aufbuchung_List = new List<Aufbuchung>()
                {
                    new Aufbuchung(){Name="ohne Aufbuchung", Value="0" },
                    new Aufbuchung(){Name="mit Aufbuchung", Value="1" },
                    new Aufbuchung(){Name="MW+BNL nur mit Karte frei", Value="2" },
                    new Aufbuchung(){Name="BNL nur mit Karte frei", Value="3" },
                    new Aufbuchung(){Name="MW nur mit Karte frei", Value="4" }
                };
                SetCMB_Datasource(cmbAufbuchung, Aufbuchung_List);
            }
            catch (Exception ex)
            {
                // Only the exception's message goes to the error log. The message box below
                // receives the whole exception along with the form and method names.
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmVenToolThin", "FillComboBoxes");
            }
        }//FillComboBoxes

        /// <summary>
        /// Typed as object so that any of the option lists above can be passed in. The binding only
        /// works if each item type exposes readable Name and Value properties, because
        /// DisplayMember and ValueMember are resolved by name on the bound items.
        /// </summary>
        private void SetCMB_Datasource(ComboBox cmb, object dataSource)
        {
            try
            {
                // The data source is assigned first, so the member names set next are looked up
                // against items that are already bound. If a name does not match a property, the
                // setter throws and the catch below reports the error.
                cmb.DataSource = dataSource;
                cmb.DisplayMember = "Name";
                cmb.ValueMember = "Value";
                // The user can only pick a listed entry and cannot type a value, so every
                // selection maps to one of the defined codes.
                cmb.DropDownStyle = ComboBoxStyle.DropDownList;
                // Binding a non-empty list selects its first item automatically. This line clears
                // that selection so the box stays empty until a value is assigned. Without it,
                // every box would silently show its first option, for example "aus!" or "Kein
                // Master".
                cmb.SelectedIndex = -1;
            }
            catch (Exception ex)
            {
                // Same reporting pattern as above. Because the exception is handled here and not
                // passed on, FillComboBoxes keeps going and binds the next box.
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmVenToolThin", "SetCMB_Datasource");
            }
        }//SetCMB_Datasource

    }
}
