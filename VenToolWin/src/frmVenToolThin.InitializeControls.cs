/*
 * Fills the form's controls from the rows of dt_EVA, one section per setting. Each section runs a
 * DataTable.Select filter on the record type in Column1 and, for MA5 records, the sub-record in
 * Column2. It then passes the match count to EnableDisableControlAndLabel, or sets Enabled
 * directly, and copies a fixed ItemArray index of the first matching row into a combo, check box,
 * text box or label. The raw text goes into the matching field of a new InitialValues object held
 * in iniVal, so the form keeps a record of what was loaded. One shared try block covers every
 * section, so the first failing conversion or index stops the load and goes to the error log and
 * message box.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace VenToolWin
{
    public partial class frmVenToolThin : Form
    {
        #region initialize

        /// <summary>
        /// Methode zum Initialisieren der Inhalte der Controls aus den Daten in der Datenbank
        /// </summary>

        void InitializeControls()
        {
            // Every section below runs inside this one try block. If any conversion throws, for
            // example Convert.ToInt16 on an empty or non-numeric cell, control jumps to the catch.
            // All later sections are then skipped, and their controls and iniVal fields keep
            // whatever they held before.
            try
            {
                // Reused by every section. Each branch assigns it before reading it, so no value
                // carries over from the previous section.
                string strValue = "";
                // foundValue holds only the latest Select result, and each section overwrites it.
                // Nothing in this method changes dt_EVA, so running the same filter again returns
                // the same rows. That is how one FTLB, GW120, KSK, AWI, GW121, MD4, MA1 or CB1 row
                // is read at several indexes by separate sections.
                DataRow[] foundValue; //found rows
                // Initial values start empty for each load, so the change handlers stay quiet
                // while the controls are filled.
                iniVal = new InitialValues();

                //----------------------------------------------------------------------------------------------------
                // Sprachauswahl

                foundValue = dt_EVA.Select("Column1 = 'MA5' AND Column2 = 'FTLB' AND Column6 is not null"); //Sprache, suche nach Vorhandensein
                // The match count decides whether the label and control are enabled, so a zero
                // count greys the field out. This call runs before any value is set, so it applies
                // on both branches.
                EnableDisableControlAndLabel(foundValue.Count(), lbl_MA5_FTLB_04, cmbMA5_FTLB_04);
                // The filter also requires Column6 to be non-null. An MA5/FTLB row whose Column6
                // is null therefore counts as no match here, and the language combo is cleared.
                // The three later FTLB sections select the same row without that condition, so
                // they still load in that case.
                if (foundValue.Count() > 0)
                {
                    // Only the first matching row is used. Duplicate MA5/FTLB rows are ignored.
                    DataRow row = foundValue[0];
                    // The row must have at least seven items for index 6. A shorter row throws
                    // IndexOutOfRangeException, and the catch ends the load. A DBNull cell becomes
                    // an empty string through ToString, so a missing value arrives here as ""
                    // rather than null.
                    strValue = row.ItemArray[6].ToString(); //Werte abholen
                    // SelectedValue only takes effect if the string matches a value in the combo's
                    // data source. iniVal still records the raw string, so it can differ from what
                    // the combo shows.
                    cmbMA5_FTLB_04.SelectedValue = strValue; //Wert im Steuerelemnt setzen
                    // iniVal keeps the value exactly as read, so a later comparison can tell
                    // whether the user changed the field. It is set only when a row was found, so
                    // on the empty branch it keeps its previous content.
                    iniVal.MA5_FTLB_04 = strValue;
                }
                else
                {
                    // With no data the combo is cleared, and iniVal.MA5_FTLB_04 is left untouched.
                    cmbMA5_FTLB_04.SelectedIndex = -1; //Wert im Steuerelemnt setzen
                }

                //----------------------------------------------------------------------------------------------------
                // MDB-Disable

                foundValue = dt_EVA.Select("Column1 = 'MA5' AND Column2 = 'MDBD'"); //MDBD
                EnableDisableControlAndLabel(foundValue.Count(), lbl_MA5_MDBD_01, chkMA5_MDBD_01);
                // Convert.ToInt16 also rejects numbers outside the 16-bit range. For example,
                // "70000" throws OverflowException and ends the load through the catch, while "-1"
                // parses and shows as checked. Surrounding white space is accepted, so " 1 "
                // parses as 1, but iniVal keeps the padded text.
                if (foundValue.Count() > 0)
                {
                    DataRow row = foundValue[0];
                    // Index 3 of the row holds the first value after the record identifiers for
                    // MA5 records in this method.
                    strValue = row.ItemArray[3].ToString(); //Werte abholen
                    // The raw string is stored before the conversion below, so iniVal is already
                    // set even if that conversion throws.
                    iniVal.MA5_MDBD_01 = strValue;
                    // The text is parsed as a 16-bit integer and treated as a flag. Zero means
                    // unchecked and any other number means checked, so "0" gives false and "1" or
                    // "2" give true. An empty or non-numeric cell throws and ends the method
                    // through the catch.
                    chkMA5_MDBD_01.Checked = Convert.ToBoolean(Convert.ToInt16(strValue)); //Wert im Steuerelemnt setzen
                }
                else
                {
                    // With no data the box is unchecked, and iniVal.MA5_MDBD_01 keeps its previous
                    // value.
                    chkMA5_MDBD_01.Checked = false; //Wert im Steuerelemnt setzen
                }

                //----------------------------------------------------------------------------------------------------
                // DST

                foundValue = dt_EVA.Select("Column1 = 'MA5' AND Column2 = 'DST'"); //DST
                // DST, MDBD and CCRBLC each read index 3 of their own row and share no data. A
                // missing DST row unchecks only chkMA5_DST_01, and the two neighbouring flags keep
                // what their own sections set.
                EnableDisableControlAndLabel(foundValue.Count(), lbl_MA5_DST_01, chkMA5_DST_01);
                if (foundValue.Count() > 0)
                {
                    DataRow row = foundValue[0];
                    strValue = row.ItemArray[3].ToString(); //Werte abholen
                    // Because iniVal is written before the conversion, a cell such as "x" leaves
                    // iniVal.MA5_DST_01 at "x". The box keeps its previous Checked state, since
                    // the assignment below is never reached.
                    iniVal.MA5_DST_01 = strValue;
                    // This uses the same flag rule: zero means unchecked, any non-zero integer
                    // means checked, and non-numeric text throws.
                    chkMA5_DST_01.Checked = Convert.ToBoolean(Convert.ToInt16(strValue)); //Wert im Steuerelemnt setzen
                }
                else
                {
                    chkMA5_DST_01.Checked = false; //Wert im Steuerelemnt setzen
                }

                //----------------------------------------------------------------------------------------------------
                // CCRBLC-Disable

                foundValue = dt_EVA.Select("Column1 = 'MA5' AND Column2 = 'CCRBLC'"); //CCRBLC
                // The CCRBLC count is passed together with lbl_MA5_CCRBLC_01 and chkMA5_CCRBLC_01.
                // Its value comes from index 3 and follows the same order as DST: iniVal first,
                // then the check box.
                EnableDisableControlAndLabel(foundValue.Count(), lbl_MA5_CCRBLC_01, chkMA5_CCRBLC_01);
                if (foundValue.Count() > 0)
                {
                    DataRow row = foundValue[0];
                    strValue = row.ItemArray[3].ToString(); //Werte abholen
                    iniVal.MA5_CCRBLC_01 = strValue;
                    // Setting Checked raises the check box's CheckedChanged event only when the
                    // state actually changes. A reload that finds the same flag as before
                    // therefore raises no event for this box.
                    chkMA5_CCRBLC_01.Checked = Convert.ToBoolean(Convert.ToInt16(strValue)); //Wert im Steuerelemnt setzen
                }
                else
                {
                    // The else branch only unchecks the box. Whether it is also greyed out is
                    // decided by the helper call made before the branch.
                    chkMA5_CCRBLC_01.Checked = false; //Wert im Steuerelemnt setzen
                }

                //----------------------------------------------------------------------------------------------------
                // Idlekontakt-Disable

                foundValue = dt_EVA.Select("Column1 = 'MA5' AND Column2 = 'GW120'"); //Idlekontakt prüfen
                // The GW120 row is selected here and again for the bottle-full, MDB level and both
                // profile sections. All of them read the first match, so those five controls
                // always come from one row. That row must hold at least ten items, because index 9
                // is read later.
                EnableDisableControlAndLabel(foundValue.Count(), lbl_MA5_GW120_06, txtMA5_GW120_06);
                if (foundValue.Count() > 0)
                {
                    DataRow row = foundValue[0];
                    // Index 8 is shown as plain text with no conversion, so an empty cell simply
                    // shows an empty box.
                    strValue = row.ItemArray[8].ToString();  //Wert für Idlekontakt
                    iniVal.MA5_GW120_06 = strValue;
                    // The text box and iniVal.MA5_GW120_06 receive the same string. Right after
                    // loading, the box text and the initial value compare equal.
                    txtMA5_GW120_06.Text = strValue; //Wert im Steuerelemnt setzen
                }
                else
                {
                    // With no GW120 row the text box is emptied, but iniVal.MA5_GW120_06 is not
                    // assigned. It keeps whatever the new InitialValues object started with.
                    txtMA5_GW120_06.Text = ""; //Wert im Steuerelemnt setzen
                }
                //---------------
                foundValue = dt_EVA.Select("Column1 = 'ID4' "); //ID4
                // ID4 is matched by record type alone, and its value fills cmbID4_01 next to a
                // label named as an MA5 field. The trailing space inside the filter string is only
                // white space for the expression parser and does not change the comparison.
                EnableDisableControlAndLabel(foundValue.Count(), lbl_MA5_ID4_01, cmbID4_01);
                if (foundValue.Count() > 0)
                {
                    DataRow row = foundValue[0];
                    // ID4 rows are matched by Column1 alone, so index 2 holds the first value
                    // field, not index 3 as in MA5 rows.
                    strValue = row.ItemArray[2].ToString();  //Wert für ID4
                    iniVal.ID4_01 = strValue;
                    // The combo is set after iniVal.ID4_01. Any SelectedValueChanged handler that
                    // runs during this assignment therefore already sees the new raw text in
                    // iniVal.
                    cmbID4_01.SelectedValue = strValue; //Wert im Steuerelemnt setzen
                }
                else
                {
                    // The empty case passes the integer -1 through SelectedValue rather than using
                    // SelectedIndex as most combos here do. What the combo then shows depends on
                    // its data binding. The GW98 and bottle-full sections use the same form.
                    cmbID4_01.SelectedValue = -1; //Wert im Steuerelemnt setzen
                }

                //----------------------------------------------------------------------------------------------------
                // Leistungsabhängige Errorausgabe 

                foundValue = dt_EVA.Select("Column1 = 'MA5' AND Column2 = 'GW98'");   //Leistungsabhängige Errorausgabe prüfen
                // GW98 is read only from index 3 of its own row and is used by no other section in
                // this method.
                EnableDisableControlAndLabel(foundValue.Count(), lbl_MA5_GW98_01, cmbMA5_GW98_01);
                if (foundValue.Count() > 0)
                {
                    DataRow row = foundValue[0];
                    strValue = row.ItemArray[3].ToString();  //Wert für Leistungsabhängige Errorausgabe 
                    iniVal.MA5_GW98_01 = strValue;
                    // As with ID4, iniVal.MA5_GW98_01 is written just before the combo, so both
                    // hold the same text once the assignment has run.
                    cmbMA5_GW98_01.SelectedValue = strValue; //Wert im Steuerelemnt setzen
                }
                else
                {
                    cmbMA5_GW98_01.SelectedValue = -1; //Wert im Steuerelemnt setzen
                }

                //----------------------------------------------------------------------------------------------------
                // Flasche voll Meldung

                foundValue = dt_EVA.Select("Column1 = 'MA5' AND Column2 = 'GW120'");   //Flasche voll Meldung
                // Selecting GW120 again returns the same first row the idle contact section read,
                // because dt_EVA is not modified between the two calls.
                EnableDisableControlAndLabel(foundValue.Count(), lbl_MA5_GW120_07, cmbMA5_GW120_07);
                if (foundValue.Count() > 0)
                {
                    DataRow row = foundValue[0];
                    // This is the same GW120 row as the idle contact. Index 9 holds the
                    // bottle-full setting.
                    strValue = row.ItemArray[9].ToString();  //Wert für  Flasche voll Meldung 
                    iniVal.MA5_GW120_07 = strValue;
                    // The combo is assigned after iniVal here. By the time the combo raises a
                    // selection change event, iniVal.MA5_GW120_07 already holds the new text.
                    cmbMA5_GW120_07.SelectedValue = strValue; //Wert im Steuerelemnt setzen
                }
                else
                {
                    cmbMA5_GW120_07.SelectedValue = -1; //Wert im Steuerelemnt setzen
                }

                //----------------------------------------------------------------------------------------------------
                // Konfigurierbare Schaltzeit nach Idle

                foundValue = dt_EVA.Select("Column1 = 'MA5' AND Column2 = 'GW95'");   //Konfigurierbare Schaltzeit nach Idle
                // GW95 supplies two fields. Index 4 fills this text box and index 3 fills the
                // acknowledgement combo in the next section, so both depend on the same first GW95
                // row.
                EnableDisableControlAndLabel(foundValue.Count(), lbl_MA5_GW95_02, txtMA5_GW95_02);
                if (foundValue.Count() > 0)
                {
                    DataRow row = foundValue[0];
                    // Index 4 is copied as text without parsing. A non-numeric switching time
                    // therefore loads without error and appears unchanged in the box.
                    strValue = row.ItemArray[4].ToString();  //Wert für Schaltzeit nach Idle
                    iniVal.MA5_GW95_02 = strValue;
                    // The text is taken from iniVal, which was set on the line above, so it equals
                    // strValue.
                    txtMA5_GW95_02.Text = iniVal.MA5_GW95_02; //Wert im Steuerelemnt setzen                    
                }
                else
                {
                    // Only the text is cleared here. iniVal.MA5_GW95_02 is left at its starting
                    // value when no GW95 row exists.
                    txtMA5_GW95_02.Text = ""; //Wert im Steuerelemnt setzen
                }

                //----------------------------------------------------------------------------------------------------
                // Quittierung der Spulen

                foundValue = dt_EVA.Select("Column1 = 'MA5' AND Column2 = 'GW95'");   //Quittierung des Lampenfehlers
                // This section reselects the same GW95 row for the acknowledgement combo. Its
                // count matches the previous section, so both GW95 controls get the same count.
                EnableDisableControlAndLabel(foundValue.Count(), lbl_MA5_GW95_01, cmbMA5_GW95_01);
                if (foundValue.Count() > 0)
                {
                    DataRow row = foundValue[0];
                    strValue = row.ItemArray[3].ToString();  //Wert für Quittierung des Lampenfehlers 
                    // Unlike the text box above, this combo is set before iniVal. A selection
                    // change event raised by the assignment still sees iniVal.MA5_GW95_01 at the
                    // value the new InitialValues object began with.
                    cmbMA5_GW95_01.SelectedValue = strValue; //Wert im Steuerelemnt setzen
                    iniVal.MA5_GW95_01 = strValue;
                }
                else
                {
                    // SelectedIndex = -1 removes any selection whatever the combo's data source
                    // holds. That differs from the SelectedValue = -1 used for ID4, GW98 and the
                    // bottle-full combo.
                    cmbMA5_GW95_01.SelectedIndex = -1; //Wert im Steuerelemnt setzen
                }

                //----------------------------------------------------------------------------------------------------
                // Kreditanpassung

                foundValue = dt_EVA.Select("Column1 = 'MA5' AND Column2 = 'AWI'");   //Kreditanpassung
                // AWI holds two flags: index 4 for credit adjustment here and index 3 for the
                // exchange-rate setting in the next section. An unparsable index 4 throws before
                // index 3 is ever read.
                EnableDisableControlAndLabel(foundValue.Count(), lbl_MA5_AWI_02, chkMA5_AWI_02);
                if (foundValue.Count() > 0)
                {
                    DataRow row = foundValue[0];
                    strValue = row.ItemArray[4].ToString();  //Wert für Kreditanpassung
                    iniVal.MA5_AWI_02 = strValue;
                    // For example, a cell "0" unchecks the box and stores "0". A cell "1" checks
                    // it and stores "1".
                    chkMA5_AWI_02.Checked = Convert.ToBoolean(Convert.ToInt16(strValue)); //Wert im Steuerelemnt setzen
                }
                else
                {
                    chkMA5_AWI_02.Checked = false; //Wert im Steuerelemnt setzen
                }

                //----------------------------------------------------------------------------------------------------
                // Devisenwechselkurs und Devise Wechselgeld bei Datendownload einstellen

                foundValue = dt_EVA.Select("Column1 = 'MA5' AND Column2 = 'AWI'");   //Devisenwechselkurs und Devise Wechselgeld bei Datendownload einstellen
                // This is the same AWI row as above, read again so the exchange-rate flag at index
                // 3 gets its own count and control pair.
                EnableDisableControlAndLabel(foundValue.Count(), lbl_MA5_AWI_01, chkMA5_AWI_01);
                if (foundValue.Count() > 0)
                {
                    DataRow row = foundValue[0];
                    strValue = row.ItemArray[3].ToString();  //Wert für Devisenwechselkurs
                    iniVal.MA5_AWI_01 = strValue;
                    // The raw text is stored before the conversion, as in the credit adjustment
                    // flag, so iniVal.MA5_AWI_01 is set even when parsing fails.
                    chkMA5_AWI_01.Checked = Convert.ToBoolean(Convert.ToInt16(strValue)); //Wert im Steuerelemnt setzen
                }
                else
                {
                    chkMA5_AWI_01.Checked = false; //Wert im Steuerelemnt setzen
                }

                //----------------------------------------------------------------------------------------------------
                // BA1-Version

                foundValue = dt_EVA.Select("Column1 = 'BA1'");   //Modulversion
                // The version labels are not passed to EnableDisableControlAndLabel. Enabled and
                // Text are set directly on the one label, and there is no separate value control.
                if (foundValue.Count() > 0)
                {
                    lblBA1_01.Enabled = true;
                    DataRow row = foundValue[0];
                    // Two cells are joined with " / ". For example, cells "1.2" and "A7" give "1.2
                    // / A7". An empty cell still leaves the separator in place.
                    strValue = row.ItemArray[2].ToString() + " / " + row.ItemArray[3].ToString();  //Wert für Modulversion
                    // The joined text is what goes into iniVal.BA1_01, so iniVal holds the
                    // combined string and not the two separate cells.
                    lblBA1_01.Text = strValue; //Wert im Steuerelemnt setzen
                    iniVal.BA1_01 = strValue;
                }
                else
                {
                    // With no BA1 row the label is disabled and blanked, and iniVal.BA1_01 is not
                    // assigned.
                    lblBA1_01.Enabled = false;
                    lblBA1_01.Text = ""; //Wert im Steuerelemnt setzen
                }

                //----------------------------------------------------------------------------------------------------
                // CA1-Version

                foundValue = dt_EVA.Select("Column1 = 'CA1'");   //Modulversion
                // CA1 uses the same two-cell format as BA1, from indexes 2 and 3. For example,
                // cells "3.0" and "B" give "3.0 / B".
                if (foundValue.Count() > 0)
                {
                    lblCA1_01.Enabled = true;
                    DataRow row = foundValue[0];
                    strValue = row.ItemArray[2].ToString() + " / " + row.ItemArray[3].ToString();  //Wert für Modulversion
                    lblCA1_01.Text = strValue; //Wert im Steuerelemnt setzen
                    iniVal.CA1_01 = strValue;
                }
                else
                {
                    lblCA1_01.Enabled = false;
                    lblCA1_01.Text = ""; //Wert im Steuerelemnt setzen
                }

                //----------------------------------------------------------------------------------------------------
                // VenCube-Firmware

                foundValue = dt_EVA.Select("Column1 = 'CA15'");   //Modulversion
                // CA15 reads one cell at index 2, so its row needs only three items. It follows
                // the same enable-and-blank pattern as the two version labels above.
                if (foundValue.Count() > 0)
                {
                    lblCA15_01.Enabled = true;
                    DataRow row = foundValue[0];
                    // Unlike BA1 and CA1, only index 2 is shown for CA15, with no second part.
                    strValue = row.ItemArray[2].ToString();  //Wert für Modulversion
                    lblCA15_01.Text = strValue; //Wert im Steuerelemnt setzen
                    iniVal.CA15_01 = strValue;
                }
                else
                {
                    lblCA15_01.Enabled = false;
                    lblCA15_01.Text = ""; //Wert im Steuerelemnt setzen
                }

                //----------------------------------------------------------------------------------------------------
                // Messages

                foundValue = dt_EVA.Select("Column1 = 'MA5' AND Column2 = 'GW73'");   //Messages
                // GW73 follows the combo pattern used for CLID, CCEF, DEV and GW110. Index 3 of
                // its own row is assigned to the combo first and to iniVal afterwards.
                EnableDisableControlAndLabel(foundValue.Count(), lbl_MA5_GW73_01, cmbMA5_GW73_01);
                if (foundValue.Count() > 0)
                {
                    DataRow row = foundValue[0];
                    strValue = row.ItemArray[3].ToString();  //Wert für GW73
                    // If the conversion-free assignment here raises a selection event,
                    // iniVal.MA5_GW73_01 still holds its starting value at that moment, because it
                    // is written on the next line.
                    cmbMA5_GW73_01.SelectedValue = strValue; //Wert im Steuerelemnt setzen
                    iniVal.MA5_GW73_01 = strValue;
                }
                else
                {
                    cmbMA5_GW73_01.SelectedIndex = -1; //Wert im Steuerelemnt setzen
                }

                //----------------------------------------------------------------------------------------------------
                // Nutzung aller 7 Lampenplätze (StA 10 / chkMA5_KEY_01 - StE 5 / chkMA5_KEY_07)

                foundValue = dt_EVA.Select("Column1 = 'MA5' AND Column2 = 'KEY'");   //Nutzung aller 7 Lampenplätze
                // The KEY section enables and fills its seven check boxes itself instead of
                // calling EnableDisableControlAndLabel, and no label is involved. The boxes read
                // consecutive indexes 3 to 9 of one row, so the row must hold at least ten items.
                if (foundValue.Count() > 0)
                {
                    //----------------------------------------
                    //bei Status Taster 10
                    chkMA5_KEY_01.Enabled = true;
                    // All seven boxes are enabled together as soon as the row exists, whether or
                    // not each cell holds a value.
                    chkMA5_KEY_02.Enabled = true;
                    chkMA5_KEY_03.Enabled = true;
                    chkMA5_KEY_04.Enabled = true;
                    chkMA5_KEY_05.Enabled = true;
                    chkMA5_KEY_06.Enabled = true;
                    chkMA5_KEY_07.Enabled = true;

                    // Only the first KEY row is read.
                    DataRow row = foundValue[0];
                    //Wert abholen
                    strValue = row.ItemArray[3].ToString();
                    // An empty cell is not converted, so it cannot throw here. The box is shown
                    // checked, while iniVal gets "-1" instead of the empty text. Any other text
                    // goes through the usual integer flag rule.
                    if (strValue == string.Empty) //wenn leer dann 1 schreiben und Steuerelement aktiveren
                    {
                        // The stored "-1" would itself read as checked under the integer flag
                        // rule, since -1 is non-zero. iniVal and the checked box therefore agree,
                        // even though the text differs from the empty cell.
                        iniVal.MA5_KEY_01 = "-1";
                        // Converting the literal "1" always yields true.
                        chkMA5_KEY_01.Checked = Convert.ToBoolean(Convert.ToInt16("1")); //Wert im Steuerelemnt setzen
                    }
                    else
                    {
                        // For a non-empty cell, iniVal holds the raw text and the box shows zero
                        // as unchecked, non-zero as checked.
                        iniVal.MA5_KEY_01 = strValue;
                        // If this conversion throws, boxes 02 to 07 are already enabled but keep
                        // their previous Checked state, and their iniVal fields stay unset.
                        chkMA5_KEY_01.Checked = Convert.ToBoolean(Convert.ToInt16(strValue)); //Wert im Steuerelemnt setzen             
                    }

                    //Wert abholen
                    strValue = row.ItemArray[4].ToString();
                    // This follows the same empty-cell rule as box 01: the box is checked and
                    // iniVal is "-1".
                    if (strValue == string.Empty) //wenn leer dann 1 schreiben
                    {
                        iniVal.MA5_KEY_02 = "-1";
                        chkMA5_KEY_02.Checked = Convert.ToBoolean(Convert.ToInt16("1")); //Wert im Steuerelemnt setzen
                    }
                    else
                    {
                        iniVal.MA5_KEY_02 = strValue;
                        // Index 4 maps to box 02. Throughout this section the item index is the
                        // box number plus 2, so box 07 reads index 9.
                        chkMA5_KEY_02.Checked = Convert.ToBoolean(Convert.ToInt16(strValue)); //Wert im Steuerelemnt setzen            
                    }

                    //Wert abholen
                    strValue = row.ItemArray[5].ToString();
                    // This follows the same empty-cell rule: the box is checked and iniVal is
                    // "-1".
                    if (strValue == string.Empty) //wenn leer dann 1 schreiben
                    {
                        iniVal.MA5_KEY_03 = "-1";
                        chkMA5_KEY_03.Checked = Convert.ToBoolean(Convert.ToInt16("1")); //Wert im Steuerelemnt setzen
                    }
                    else
                    {
                        iniVal.MA5_KEY_03 = strValue;
                        // Box 03 reads index 5. A value such as "2" checks it and is stored as
                        // "2", not normalised to "1".
                        chkMA5_KEY_03.Checked = Convert.ToBoolean(Convert.ToInt16(strValue)); //Wert im Steuerelemnt setzen
                    }

                    //Wert abholen
                    strValue = row.ItemArray[6].ToString();
                    // This follows the same empty-cell rule: the box is checked and iniVal is
                    // "-1".
                    if (strValue == string.Empty) //wenn leer dann 1 schreiben
                    {
                        iniVal.MA5_KEY_04 = "-1";
                        chkMA5_KEY_04.Checked = Convert.ToBoolean(Convert.ToInt16("1")); //Wert im Steuerelemnt setzen
                    }
                    else
                    {
                        iniVal.MA5_KEY_04 = strValue;
                        // Box 04 reads index 6. A conversion failure here leaves boxes 05 to 07
                        // enabled but with their previous Checked values.
                        chkMA5_KEY_04.Checked = Convert.ToBoolean(Convert.ToInt16(strValue)); //Wert im Steuerelemnt setzen
                    }

                    //Wert abholen
                    strValue = row.ItemArray[7].ToString();
                    // This follows the same empty-cell rule: the box is checked and iniVal is
                    // "-1".
                    if (strValue == string.Empty) //wenn leer dann 1 schreiben
                    {
                        iniVal.MA5_KEY_05 = "-1";
                        chkMA5_KEY_05.Checked = Convert.ToBoolean(Convert.ToInt16("1")); //Wert im Steuerelemnt setzen
                    }
                    else
                    {
                        iniVal.MA5_KEY_05 = strValue;
                        // Box 05 reads index 7, under the same empty-cell and flag rules as the
                        // boxes before it.
                        chkMA5_KEY_05.Checked = Convert.ToBoolean(Convert.ToInt16(strValue)); //Wert im Steuerelemnt setzen
                    }

                    //Wert abholen
                    strValue = row.ItemArray[8].ToString();
                    // This follows the same empty-cell rule: the box is checked and iniVal is
                    // "-1".
                    if (strValue == string.Empty) //wenn leer dann 1 schreiben
                    {
                        iniVal.MA5_KEY_06 = "-1";
                        chkMA5_KEY_06.Checked = Convert.ToBoolean(Convert.ToInt16("1")); //Wert im Steuerelemnt setzen
                    }
                    else
                    {
                        iniVal.MA5_KEY_06 = strValue;
                        // Box 06 reads index 8. A blank cell here is handled by the empty-cell
                        // branch and does not throw.
                        chkMA5_KEY_06.Checked = Convert.ToBoolean(Convert.ToInt16(strValue)); //Wert im Steuerelemnt setzen
                    }

                    //Wert abholen
                    strValue = row.ItemArray[9].ToString();
                    // This follows the same empty-cell rule: the box is checked and iniVal is
                    // "-1".
                    if (strValue == string.Empty) //wenn leer dann 1 schreiben
                    {
                        iniVal.MA5_KEY_07 = "-1";
                        chkMA5_KEY_07.Checked = Convert.ToBoolean(Convert.ToInt16("1")); //Wert im Steuerelemnt setzen
                    }
                    else
                    {
                        iniVal.MA5_KEY_07 = strValue;
                        // Box 07 reads index 9, the last item this section needs from the KEY row.
                        chkMA5_KEY_07.Checked = Convert.ToBoolean(Convert.ToInt16(strValue)); //Wert im Steuerelemnt setzen
                    }
                }
                else
                {
                    //Wert im Steuerelement aktiveren
                    chkMA5_KEY_01.Checked = false;
                    // Without a KEY row, all seven boxes are cleared first and then disabled.
                    // Their iniVal fields are not touched.
                    chkMA5_KEY_02.Checked = false;
                    // The unchecking is written out for each box. Each assignment can raise that
                    // box's CheckedChanged event if the box was checked before.
                    chkMA5_KEY_03.Checked = false;
                    chkMA5_KEY_04.Checked = false;
                    chkMA5_KEY_05.Checked = false;
                    chkMA5_KEY_06.Checked = false;
                    chkMA5_KEY_07.Checked = false;
                    //bei Status Taster 10
                    chkMA5_KEY_01.Enabled = false;
                    // Every box is disabled after all of them have been unchecked, so no box is
                    // disabled while still showing a stale checked state.
                    chkMA5_KEY_02.Enabled = false;
                    chkMA5_KEY_03.Enabled = false;
                    chkMA5_KEY_04.Enabled = false;
                    chkMA5_KEY_05.Enabled = false;
                    chkMA5_KEY_06.Enabled = false;
                    chkMA5_KEY_07.Enabled = false;
                }

                //----------------------------------------------------------------------------------------------------
                // FTLB-Maschinenart

                foundValue = dt_EVA.Select("Column1 = 'MA5' AND Column2 = 'FTLB'");   //FTLB STüne 3
                // FTLB is selected again without the Column6 condition used for the language
                // combo. These three fields appear whenever any MA5/FTLB row exists.
                EnableDisableControlAndLabel(foundValue.Count(), lbl_MA5_FTLB_01, txtMA5_FTLB_01);
                if (foundValue.Count() > 0)
                {
                    DataRow row = foundValue[0];
                    // Index 3 is shown as plain text, with no numeric parsing, so any machine-type
                    // text loads as it is.
                    strValue = row.ItemArray[3].ToString();  //Wert für Maschinenart
                    txtMA5_FTLB_01.Text = strValue; //Wert im Steuerelemnt setzen
                    iniVal.MA5_FTLB_01 = strValue;
                }
                else
                {
                    // With no FTLB row the box is emptied and iniVal.MA5_FTLB_01 keeps its
                    // starting value.
                    txtMA5_FTLB_01.Text = ""; //Wert im Steuerelemnt setzen
                }

                //----------------------------------------------------------------------------------------------------
                // FTLB-Early Warning Lampe

                foundValue = dt_EVA.Select("Column1 = 'MA5' AND Column2 = 'FTLB'");   //FTLB STüne 4
                EnableDisableControlAndLabel(foundValue.Count(), lbl_MA5_FTLB_02, chkMA5_FTLB_02);
                if (foundValue.Count() > 0)
                {
                    DataRow row = foundValue[0];
                    strValue = row.ItemArray[4].ToString();  //Wert für FTLB STüne 4
                    // The raw string is kept before the flag conversion, which throws on an empty
                    // cell.
                    iniVal.MA5_FTLB_02 = strValue;
                    chkMA5_FTLB_02.Checked = Convert.ToBoolean(Convert.ToInt16(strValue)); //Wert im Steuerelemnt setzen
                }
                else
                {
                    chkMA5_FTLB_02.Checked = false; //Wert im Steuerelemnt setzen
                }

                //----------------------------------------------------------------------------------------------------
                // FTLB-Kalibrierung

                foundValue = dt_EVA.Select("Column1 = 'MA5' AND Column2 = 'FTLB'");   //FTLB STüne 5
                // Index 5 of the same FTLB row sets the calibration flag. Together with the
                // machine type at index 3, early warning at 4 and language at 6, the FTLB fields
                // cover indexes 3 to 6.
                EnableDisableControlAndLabel(foundValue.Count(), lbl_MA5_FTLB_03, chkMA5_FTLB_03);
                if (foundValue.Count() > 0)
                {
                    DataRow row = foundValue[0];
                    strValue = row.ItemArray[5].ToString();  //Wert für Kalibrierung
                    iniVal.MA5_FTLB_03 = strValue;
                    // The calibration flag follows the integer flag rule. For example, "0" gives
                    // an unchecked box and iniVal "0".
                    chkMA5_FTLB_03.Checked = Convert.ToBoolean(Convert.ToInt16(strValue)); //Wert im Steuerelemnt setzen
                }
                else
                {
                    chkMA5_FTLB_03.Checked = false; //Wert im Steuerelemnt setzen
                }

                //----------------------------------------------------------------------------------------------------
                // CLID-Firmwaresignal

                foundValue = dt_EVA.Select("Column1 = 'MA5' AND Column2 = 'CLID'");   //CLID-Firmwaresignal
                // CLID, CCEF, DEV and GW110 follow one pattern. Index 3 of their own row goes to a
                // combo first and then to iniVal, and the empty case clears the combo through
                // SelectedIndex.
                EnableDisableControlAndLabel(foundValue.Count(), lbl_MA5_CLID_01, cmbMA5_CLID_01);
                if (foundValue.Count() > 0)
                {
                    DataRow row = foundValue[0];
                    strValue = row.ItemArray[3].ToString();  //Wert für CLID-Firmwaresignal
                    cmbMA5_CLID_01.SelectedValue = strValue; //Wert im Steuerelemnt setzen
                    iniVal.MA5_CLID_01 = strValue;
                }
                else
                {
                    cmbMA5_CLID_01.SelectedIndex = -1; //Wert im Steuerelemnt setzen
                }

                //----------------------------------------------------------------------------------------------------
                // CCEF-PW4-Fehlercode

                foundValue = dt_EVA.Select("Column1 = 'MA5' AND Column2 = 'CCEF'");   //CCEF-PW4-Fehlercode
                // CCEF has its own row and does not depend on CLID. Either can be present while
                // the other is disabled.
                EnableDisableControlAndLabel(foundValue.Count(), lbl_MA5_CCEF_01, cmbMA5_CCEF_01);
                if (foundValue.Count() > 0)
                {
                    DataRow row = foundValue[0];
                    strValue = row.ItemArray[3].ToString();  //Wert für CCEF-PW4-Fehlercode
                    cmbMA5_CCEF_01.SelectedValue = strValue; //Wert im Steuerelemnt setzen
                    iniVal.MA5_CCEF_01 = strValue;
                }
                else
                {
                    cmbMA5_CCEF_01.SelectedIndex = -1; //Wert im Steuerelemnt setzen
                }

                //----------------------------------------------------------------------------------------------------
                // DEV-Prepaid

                foundValue = dt_EVA.Select("Column1 = 'MA5' AND Column2 = 'DEV'");   //DEV-Prepaid
                // The DEV row is independent of the other combos and reads only index 3.
                EnableDisableControlAndLabel(foundValue.Count(), lbl_MA5_DEV_01, cmbMA5_DEV_01);
                if (foundValue.Count() > 0)
                {
                    DataRow row = foundValue[0];
                    strValue = row.ItemArray[3].ToString();  //Wert für DEV-Prepaid
                    cmbMA5_DEV_01.SelectedValue = strValue; //Wert im Steuerelemnt setzen
                    iniVal.MA5_DEV_01 = strValue;
                }
                else
                {
                    cmbMA5_DEV_01.SelectedIndex = -1; //Wert im Steuerelemnt setzen
                }

                //----------------------------------------------------------------------------------------------------
                // GW110-Prepaidstatus

                foundValue = dt_EVA.Select("Column1 = 'MA5' AND Column2 = 'GW110'");   //GW110-Prepaidstatus
                // GW110 follows the same combo pattern as DEV, reading only index 3 of its own
                // row.
                EnableDisableControlAndLabel(foundValue.Count(), lbl_MA5_GW110_01, cmbMA5_GW110_01);
                if (foundValue.Count() > 0)
                {
                    DataRow row = foundValue[0];
                    strValue = row.ItemArray[3].ToString();  //Wert für GW110-Prepaidstatus
                    cmbMA5_GW110_01.SelectedValue = strValue; //Wert im Steuerelemnt setzen
                    iniVal.MA5_GW110_01 = strValue;
                }
                else
                {
                    cmbMA5_GW110_01.SelectedIndex = -1; //Wert im Steuerelemnt setzen
                }

                //----------------------------------------------------------------------------------------------------
                // KSPL-(Tastatur)Ziffernblockverrieglung

                foundValue = dt_EVA.Select("Column1 = 'MA5' AND Column2 = 'KSPL'"); //KSPL-(Tastatur)Ziffernblockverrieglung
                // The six KSPL boxes map to indexes 3 through 8 of the first MA5/KSPL row.
                if (foundValue.Count() > 0)
                {
                    //bei Status Taster 6
                    chkMA5_KSPL_01.Enabled = true;
                    chkMA5_KSPL_02.Enabled = true;
                    chkMA5_KSPL_03.Enabled = true;
                    chkMA5_KSPL_04.Enabled = true;
                    chkMA5_KSPL_05.Enabled = true;
                    chkMA5_KSPL_06.Enabled = true;

                    // The KSPL row must hold at least nine items for indexes 3 to 8. A shorter row
                    // throws IndexOutOfRangeException after all six boxes have already been
                    // enabled.
                    DataRow row = foundValue[0];
                    //Wert abholen
                    strValue = row.ItemArray[3].ToString();
                    // Unlike KEY, an empty KSPL cell is not handled specially. The conversion
                    // throws and the catch skips every later section.
                    iniVal.MA5_KSPL_01 = strValue;
                    // A failure on box 01 leaves boxes 02 to 06 enabled with their previous
                    // Checked state. Their iniVal fields also keep their starting values.
                    chkMA5_KSPL_01.Checked = Convert.ToBoolean(Convert.ToInt16(strValue)); //Wert im Steuerelemnt setzen             
                    //Wert abholen
                    strValue = row.ItemArray[4].ToString();
                    iniVal.MA5_KSPL_02 = strValue;
                    // Each later box reads the next index, from box 02 at index 4 up to box 06 at
                    // index 8.
                    chkMA5_KSPL_02.Checked = Convert.ToBoolean(Convert.ToInt16(strValue)); //Wert im Steuerelemnt setzen 
                    //Wert abholen
                    strValue = row.ItemArray[5].ToString();
                    iniVal.MA5_KSPL_03 = strValue;
                    chkMA5_KSPL_03.Checked = Convert.ToBoolean(Convert.ToInt16(strValue)); //Wert im Steuerelemnt setzen 
                    //Wert abholen
                    strValue = row.ItemArray[6].ToString();
                    iniVal.MA5_KSPL_04 = strValue;
                    chkMA5_KSPL_04.Checked = Convert.ToBoolean(Convert.ToInt16(strValue)); //Wert im Steuerelemnt setzen 
                    //Wert abholen
                    strValue = row.ItemArray[7].ToString();
                    iniVal.MA5_KSPL_05 = strValue;
                    chkMA5_KSPL_05.Checked = Convert.ToBoolean(Convert.ToInt16(strValue)); //Wert im Steuerelemnt setzen 
                    //Wert abholen
                    strValue = row.ItemArray[8].ToString();
                    iniVal.MA5_KSPL_06 = strValue;
                    chkMA5_KSPL_06.Checked = Convert.ToBoolean(Convert.ToInt16(strValue)); //Wert im Steuerelemnt setzen 
                }
                else
                {
                    //Wert im Steuerelement aktiveren
                    chkMA5_KSPL_01.Checked = false;
                    // Without a KSPL row, all six boxes are unchecked and disabled, and their
                    // iniVal fields keep their old content.
                    chkMA5_KSPL_02.Checked = false;
                    // As in the KEY section, every box is unchecked before any of them is
                    // disabled.
                    chkMA5_KSPL_03.Checked = false;
                    chkMA5_KSPL_04.Checked = false;
                    chkMA5_KSPL_05.Checked = false;
                    chkMA5_KSPL_06.Checked = false;
                    //bei Keypad closing
                    chkMA5_KSPL_01.Enabled = false;
                    chkMA5_KSPL_02.Enabled = false;
                    chkMA5_KSPL_03.Enabled = false;
                    chkMA5_KSPL_04.Enabled = false;
                    chkMA5_KSPL_05.Enabled = false;
                    chkMA5_KSPL_06.Enabled = false;
                }

                //----------------------------------------------------------------------------------------------------
                // KSK-Controlsum

                foundValue = dt_EVA.Select("Column1 = 'MA5' AND Column2 = 'KSK'");   //KSK-Controlsum
                // The amount text box is handled before the KSK flag. A conversion error here
                // skips the flag and every later section.
                EnableDisableControlAndLabel(foundValue.Count(), lbl_MA5_KSK_02, txtMA5_KSK_02);
                if (foundValue.Count() > 0)
                {
                    DataRow row = foundValue[0];
                    // The KSK amount is converted only when index 4 is non-blank after trimming.
                    // If the row exists but the cell is blank, the text box keeps its previous
                    // text and iniVal.MA5_KSK_02 is not set.
                    if (row[4].ToString().Trim() != "")
                    {
                        //Wert für KSK-Controlsum
                        strValue = row.ItemArray[4].ToString();
                        // The stored value is in cents and is divided by 100 for display. For
                        // example, "250" shows as 2.50 and "5" as 0.05. Convert.ToDecimal and the
                        // "0.00" format both use the current culture, so the decimal separator
                        // follows the Windows settings.
                        decimal newAmount = Convert.ToDecimal(strValue) / 100;
                        // Negative cents keep their sign. For example, "-75" shows as -0.75. The
                        // text stored in iniVal is the original, untrimmed cell, so " 250" stays "
                        // 250" there while the box shows 2.50.
                        txtMA5_KSK_02.Text = newAmount.ToString("0.00"); //Wert im Steuerelemnt setzen
                        // iniVal keeps the cent string, such as "250", not the displayed 2.50, so
                        // later comparisons need to convert back to cents.
                        iniVal.MA5_KSK_02 = strValue;
                    }
                }
                else
                {
                    txtMA5_KSK_02.Text = ""; //Wert im Steuerelemnt setzen
                }

                // The KSK row is selected again for the flag at index 3.
                foundValue = dt_EVA.Select("Column1 = 'MA5' AND Column2 = 'KSK'");   //KSK-Controlsum
                // The flag control pair is passed the same count as the amount pair above, since
                // both come from the same KSK selection.
                EnableDisableControlAndLabel(foundValue.Count(), lbl_MA5_KSK_01, chkMA5_KSK_01);
                if (foundValue.Count() > 0)
                {
                    DataRow row = foundValue[0];
                    strValue = row.ItemArray[3].ToString();  //Wert für KSK-Controlsum
                    iniVal.MA5_KSK_01 = strValue;
                    // The flag at index 3 is stored before it is parsed. A non-numeric flag
                    // therefore leaves iniVal.MA5_KSK_01 set and the box unchanged.
                    chkMA5_KSK_01.Checked = Convert.ToBoolean(Convert.ToInt16(strValue)); //Wert im Steuerelemnt setzen
                }
                else
                {
                    chkMA5_KSK_01.Checked = false; //Wert im Steuerelemnt setzen
                }

                //----------------------------------------------------------------------------------------------------
                // OTRA-Abschaltung der optionalen kundenspezifischen Erweiterungen

                foundValue = dt_EVA.Select("Column1 = 'MA5' AND Column2 = 'OTRA'");   //OTRA-Abschaltung der optionalen kundenspezifischen Erweiterungen
                // OTRA reads index 3 of its own row under the same flag rule.
                EnableDisableControlAndLabel(foundValue.Count(), lbl_MA5_OTRA_01, chkMA5_OTRA_01);
                if (foundValue.Count() > 0)
                {
                    DataRow row = foundValue[0];
                    strValue = row.ItemArray[3].ToString();  //Wert für OTRA-Abschaltung der optionalen kundenspezifischen Erweiterungen
                    iniVal.MA5_OTRA_01 = strValue;
                    chkMA5_OTRA_01.Checked = Convert.ToBoolean(Convert.ToInt16(strValue)); //Wert im Steuerelemnt setzen
                }
                else
                {
                    chkMA5_OTRA_01.Checked = false; //Wert im Steuerelemnt setzen
                }

                //----------------------------------------------------------------------------------------------------
                // DA1-Produkttyp

                foundValue = dt_EVA.Select("Column1 = 'DA1'");   //DA1-Produkttyp
                // DA1 is matched by record type alone, and its label is enabled directly, like the
                // version labels.
                if (foundValue.Count() > 0)
                {
                    lblDA1.Enabled = true;
                    DataRow row = foundValue[0];
                    // The three cells are trimmed and joined by single spaces. For example, "AB ",
                    // " 12" and "X" give "AB 12 X". Empty cells leave doubled spaces.
                    strValue = row.ItemArray[3].ToString().Trim() + " " +
                        row.ItemArray[4].ToString().Trim() + " " +
                        row.ItemArray[5].ToString().Trim();  //Wert für DA1-Produkttyp
                    // iniVal.DA1_01_02_03 holds the joined display text, not the three separate
                    // cells.
                    iniVal.DA1_01_02_03 = strValue;
                    lblDA1.Text = strValue; //Wert im Steuerelemnt setzen
                }
                else
                {
                    lblDA1.Enabled = false;
                    // With no DA1 row the label shows "nicht verfügbar" instead of an empty text,
                    // and iniVal.DA1_01_02_03 is unchanged.
                    lblDA1.Text = "nicht verfügbar"; //Wert im Steuerelemnt setzen
                }

                //----------------------------------------------------------------------------------------------------
                // AC-Produkttyp

                foundValue = dt_EVA.Select("Column1 = 'MA5' AND Column2 = 'AUTOMAT'");   //AC-Produkttyp
                // AUTOMAT uses the same three indexes, 3 to 5, as DA1, but separates them with
                // line breaks instead of spaces.
                if (foundValue.Count() > 0)
                {
                    lblMA5_AUTOMAT_03.Enabled = true;
                    DataRow row = foundValue[0];
                    // The three trimmed cells go on separate lines of the label, joined by
                    // Environment.NewLine.
                    strValue = row.ItemArray[3].ToString().Trim() + Environment.NewLine +
                        row.ItemArray[4].ToString().Trim() + Environment.NewLine +
                        row.ItemArray[5].ToString().Trim();  //Wert für AC-Produkttyp
                    // Trimming happens before joining. Blank cells still leave their line breaks,
                    // so an empty middle cell gives an empty second line.
                    iniVal.MA5_AUTOMAT_03 = strValue;
                    lblMA5_AUTOMAT_03.Text = strValue; //Wert im Steuerelemnt setzen
                }
                else
                {
                    lblMA5_AUTOMAT_03.Enabled = false;
                    // The same "nicht verfügbar" text as DA1 is shown when no AUTOMAT row exists,
                    // and iniVal.MA5_AUTOMAT_03 is not assigned.
                    lblMA5_AUTOMAT_03.Text = "nicht verfügbar"; //Wert im Steuerelemnt setzen
                }

                //----------------------------------------------------------------------------------------------------
                // CGW-Coregateway kontrollieren

                foundValue = dt_EVA.Select("Column1 = 'MA5' AND Column2 = 'CGW'");   //CGW-Coregateway kontrollieren
                // CGW is not passed to EnableDisableControlAndLabel. The check box's Enabled state
                // is set directly on each branch.
                if (foundValue.Count() > 0)
                {
                    // The CGW box is enabled directly, without a separate label.
                    chkMA5_CGW_01.Enabled = true;
                    DataRow row = foundValue[0];
                    strValue = row.ItemArray[3].ToString();  //Wert für CGW-Coregateway kontrollieren
                    iniVal.MA5_CGW_01 = strValue;
                    chkMA5_CGW_01.Checked = Convert.ToBoolean(Convert.ToInt16(strValue)); //Wert im Steuerelemnt setzen  
                }
                else
                {
                    // On the empty branch the box is disabled before it is unchecked. On the
                    // filled branch it is enabled before the value is applied.
                    chkMA5_CGW_01.Enabled = false;
                    chkMA5_CGW_01.Checked = false; //Wert im Steuerelemnt setzen  
                }

                //----------------------------------------------------------------------------------------------------
                // GW112-Konfigurierbarer Gutschriftstext - 0. Eintrag

                foundValue = dt_EVA.Select("Column1 = 'MA5' AND Column2 = 'GW112' AND Column3 = '0'");   //GW112-Konfigurierbarer Gutschriftstext
                // The extra Column3 = '0' condition loads only entry 0 of GW112. Other GW112
                // entries are never selected in this method.
                EnableDisableControlAndLabel(foundValue.Count(), lbl_MA5_GW112_0_02, txtMA5_GW112_0_02);
                if (foundValue.Count() > 0)
                {
                    DataRow row = foundValue[0];
                    // Index 4 selects how index 5 is shown. "1" means a cent amount shown with two
                    // decimals, so "150" shows as 1.50. "2" means a plain number shown as is.
                    if (row[4].ToString() == "1") //Fixer Währungsbetrag
                    {
                        //Wert für GW112-Konfigurierbarer Gutschriftstext
                        strValue = row.ItemArray[5].ToString();
                        // Convert.ToDecimal throws on an empty amount. A type code of "1" with a
                        // blank index 5 therefore ends the load through the catch.
                        decimal newAmount = Convert.ToDecimal(strValue) / 100;
                        txtMA5_GW112_0_02.Text = newAmount.ToString("0.00");
                        iniVal.MA5_GW112_0_02 = strValue;
                    }
                    else if (row[4].ToString() == "2") //Nummer
                    {
                        //Wert für GW112-Konfigurierbarer Gutschriftstext
                        strValue = row.ItemArray[5].ToString();
                        // In number mode the text is taken without conversion.
                        txtMA5_GW112_0_02.Text = strValue;
                        // A type code other than "1" or "2", including an empty one, sets neither
                        // the text nor iniVal.MA5_GW112_0_02. The box keeps its previous text.
                        iniVal.MA5_GW112_0_02 = strValue;
                    }
                }
                else
                {
                    txtMA5_GW112_0_02.Text = ""; //Wert im Steuerelemnt setzen
                }

                // Entry 0 is selected again so its type combo gets its own count and control pair.
                foundValue = dt_EVA.Select("Column1 = 'MA5' AND Column2 = 'GW112' AND Column3 = '0'");   //GW112-Konfigurierbarer Gutschriftstext
                EnableDisableControlAndLabel(foundValue.Count(), lbl_MA5_GW112_0_01, cmbMA5_GW112_0_01);
                if (foundValue.Count() > 0)
                {
                    DataRow row = foundValue[0];
                    // The same index 4 type code also sets the type combo for entry 0.
                    strValue = row.ItemArray[4].ToString();  //Wert für 0. Eintrag
                    // The type combo is set before iniVal, so a selection event raised here still
                    // sees the starting value of iniVal.MA5_GW112_0_01.
                    cmbMA5_GW112_0_01.SelectedValue = strValue; //Wert im Steuerelemnt setzen
                    iniVal.MA5_GW112_0_01 = strValue;
                }
                else
                {
                    cmbMA5_GW112_0_01.SelectedIndex = -1; //Wert im Steuerelemnt setzen
                }

                //----------------------------------------------------------------------------------------------------
                // MDB Level

                foundValue = dt_EVA.Select("Column1 = 'MA5' AND Column2 = 'GW120'");   //Auswahl Level
                // The MDB level comes from index 6 of the shared GW120 row, so it shares its row
                // with the idle contact and the two profile combos.
                EnableDisableControlAndLabel(foundValue.Count(), lbl_MDB_Level, cmbMDB_Level);
                if (foundValue.Count() > 0)
                {
                    DataRow row = foundValue[0];
                    // The MDB level is read from index 6 of the GW120 row.
                    strValue = row.ItemArray[6].ToString();  //Wert für Auswahl Level
                    cmbMDB_Level.SelectedValue = strValue; //Wert im Steuerelemnt setzen
                    iniVal.MDB_Level = strValue;
                }
                else
                {
                    cmbMDB_Level.SelectedIndex = -1; //Wert im Steuerelemnt setzen
                }


                //----------------------------------------------------------------------------------------------------
                // Automatenprofil

                foundValue = dt_EVA.Select("Column1 = 'MA5' AND Column2 = 'GW120'");   //Automatenprofil-Name/Standort
                // The first profile combo uses index 3 of the same GW120 row.
                EnableDisableControlAndLabel(foundValue.Count(), lbl_AutomatenProfil, cmbAutomatenProfil);
                if (foundValue.Count() > 0)
                {
                    DataRow row = foundValue[0];
                    // The profile is split over two combos, from indexes 3 and 4 of the GW120 row.
                    strValue = row.ItemArray[3].ToString();  //Wert für Automatenprofil
                    cmbAutomatenProfil.SelectedValue = strValue; //Wert im Steuerelemnt setzen
                    iniVal.Automatenprofil = strValue;
                }
                else
                {
                    cmbAutomatenProfil.SelectedIndex = -1; //Wert im Steuerelemnt setzen
                }

                //----------------------------------------------------------------------------------------------------
                // Automatenprofil1

                foundValue = dt_EVA.Select("Column1 = 'MA5' AND Column2 = 'GW120'");   //Automatenprofil1-Teil2
                // The second profile combo uses index 4, the next item after the first profile
                // combo.
                EnableDisableControlAndLabel(foundValue.Count(), lbl_AutomatenProfil1, cmbAutomatenProfil1);
                if (foundValue.Count() > 0)
                {
                    DataRow row = foundValue[0];
                    strValue = row.ItemArray[4].ToString();  //Wert für Automatenprofil1
                    cmbAutomatenProfil1.SelectedValue = strValue; //Wert im Steuerelemnt setzen
                    iniVal.Automatenprofil1 = strValue;
                }
                else
                {
                    cmbAutomatenProfil1.SelectedIndex = -1; //Wert im Steuerelemnt setzen
                }

                //----------------------------------------------------------------------------------------------------
                // Kreditsystem

                foundValue = dt_EVA.Select("Column1 = 'MA5' AND Column2 = 'GW99'");   //Kreditsystem
                // GW99 fills the credit system combo from index 3 and is used nowhere else in this
                // method.
                EnableDisableControlAndLabel(foundValue.Count(), lbl_Kreditsystem, cmbKreditsystem);
                if (foundValue.Count() > 0)
                {
                    DataRow row = foundValue[0];
                    strValue = row.ItemArray[3].ToString();  //Wert für Kreditsystem
                    cmbKreditsystem.SelectedValue = strValue; //Wert im Steuerelemnt setzen
                    iniVal.Kreditsystem = strValue;
                }
                else
                {
                    cmbKreditsystem.SelectedIndex = -1; //Wert im Steuerelemnt setzen
                }

                //----------------------------------------------------------------------------------------------------
                // Verkaufsmodus

                foundValue = dt_EVA.Select("Column1 = 'MA1' ");   //Verkaufsmodus
                // The first MA1 row feeds two fields: index 3 here for the sales mode, and index 2
                // for the machine number label further down.
                EnableDisableControlAndLabel(foundValue.Count(), lbl_Verkaufsmodus, cmbVerkaufsmodus);
                if (foundValue.Count() > 0)
                {
                    DataRow row = foundValue[0];
                    strValue = row.ItemArray[3].ToString();  //Wert für Verkaufsmodus
                    cmbVerkaufsmodus.SelectedValue = strValue; //Wert im Steuerelemnt setzen
                    iniVal.Verkaufsmodus = strValue;
                }
                else
                {
                    cmbVerkaufsmodus.SelectedIndex = -1; //Wert im Steuerelemnt setzen
                }

                //----------------------------------------------------------------------------------------------------
                // Mischzahlung

                foundValue = dt_EVA.Select("Column1 = 'MA5' AND Column2 = 'GW111'");   //Mischzahlung
                // Mischzahlung and the GW75, GW100, GW133, GW121 and FRA flags convert before
                // storing. If parsing fails, their iniVal field stays at its starting value,
                // unlike the earlier flags that store first.
                EnableDisableControlAndLabel(foundValue.Count(), lbl_Mischzahlung, chkMischzahlung);
                if (foundValue.Count() > 0)
                {
                    DataRow row = foundValue[0];
                    strValue = row.ItemArray[3].ToString();  //Wert für Mischzahlung
                    // A cell "1" checks the box and stores "1". A cell "abc" throws before
                    // iniVal.Mischzahlung is written.
                    chkMischzahlung.Checked = Convert.ToBoolean(Convert.ToInt16(strValue)); //Wert im Steuerelemnt setzen
                    iniVal.Mischzahlung = strValue;
                }
                else
                {
                    chkMischzahlung.Checked = false; //Wert im Steuerelemnt setzen
                }

                //----------------------------------------------------------------------------------------------------
                // Kredit-Einheiten

                foundValue = dt_EVA.Select("Column1 = 'MA5' AND Column2 = 'LIM'");   //Kredit-Einheiten
                // The LIM row's index 3 is matched against the combo's values as text, like the
                // other combos in this method.
                EnableDisableControlAndLabel(foundValue.Count(), lbl_MaxKreditAnz, cmbMaxKreditAnz);
                if (foundValue.Count() > 0)
                {
                    DataRow row = foundValue[0];
                    strValue = row.ItemArray[3].ToString();  //Wert für Kredit-Einheiten
                    cmbMaxKreditAnz.SelectedValue = strValue; //Wert im Steuerelemnt setzen
                    iniVal.MaxKreditAnz = strValue;
                }
                else
                {
                    cmbMaxKreditAnz.SelectedIndex = -1; //Wert im Steuerelemnt setzen
                }

                //----------------------------------------------------------------------------------------------------
                // Gesamt-Kredit

                foundValue = dt_EVA.Select("Column1 = 'MA5' AND Column2 = 'GW2'");   //Gesamt-Kredit
                // GW2 holds the total credit as cents in index 3.
                EnableDisableControlAndLabel(foundValue.Count(), lbl_MaxKredit, txtMaxKredit);
                if (foundValue.Count() > 0)
                {
                    DataRow row = foundValue[0];
                    strValue = row.ItemArray[3].ToString();  //Wert für Gesamt-Kredit
                    // This is a cent amount. For example, "1000" shows as 10.00 and iniVal keeps
                    // "1000". Non-numeric text throws.
                    decimal newAmount = Convert.ToDecimal(strValue) / 100;
                    // Decimal division by 100 is exact, so "1234" shows as 12.34 with no rounding,
                    // and "1" shows as 0.01.
                    txtMaxKredit.Text = newAmount.ToString("0.00"); //Wert im Steuerelemnt setzen
                    iniVal.MaxKredit = strValue;
                }
                else
                {
                    txtMaxKredit.Text = ""; //Wert im Steuerelemnt setzen
                }

                //----------------------------------------------------------------------------------------------------
                // Rückgabe

                foundValue = dt_EVA.Select("Column1 = 'MA5' AND Column2 = 'GW94'");   //Throttling-Rückgabe
                // GW94 fills the return combo from index 3 and then records the same text.
                EnableDisableControlAndLabel(foundValue.Count(), lbl_Rueckgabe, cmbRueckgabe);
                if (foundValue.Count() > 0)
                {
                    DataRow row = foundValue[0];
                    strValue = row.ItemArray[3].ToString();  //Wert für Throttling-Rückgabe
                    cmbRueckgabe.SelectedValue = strValue; //Wert im Steuerelemnt setzen
                    iniVal.Rueckgabe = strValue;
                }
                else
                {
                    cmbRueckgabe.SelectedIndex = -1; //Wert im Steuerelemnt setzen
                }

                //----------------------------------------------------------------------------------------------------
                // Rückgabe-Fehler

                foundValue = dt_EVA.Select("Column1 = 'MA5' AND Column2 = 'GW75'");   //Rückgabe-Fehler
                EnableDisableControlAndLabel(foundValue.Count(), lbl_RueckgabeFehler, chkRueckgabeFehler);
                if (foundValue.Count() > 0)
                {
                    DataRow row = foundValue[0];
                    strValue = row.ItemArray[3].ToString();  //Wert für Rückgabe-Fehler
                    // Parsing happens before storing, so a bad cell leaves iniVal.RueckgabeF unset
                    // and skips every later section.
                    chkRueckgabeFehler.Checked = Convert.ToBoolean(Convert.ToInt16(strValue)); //Wert im Steuerelemnt setzen
                    iniVal.RueckgabeF = strValue;
                }
                else
                {
                    chkRueckgabeFehler.Checked = false; //Wert im Steuerelemnt setzen
                }

                //----------------------------------------------------------------------------------------------------
                // Akku-Test

                foundValue = dt_EVA.Select("Column1 = 'MA5' AND Column2 = 'GW100'");   //Akku-Test
                EnableDisableControlAndLabel(foundValue.Count(), lbl_Akku, chkAkku);
                if (foundValue.Count() > 0)
                {
                    DataRow row = foundValue[0];
                    strValue = row.ItemArray[3].ToString();  //Wert für Akku-Test
                    // The battery-test flag follows the same order: first the check box, then
                    // iniVal.Akku.
                    chkAkku.Checked = Convert.ToBoolean(Convert.ToInt16(strValue)); //Wert im Steuerelemnt setzen
                    iniVal.Akku = strValue;
                }
                else
                {
                    chkAkku.Checked = false; //Wert im Steuerelemnt setzen
                }

                //----------------------------------------------------------------------------------------------------
                // Sperrmaske

                foundValue = dt_EVA.Select("Column1 = 'MA5' AND Column2 = 'GW121'");   //Sperrmaske
                // GW121 supplies two fields: index 3 for this lock-mask combo and index 4 for the
                // keyboard flag further down.
                EnableDisableControlAndLabel(foundValue.Count(), lbl_Sperrmaske, cmbSperrmaske);
                if (foundValue.Count() > 0)
                {
                    DataRow row = foundValue[0];
                    strValue = row.ItemArray[3].ToString();  //Wert für Sperrmaske
                    cmbSperrmaske.SelectedValue = strValue; //Wert im Steuerelemnt setzen
                    iniVal.Sperrmaske = strValue;
                }
                else
                {
                    cmbSperrmaske.SelectedIndex = -1; //Wert im Steuerelemnt setzen
                }

                //----------------------------------------------------------------------------------------------------
                // Automatennummer

                foundValue = dt_EVA.Select("Column1 = 'MA1' ");   //Automatennummer
                // MA1 is selected again for the machine number at index 2. It is the same row the
                // sales mode section used.
                if (foundValue.Count() > 0)
                {
                    lblAutomatennummer.Enabled = true;
                    DataRow row = foundValue[0];
                    // The machine number is display only and is not stored in iniVal.
                    strValue = row.ItemArray[2].ToString(); //Wert für Automatennummer
                    lblAutomatennummer.Text = strValue; //Wert im Steuerelemnt setzen
                }
                else
                {
                    lblAutomatennummer.Enabled = false;
                    lblAutomatennummer.Text = "";
                }

                //----------------------------------------------------------------------------------------------------
                // SSL-Netzprofil

                foundValue = dt_EVA.Select("Column1 = 'MA5' AND Column2 = 'MD4'");   //SSL-Netzprofil
                // MD4 supplies the SSL profile at index 3 and the network selection at index 4 in
                // the next section.
                EnableDisableControlAndLabel(foundValue.Count(), lbl_SSL_Profil, cmbSSL_Profil);

                if (foundValue.Count() > 0)
                {
                    DataRow row = foundValue[0];
                    strValue = row.ItemArray[3].ToString();  //Wert für SSL-Netzprofil
                    cmbSSL_Profil.SelectedValue = strValue; //Wert im Steuerelemnt setzen
                    iniVal.SSL_Profil = strValue;
                }
                else
                {
                    cmbSSL_Profil.SelectedIndex = -1; //Wert im Steuerelemnt setzen
                }

                //----------------------------------------------------------------------------------------------------
                // RVM-Selektion

                foundValue = dt_EVA.Select("Column1 = 'MA5' AND Column2 = 'MD4'");   //RVM-Selektion
                EnableDisableControlAndLabel(foundValue.Count(), lbl_Netzauswahl, cmbNetzauswahl);
                if (foundValue.Count() > 0)
                {
                    DataRow row = foundValue[0];
                    // Index 4 of the same MD4 row fills the network combo, so a row with only four
                    // items throws here after the SSL combo has been set.
                    strValue = row.ItemArray[4].ToString();  //Wert für Netzauswahl
                    cmbNetzauswahl.SelectedValue = strValue; //Wert im Steuerelemnt setzen
                    iniVal.Netzauswahl = strValue;
                }
                else
                {
                    cmbNetzauswahl.SelectedIndex = -1; //Wert im Steuerelemnt setzen
                }

                //----------------------------------------------------------------------------------------------------
                // Bargeldlose Verkäufe

                foundValue = dt_EVA.Select("Column1 = 'MA5' AND Column2 = 'GW133'");   //Bargeldlose Verkäufe
                EnableDisableControlAndLabel(foundValue.Count(), lbl_CashSales, chkCashSales);
                if (foundValue.Count() > 0)
                {
                    DataRow row = foundValue[0];
                    strValue = row.ItemArray[3].ToString();  //Wert für Bargeldlose Verkäufe
                    // A conversion failure here leaves iniVal.CashSales unset, since it is written
                    // after the check box.
                    chkCashSales.Checked = Convert.ToBoolean(Convert.ToInt16(strValue)); //Wert im Steuerelemnt setzen
                    iniVal.CashSales = strValue;
                }
                else
                {
                    chkCashSales.Checked = false; //Wert im Steuerelemnt setzen
                }

                //----------------------------------------------------------------------------------------------------
                // Kartenlimit

                foundValue = dt_EVA.Select("Column1 = 'MA5' AND Column2 = 'GW122'");   //Kartenlimit
                // GW122 holds the card limit as cents in index 3.
                EnableDisableControlAndLabel(foundValue.Count(), lbl_Kartenlimit, txtKartenlimit);
                if (foundValue.Count() > 0)
                {
                    DataRow row = foundValue[0];
                    strValue = row.ItemArray[3].ToString();  //Wert für Kartenlimit
                    // This is a cent amount. For example, "2000" shows as 20.00.
                    decimal newAmount = Convert.ToDecimal(strValue) / 100;
                    txtKartenlimit.Text = newAmount.ToString("0.00"); //Wert im Steuerelemnt setzen
                    iniVal.Kartenlimit = strValue;
                }
                else
                {
                    txtKartenlimit.Text = ""; //Wert im Steuerelemnt setzen
                }

                //----------------------------------------------------------------------------------------------------
                // Aufbuchung

                foundValue = dt_EVA.Select("Column1 = 'MA5' AND Column2 = 'GW101'");   //Aufbuchung
                // GW101 fills the top-up combo from index 3.
                EnableDisableControlAndLabel(foundValue.Count(), lbl_Aufbuchung, cmbAufbuchung);
                if (foundValue.Count() > 0)
                {
                    DataRow row = foundValue[0];
                    strValue = row.ItemArray[3].ToString();  //Wert für Aufbuchung
                    cmbAufbuchung.SelectedValue = strValue; //Wert im Steuerelemnt setzen
                    iniVal.Aufbuchung = strValue;
                }
                else
                {
                    cmbAufbuchung.SelectedIndex = -1; //Wert im Steuerelemnt setzen
                }

                //----------------------------------------------------------------------------------------------------
                // Maximale Throttlinganzahl

                foundValue = dt_EVA.Select("Column1 = 'MA5' AND Column2 = 'GW37'");   //Maximale Throttlinganzahl
                // The count is passed with label16 and txtMaxRueckAnz, following the same pattern
                // as the other text fields.
                EnableDisableControlAndLabel(foundValue.Count(), label16, txtMaxRueckAnz);
                if (foundValue.Count() > 0)
                {
                    DataRow row = foundValue[0];
                    strValue = row.ItemArray[3].ToString();  //Wert für Maximale Throttlinganzahl
                    // The count is shown as plain text without parsing. An empty cell gives an
                    // empty box rather than an error.
                    txtMaxRueckAnz.Text = strValue; //Wert im Steuerelemnt setzen
                    iniVal.MaxRueckAnz = strValue;
                }
                else
                {
                    txtMaxRueckAnz.Text = ""; //Wert im Steuerelemnt setzen
                }

                //----------------------------------------------------------------------------------------------------
                // Maximale Throttlingbetrag

                foundValue = dt_EVA.Select("Column1 = 'MA5' AND Column2 = 'GW3'");   //Maximale Throttlingbetrag
                // GW3 holds the maximum amount as cents in index 3.
                EnableDisableControlAndLabel(foundValue.Count(), lbl_MaxRueck, txtMaxRueck);
                if (foundValue.Count() > 0)
                {
                    DataRow row = foundValue[0];
                    strValue = row.ItemArray[3].ToString();  //Wert für Maximale Throttlingbetrag
                    // This is a cent amount. For example, "99" shows as 0.99.
                    decimal newAmount = Convert.ToDecimal(strValue) / 100;
                    txtMaxRueck.Text = newAmount.ToString("0.00"); //Wert im Steuerelemnt setzen
                    iniVal.MaxRueck = strValue;
                }
                else
                {
                    txtMaxRueck.Text = ""; //Wert im Steuerelemnt setzen
                }

                //----------------------------------------------------------------------------------------------------
                // Wechselgeld

                foundValue = dt_EVA.Select("Column1 = 'MA5' AND Column2 = 'GW4'");   //Wechselgeld
                // GW4 holds the change amount as cents in index 3.
                EnableDisableControlAndLabel(foundValue.Count(), lbl_Wechselgeld, txtWechselgeld);
                if (foundValue.Count() > 0)
                {
                    DataRow row = foundValue[0];
                    strValue = row.ItemArray[3].ToString();  //Wert für Wechselgeld
                    // This is a cent amount. For example, "500" shows as 5.00.
                    decimal newAmount = Convert.ToDecimal(strValue) / 100;
                    txtWechselgeld.Text = newAmount.ToString("0.00"); //Wert im Steuerelemnt setzen
                    iniVal.Wechselgeld = strValue;
                }
                else
                {
                    txtWechselgeld.Text = ""; //Wert im Steuerelemnt setzen
                }

                //----------------------------------------------------------------------------------------------------
                // Tastatur

                foundValue = dt_EVA.Select("Column1 = 'MA5' AND Column2 = 'GW121'");   //Tastatur
                // This section reselects the same GW121 row as the lock mask, reading the keyboard
                // flag from index 4.
                EnableDisableControlAndLabel(foundValue.Count(), lbl_Tastatur, chkTastatur);
                if (foundValue.Count() > 0)
                {
                    DataRow row = foundValue[0];
                    strValue = row.ItemArray[4].ToString();  //Wert für Tastatur
                    chkTastatur.Checked = Convert.ToBoolean(Convert.ToInt16(strValue)); //Wert im Steuerelemnt setzen
                    iniVal.Tastatur = strValue;
                }
                else
                {
                    chkTastatur.Checked = false; //Wert im Steuerelemnt setzen
                }

                //----------------------------------------------------------------------------------------------------
                // Flaschenrücknahme

                foundValue = dt_EVA.Select("Column1 = 'MA5' AND Column2 = 'FRA'");   //Flaschenrücknahme
                // FRA reads index 3 of its own row under the integer flag rule.
                EnableDisableControlAndLabel(foundValue.Count(), lbl_Flaschenruecknahme, chkFlaschenruecknahme);
                if (foundValue.Count() > 0)
                {
                    DataRow row = foundValue[0];
                    strValue = row.ItemArray[3].ToString();  //Wert für Flaschenrücknahme
                    chkFlaschenruecknahme.Checked = Convert.ToBoolean(Convert.ToInt16(strValue)); //Wert im Steuerelemnt setzen
                    iniVal.Flaschenruecknahme = strValue;
                }
                else
                {
                    chkFlaschenruecknahme.Checked = false; //Wert im Steuerelemnt setzen
                }

                //----------------------------------------------------------------------------------------------------
                // CB1
                foundValue = dt_EVA.Select("Column1 = 'CB1' ");   //VenCube
                // The first CB1 row fills two labels: index 2 here and index 4 below. Neither
                // value is stored in iniVal.
                if (foundValue.Count() > 0)
                {
                    lblVenCubeNumber.Enabled = true;
                    DataRow row = foundValue[0];
                    strValue = row.ItemArray[2].ToString(); //VenCube Header
                    lblVenCubeNumber.Text = strValue; //Wert im Steuerelemnt setzen
                }
                else
                {
                    lblVenCubeNumber.Enabled = false;
                    lblVenCubeNumber.Text = "";
                }

                // CB1 is selected again for the software label. Its row must hold at least five
                // items, since index 4 is read.
                foundValue = dt_EVA.Select("Column1 = 'CB1' ");
                if (foundValue.Count() > 0)
                {
                    lblVenCubeSoftware.Enabled = true;
                    DataRow row = foundValue[0];
                    strValue = row.ItemArray[4].ToString(); //VenCube Software
                    lblVenCubeSoftware.Text = strValue; //Wert im Steuerelemnt setzen
                }
                else
                {
                    lblVenCubeSoftware.Enabled = false;
                    lblVenCubeSoftware.Text = "";
                }
            }
            catch (Exception ex)
            {
                // The exception message is logged with the fixed code 2345 before the message box
                // is shown.
                Logger.WriteToErrorLog(ex.Message.ToString(), 2345);
                // The error box names this form and method as the source.
                Globals.GetErrorMessageBox(ex, "frmVenToolThin", "InitializeControls");
            }
        } // Ende InitializeControls()

        #endregion
    }  // Ende Klasse
}  //Ende Namespace
