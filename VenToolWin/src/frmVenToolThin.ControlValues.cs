/*
 * Keeps the form's controls and the dt_EVA table in step, and tracks which rows differ from what
 * was loaded. Each control's change handler does nothing until its iniVal property has a value;
 * after that it sends the control's value to setComboTextAndCheckBoxValue or
 * setCurrencyTextBoxValue. Those find the first dt_EVA row matching one to three key columns and
 * write the value into a fixed column index, with currency text turned into whole cents by
 * HandleEuro. HandleChanges then calls CheckChanges when the value is back at its initial value,
 * which can revert the row, and rebinds dg_c to dt_EVA.GetChanges(). cmdReadFile_Click loads a
 * text file and sets the baseline that later edits are compared against, and ReadEVA_99 reads data
 * over the serial port into dt_EVA99.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Windows.Forms;

namespace VenToolWin
{
    public partial class frmVenToolThin : Form
    {
        /// <summary>
        /// Only exactly zero disables the pair; any other count, negative ones included, enables
        /// both the label and the control.
        /// </summary>
        private void EnableDisableControlAndLabel(int p_NumberOfRows, Label p_Label, Control p_Control)
        {
            if (p_NumberOfRows == 0)
            {
                p_Label.Enabled = false;
                p_Control.Enabled = false;
            }
            else
            {
                p_Label.Enabled = true;
                p_Control.Enabled = true;
            }
        }

        /// <summary>
        /// Converts a currency string to whole cents and writes it as text into column p_RowIndex
        /// of the row. For example, "12,5" under a culture that uses a comma as decimal separator
        /// becomes 12.5, then 1250, then "1250". Text that does not parse throws before the row is
        /// written, so the row keeps its old value and the error is logged and shown.
        /// </summary>
        private void HandleEuro(DataRow p_Row, string p_value, string p_iniVal_Name, int p_RowIndex)
        {
            try
            {
                // Blank or whitespace-only input counts as zero, which also guarantees at least
                // one character for the Substring below.
                if (p_value.Trim() == "")
                {
                    p_value = "0";
                }

                // A trailing comma, as left while typing "12," before the decimals, is dropped so
                // the text still parses: "12," becomes "12" and then "1200".
                if (p_value.Substring(p_value.Length - 1, 1) == ",")
                {
                    p_value = p_value.Substring(0, p_value.Length - 1);

                    // A lone "," leaves nothing after stripping, so it is treated as zero again.
                    if (p_value.Trim() == "") p_value = "0";
                }

                // Convert.ToDecimal uses the current culture, and Convert.ToInt32 rounds half to
                // even: "0,005" gives 0.5 and then 0, while "0,015" gives 1.5 and then 2. Values
                // above about 21 million throw an OverflowException, which is caught below.
                p_value = Convert.ToString(Convert.ToInt32(Convert.ToDecimal(p_value) * 100));

                p_Row[p_RowIndex] = p_value;

                // The initial value is found by property name through reflection, so p_iniVal_Name
                // must match a string property of InitialValues exactly. A wrong name makes
                // GetProperty return null, and the NullReferenceException that follows ends up in
                // the catch.
                PropertyInfo propertyInfo = typeof(InitialValues).GetProperty(p_iniVal_Name);

                HandleChanges(p_Row, (string)propertyInfo.GetValue(iniVal), p_value);
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmVenToolThin", "HandleEuro");
            }
        }
        
        /// <summary>
        /// Sets the mode for the MA5/GW112/0 row in column 4 and resets the dependent amount in
        /// column 5 and its text box, so an amount entered under the old mode is not kept.
        /// </summary>
        private void setMA5_GW112_0_01(string value)
        {
            try
            {
                // 000d912 1 -- GW112 HostTransactionCheck
                // Check if "check" transactions are permitted

                DataRow[] row;
                // find row by column string
                row = dt_EVA.Select("Column1 = 'MA5' AND Column2 = 'GW112' AND COLUMN3 = '0'");

                // handle single row found
                if (row.Count() > 0)
                {
                    // Only the first matching row is used; any further rows with the same keys are
                    // left untouched.
                    var rowVar = row[0];
                    {
                        rowVar[4] = value;
                        rowVar[5] = "";
                        txtMA5_GW112_0_02.Text = "";

                        // Only column 4 is compared with the initial mode, but CheckChanges then
                        // checks every column of the row before reverting anything.
                        HandleChanges(rowVar, iniVal.MA5_GW112_0_01, value);
                    };
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmVenToolThin", "setMA5_GW112_0_01");
            }
        }


        /// <summary>
        /// Stores the amount for the MA5/GW112/0 row in column 5. How it is stored depends on the
        /// mode already in column 4, so setMA5_GW112_0_01 has to run first for the mode to take
        /// effect.
        /// </summary>
        private void setMA5_GW112_0_02(string value)
        {
            try
            {
                // 000d912 0 -- GW112 HostTransactionCheck

                if (value.Trim() == "")
                {
                    value = "0";
                }
                DataRow[] rows;

                // find row by column string
                rows = dt_EVA.Select("Column1 = 'MA5' AND Column2 = 'GW112' AND Column3 = '0'");

                // handle single row found
                if (rows.Count() > 0)
                {
                    var row = rows[0];
                    {
                        // Mode "2" keeps the text as entered.
                        if (row[4].ToString() == "2")
                        {
                            if (value.Length == 0)
                            {
                                value = "0";
                            }
                            row[5] = value;
                        }
                        else if (row[4].ToString() == "1")
                        {
                            if (value.Length == 0)
                            {
                                value = "0";
                            }
                            else if (value.Substring(value.Length - 1, 1) == ",")
                            {
                                value = value.Substring(0, value.Length - 1);
                            }

                            if (value.Trim() == "")
                            {
                                value = "0";
                            }

                            double result;

                            // TryParse and Convert.ToDecimal both use the current culture, so a
                            // value that passes here also converts on the next line.
                            if (Double.TryParse(value.ToString(), out result))
                            {
                                value = Convert.ToString(Convert.ToInt32(Convert.ToDecimal(value) * 100));
                            }

                            row[5] = value;
                        }
                        else
                        {
                            value = "";
                            row[5] = value;
                        }

                        // Does inline what HandleChanges does, comparing against the value as it
                        // was finally stored rather than the raw input.
                        if (iniVal.MA5_GW112_0_02 == value)
                        {
                            CheckChanges(row);
                        }

                        dt_CHG = dt_EVA.GetChanges();
                        dg_c.DataSource = dt_CHG;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmVenToolThin", "setMA5_GW112_0_02");
            }
        }


        // sets euro values to control, checks if initial value set | global target data table is dt_EVA
        private void setCurrencyTextBoxValue(string p_value, string p_iniVal_Name, int p_index, string p_Column1, string p_Column2 = null, string p_Column3 = null)
        {
            // The key combinations accepted are Column1 alone, Column1 with Column2, or all three.
            // Any other combination shows a message and leaves row null, so nothing is written.
            // Key values are placed between single quotes in the filter expression.
            DataRow[] row = null;

            try
            {
                // The non-short-circuit & evaluates all three null tests; with plain bools this
                // gives the same result as &&.
                if (p_Column1 != null & p_Column2 != null & p_Column3 != null)
                {
                    row = dt_EVA.Select("Column1 = '" + p_Column1 + "' AND Column2 = '" + p_Column2 + "' AND Column3 = '" + p_Column3 + "'");
                }
                else if (p_Column1 != null & p_Column2 != null & p_Column3 == null)
                {
                    row = dt_EVA.Select("Column1 = '" + p_Column1 + "' AND Column2 = '" + p_Column2 + "'");
                }
                else if (p_Column1 != null & p_Column2 == null & p_Column3 == null)
                {
                    row = dt_EVA.Select("Column1 = '" + p_Column1 + "'");
                }
                else
                {
                    MessageBox.Show("Hier stimmt was nicht. frmVenToolThin setValue");
                }

                // handle single row found
                if (row != null && row.Count() > 0)
                {
                    // Only the first match is converted; HandleEuro catches its own errors, so a
                    // bad amount is reported there and not under "setValue".
                    var r = row[0];
                    {
                        HandleEuro(r, p_value, p_iniVal_Name, p_index);
                    };
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmVenToolThin", "setValue");
            }
        }

        // sets values to control, checks if initial value set | global target data table is dt_EVA
        private void setComboTextAndCheckBoxValue(string p_value, string p_iniVal, int p_index, string p_Column1, string p_Column2 = null, string p_Column3 = null)
        {
            DataRow[] row = null;

            try
            {
                // find row by column string
                if (p_Column1 != null & p_Column2 != null & p_Column3 != null)
                {

                    row = dt_EVA.Select("Column1 = '" + p_Column1 + "' AND Column2 = '" + p_Column2 + "' AND Column3 = '" + p_Column3 + "'");
                }
                else if (p_Column1 != null & p_Column2 != null & p_Column3 == null)
                {
                    row = dt_EVA.Select("Column1 = '" + p_Column1 + "' AND Column2 = '" + p_Column2 + "'");
                }
                else if (p_Column1 != null & p_Column2 == null & p_Column3 == null)
                {
                    row = dt_EVA.Select("Column1 = '" + p_Column1 + "'");
                }
                else
                {
                    MessageBox.Show("Hier stimmt was nicht. frmVenToolThin setValue");
                }

                // handle single row found
                if (row != null && row.Count() > 0)
                {
                    var r = row[0];
                    {
                        // Several controls write different columns of the same row, for example
                        // MA5/GW120 in columns 3, 4, 6 and 8, and the KEY row in columns 3 to 9.
                        r[p_index] = p_value;
                        HandleChanges(r, p_iniVal, p_value);
                    };
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmVenToolThin", "setValue");
            }
        }

        /// <summary>
        /// When the new value equals the initial one, the row may now match its loaded state, so
        /// CheckChanges gets a chance to revert it. Any other value leaves the row modified.
        /// </summary>
        private void HandleChanges(DataRow a, string initialVal, string value)
        {
            try
            {
                if (initialVal == value)
                {
                    CheckChanges(a);
                }
                // GetChanges returns null when no row is added, modified or deleted, so binding it
                // empties the change grid.
                dt_CHG = dt_EVA.GetChanges();
                dg_c.DataSource = dt_CHG;
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmVenToolThin", "HandleChanges");
            }
        }

        /// <summary>
        /// Reverts a row to Unchanged when every column's Current value, compared as a string,
        /// equals its Original value. For example, after 3 is changed to 5 and back to 3, the row
        /// is no longer returned by GetChanges. If another control has changed a different column
        /// of the same row, the row stays modified.
        /// </summary>
        private void CheckChanges(DataRow a)
        {
            bool changed = false;

            try
            {
                for (int i = 0; i < a.ItemArray.Length; i++)
                {
                    // Reading the Original version requires the row to have one; a row added since
                    // the last AcceptChanges throws here, and the error is logged and shown.
                    if (a[i, DataRowVersion.Original].ToString() != (a[i, DataRowVersion.Current]).ToString())
                    {
                        changed = true;
                    }
                }
                // RejectChanges only runs when no column differs, so it changes no values and just
                // clears the modified state.
                if (!changed)
                    a.RejectChanges();
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmVenToolThin", "CheckChanges");
            }
        }

        private void cmbMDB_Level_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (iniVal.MDB_Level != null)
            {
                // MDB_Level writes column 6 of the MA5/GW120 row, which is shared with
                // Automatenprofil (3), Automatenprofil1 (4) and txtMA5_GW120_06 (8).
                setComboTextAndCheckBoxValue(((MDB_Level)cmbMDB_Level.SelectedItem).Value.ToString(), iniVal.MDB_Level.ToString(), 6, "MA5", "GW120");
            }
        }

        private void cmbAutomatenProfil_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (iniVal.Automatenprofil != null)
            {
                setComboTextAndCheckBoxValue(((Automatenprofil)cmbAutomatenProfil.SelectedItem).Value.ToString(), iniVal.Automatenprofil.ToString(), 3, "MA5", "GW120");
            }
        }


        private void CmbMA5_GW98_01_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (iniVal.MA5_GW98_01 != null)
            {
                setComboTextAndCheckBoxValue(((MA5_GW98_01)cmbMA5_GW98_01.SelectedItem).Value.ToString(), iniVal.MA5_GW98_01.ToString(), 3, "MA5", "GW98");
            }
        }

        private void CmbMA5_ID4_01_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (iniVal.ID4_01 != null)
            {
                // ID4 is matched on Column1 alone, and the value goes into column 2 rather than
                // the column 3 most handlers use.
                setComboTextAndCheckBoxValue(((ID4_01)cmbID4_01.SelectedItem).Value.ToString(), iniVal.ID4_01.ToString(), 2, "ID4");
            }
        }

        private void cmbAutomatenProfil1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (iniVal.Automatenprofil1 != null)
            {
                setComboTextAndCheckBoxValue(((Automatenprofil1)cmbAutomatenProfil1.SelectedItem).Value.ToString(), iniVal.Automatenprofil1.ToString(), 4, "MA5", "GW120");
            }
        }

        private void cmbKreditsystem_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (iniVal.Kreditsystem != null)
            {
                setComboTextAndCheckBoxValue(((Kreditsystem)cmbKreditsystem.SelectedItem).Value.ToString(), iniVal.Kreditsystem.ToString(), 3, "MA5", "GW99");
            }
        }

        private void cmbVerkaufsmodus_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (iniVal.Verkaufsmodus != null)
            {
                // Verkaufsmodus is also matched on Column1 alone, on MA1.
                setComboTextAndCheckBoxValue(((Verkaufsmodus)cmbVerkaufsmodus.SelectedItem).Value.ToString(), iniVal.Verkaufsmodus.ToString(), 3, "MA1");
            }
        }

        private void cmbMaxKreditAnz_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (iniVal.MaxKreditAnz != null)
            {
                setComboTextAndCheckBoxValue(((MaxKreditAnz)cmbMaxKreditAnz.SelectedItem).Value.ToString(), iniVal.MaxKreditAnz.ToString(), 3, "MA5", "LIM");
            }
        }

        private void chkMischzahlung_CheckedChanged(object sender, EventArgs e)
        {
            if (iniVal.Mischzahlung != null)
            {
                // Convert.ToInt32 turns the checked state into "1" or "0", which is the form every
                // check-box handler stores.
                setComboTextAndCheckBoxValue(Convert.ToInt32(chkMischzahlung.Checked).ToString(), iniVal.Mischzahlung.ToString(), 3, "MA5", "GW111");
            }
        }

        private void ChkMA5_CGW_01_CheckedChanged(object sender, EventArgs e)
        {
            if (iniVal.MA5_CGW_01 != null)
            {
                setComboTextAndCheckBoxValue(Convert.ToInt32(chkMA5_CGW_01.Checked).ToString(), iniVal.MA5_CGW_01.ToString(), 3, "MA5", "CGW");
            }
        }

        private void TxtMA5_FTLB_01_TextChanged(object sender, EventArgs e)
        {
            if (iniVal.MA5_FTLB_01 != null)
            {
                // The FTLB row holds this text in column 3 and the two FTLB check boxes in columns
                // 4 and 5.
                setComboTextAndCheckBoxValue(txtMA5_FTLB_01.Text.ToString(), iniVal.MA5_FTLB_01.ToString(), 3, "MA5", "FTLB");
            }
        }

        private void txtMaxKredit_TextChanged(object sender, EventArgs e)
        {
            if (iniVal.MaxKredit != null)
            {
                // Currency handlers pass the InitialValues property name as a string for
                // HandleEuro's reflection lookup, so renaming that property also requires changing
                // this literal.
                setCurrencyTextBoxValue(txtMaxKredit.Text, "MaxKredit", 3, "MA5", "GW2");
            }
        }

        private void TxtMA5_GW120_06_TextChanged(object sender, EventArgs e)
        {
            if (iniVal.MA5_GW120_06 != null)
            {
                setComboTextAndCheckBoxValue(txtMA5_GW120_06.Text, iniVal.MA5_GW120_06.ToString(), 8, "MA5", "GW120");
            }
        }

        private void TxtMA5_KSK_02_TextChanged(object sender, EventArgs e)
        {
            if (iniVal.MA5_KSK_02 != null)
            {
                // The KSK row holds the amount in column 4, next to the KSK check box in column 3.
                setCurrencyTextBoxValue(txtMA5_KSK_02.Text, "MA5_KSK_02", 4, "MA5", "KSK");
            }
        }

        private void txtWechselgeld_TextChanged(object sender, EventArgs e)
        {
            if (iniVal.Wechselgeld != null)
            {
                setCurrencyTextBoxValue(txtWechselgeld.Text, "Wechselgeld", 3, "MA5", "GW4");
            }
        }

        private void txtMaxRueck_TextChanged(object sender, EventArgs e)
        {
            if (iniVal.MaxRueck != null)
            {
                setCurrencyTextBoxValue(txtMaxRueck.Text, "MaxRueck", 3, "MA5", "GW3");
            }
        }

        private void txtKartenlimit_TextChanged(object sender, EventArgs e)
        {
            if (iniVal.Kartenlimit != null)
            {
                setCurrencyTextBoxValue(txtKartenlimit.Text, "Kartenlimit", 3, "MA5", "GW122");
            }
        }

        private void txtMaxRueckAnz_TextChanged(object sender, EventArgs e)
        {
            if (iniVal.MaxRueckAnz != null)
            {
                setComboTextAndCheckBoxValue(txtMaxRueckAnz.Text, iniVal.MaxRueckAnz.ToString(), 3, "MA5", "GW37");
            }
        }

        private void cmbRueckgabe_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (iniVal.Rueckgabe != null)
            {
                setComboTextAndCheckBoxValue(((Rueckgabe)cmbRueckgabe.SelectedItem).Value.ToString(), iniVal.Rueckgabe.ToString(), 3, "MA5", "GW94");
            }
        }

        private void chkRueckgabeFehler_CheckedChanged(object sender, EventArgs e)
        {
            if (iniVal.RueckgabeF != null)
            {
                setComboTextAndCheckBoxValue(Convert.ToInt32(chkRueckgabeFehler.Checked).ToString(), iniVal.RueckgabeF.ToString(), 3, "MA5", "GW75");
            }
        }

        private void chkAkku_CheckedChanged(object sender, EventArgs e)
        {
            if (iniVal.Akku != null)
            {
                setComboTextAndCheckBoxValue(Convert.ToInt32(chkAkku.Checked).ToString(), iniVal.Akku.ToString(), 3, "MA5", "GW100");
            }
        }

        private void chkTastatur_CheckedChanged(object sender, EventArgs e)
        {
            if (iniVal.Tastatur != null)
            {
                // Tastatur uses column 4 of the MA5/GW121 row, whose column 3 is set by
                // cmbSperrmaske.
                setComboTextAndCheckBoxValue(Convert.ToInt32(chkTastatur.Checked).ToString(), iniVal.Tastatur.ToString(), 4, "MA5", "GW121");
            }
        }

        private void ChkMA5_OTRA_01_CheckedChanged(object sender, EventArgs e)
        {
            if (iniVal.MA5_OTRA_01 != null)
            {
                // Passing null explicitly for Column3 is the same as leaving it out, so this uses
                // the two-key filter.
                setComboTextAndCheckBoxValue(Convert.ToInt32(chkMA5_OTRA_01.Checked).ToString(), iniVal.MA5_OTRA_01.ToString(), 3, "MA5", "OTRA", null);
            }
        }

        private void ChkMA5_FTLB_02_CheckedChanged(object sender, EventArgs e)
        {
            if (iniVal.MA5_FTLB_02 != null)
            {
                setComboTextAndCheckBoxValue(Convert.ToInt32(chkMA5_FTLB_02.Checked).ToString(), iniVal.MA5_FTLB_02.ToString(), 4, "MA5", "FTLB");
            }
        }

        private void ChkMA5_FTLB_03_CheckedChanged(object sender, EventArgs e)
        {
            if (iniVal.MA5_FTLB_03 != null)
            {
                setComboTextAndCheckBoxValue(Convert.ToInt32(chkMA5_FTLB_03.Checked).ToString(), iniVal.MA5_FTLB_03.ToString(), 5, "MA5", "FTLB");
            }
        }

        private void ChkMA5_KSPL_01_CheckedChanged(object sender, EventArgs e)
        {
            if (iniVal.MA5_KSPL_01 != null)
            {
                // The six KSPL check boxes fill columns 3 to 8 of one row, so CheckChanges reverts
                // that row only when all six match their loaded values.
                setComboTextAndCheckBoxValue(Convert.ToInt32(chkMA5_KSPL_01.Checked).ToString(), iniVal.MA5_KSPL_01.ToString(), 3, "MA5", "KSPL");
            }
        }

        private void ChkMA5_KSPL_02_CheckedChanged(object sender, EventArgs e)
        {
            if (iniVal.MA5_KSPL_02 != null)
            {
                setComboTextAndCheckBoxValue(Convert.ToInt32(chkMA5_KSPL_02.Checked).ToString(), iniVal.MA5_KSPL_02.ToString(), 4, "MA5", "KSPL");
            }
        }

        private void ChkMA5_KSPL_03_CheckedChanged(object sender, EventArgs e)
        {
            if (iniVal.MA5_KSPL_03 != null)
            {
                setComboTextAndCheckBoxValue(Convert.ToInt32(chkMA5_KSPL_03.Checked).ToString(), iniVal.MA5_KSPL_03.ToString(), 5, "MA5", "KSPL");
            }
        }

        private void ChkMA5_KSPL_04_CheckedChanged(object sender, EventArgs e)
        {
            if (iniVal.MA5_KSPL_04 != null)
            {
                setComboTextAndCheckBoxValue(Convert.ToInt32(chkMA5_KSPL_04.Checked).ToString(), iniVal.MA5_KSPL_04.ToString(), 6, "MA5", "KSPL");
            }
        }

        private void ChkMA5_KSPL_05_CheckedChanged(object sender, EventArgs e)
        {
            if (iniVal.MA5_KSPL_05 != null)
            {
                setComboTextAndCheckBoxValue(Convert.ToInt32(chkMA5_KSPL_05.Checked).ToString(), iniVal.MA5_KSPL_05.ToString(), 7, "MA5", "KSPL");
            }
        }

        private void ChkMA5_KSPL_06_CheckedChanged(object sender, EventArgs e)
        {
            if (iniVal.MA5_KSPL_06 != null)
            {
                setComboTextAndCheckBoxValue(Convert.ToInt32(chkMA5_KSPL_06.Checked).ToString(), iniVal.MA5_KSPL_06.ToString(), 8, "MA5", "KSPL");
            }
        }

        private void ChkMA5_KEY_01_CheckedChanged(object sender, EventArgs e)
        {
            if (iniVal.MA5_KEY_01 != null)
            {
                // The seven KEY check boxes fill columns 3 to 9 of one row, in the same way.
                setComboTextAndCheckBoxValue(Convert.ToInt32(chkMA5_KEY_01.Checked).ToString(), iniVal.MA5_KEY_01.ToString(), 3, "MA5", "KEY");
            }
        }

        private void ChkMA5_KEY_02_CheckedChanged(object sender, EventArgs e)
        {
            if (iniVal.MA5_KEY_02 != null)
            {
                setComboTextAndCheckBoxValue(Convert.ToInt32(chkMA5_KEY_02.Checked).ToString(), iniVal.MA5_KEY_02.ToString(), 4, "MA5", "KEY");
            }
        }

        private void ChkMA5_KEY_03_CheckedChanged(object sender, EventArgs e)
        {
            if (iniVal.MA5_KEY_03 != null)
            {
                setComboTextAndCheckBoxValue(Convert.ToInt32(chkMA5_KEY_03.Checked).ToString(), iniVal.MA5_KEY_03.ToString(), 5, "MA5", "KEY");
            }
        }

        private void ChkMA5_KEY_04_CheckedChanged(object sender, EventArgs e)
        {
            if (iniVal.MA5_KEY_04 != null)
            {
                setComboTextAndCheckBoxValue(Convert.ToInt32(chkMA5_KEY_04.Checked).ToString(), iniVal.MA5_KEY_04.ToString(), 6, "MA5", "KEY");
            }
        }

        private void ChkMA5_KEY_05_CheckedChanged(object sender, EventArgs e)
        {
            if (iniVal.MA5_KEY_05 != null)
            {
                setComboTextAndCheckBoxValue(Convert.ToInt32(chkMA5_KEY_05.Checked).ToString(), iniVal.MA5_KEY_05.ToString(), 7, "MA5", "KEY");
            }
        }

        private void ChkMA5_KEY_06_CheckedChanged(object sender, EventArgs e)
        {
            if (iniVal.MA5_KEY_06 != null)
            {
                setComboTextAndCheckBoxValue(Convert.ToInt32(chkMA5_KEY_06.Checked).ToString(), iniVal.MA5_KEY_06.ToString(), 8, "MA5", "KEY");
            }
        }

        private void ChkMA5_KEY_07_CheckedChanged(object sender, EventArgs e)
        {
            if (iniVal.MA5_KEY_07 != null)
            {
                setComboTextAndCheckBoxValue(Convert.ToInt32(chkMA5_KEY_07.Checked).ToString(), iniVal.MA5_KEY_07.ToString(), 9, "MA5", "KEY");
            }
        }

        private void cmbSperrmaske_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (iniVal.Sperrmaske != null)
            {
                setComboTextAndCheckBoxValue(((Sperrmaske)cmbSperrmaske.SelectedItem).Value.ToString(), iniVal.Sperrmaske.ToString(), 3, "MA5", "GW121");
            }
        }

        private void cmbSSL_Profil_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (iniVal.SSL_Profil != null)
            {
                // SSL_Profil and Netzauswahl share the MA5/MD4 row in columns 3 and 4.
                setComboTextAndCheckBoxValue(((SSL_Profil)cmbSSL_Profil.SelectedItem).Value.ToString(), iniVal.SSL_Profil.ToString(), 3, "MA5", "MD4");
            }
        }

        private void cmbNetzauswahl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (iniVal.Netzauswahl != null)
            {
                setComboTextAndCheckBoxValue(((Netzauswahl)cmbNetzauswahl.SelectedItem).Value.ToString(), iniVal.Netzauswahl.ToString(), 4, "MA5", "MD4");
            }
        }

        private void cmbAufbuchung_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (iniVal.Aufbuchung != null)
            {
                setComboTextAndCheckBoxValue(((Aufbuchung)cmbAufbuchung.SelectedItem).Value.ToString(), iniVal.Aufbuchung.ToString(), 3, "MA5", "GW101");
            }
        }

        private void chkCashSales_CheckedChanged(object sender, EventArgs e)
        {
            if (iniVal.CashSales != null)
            {
                setComboTextAndCheckBoxValue(Convert.ToInt32(chkCashSales.Checked).ToString(), iniVal.CashSales.ToString(), 3, "MA5", "GW133");
            }
        }

        private void ChkMA5_MDBD_01_CheckedChanged(object sender, EventArgs e)
        {
            if (iniVal.MA5_MDBD_01 != null)
            {
                setComboTextAndCheckBoxValue(Convert.ToInt32(chkMA5_MDBD_01.Checked).ToString(), iniVal.MA5_MDBD_01.ToString(), 3, "MA5", "MDBD");
            }
        }

        private void ChkMA5_DST_01_CheckedChanged(object sender, EventArgs e)
        {
            if (iniVal.MA5_DST_01 != null)
            {
                setComboTextAndCheckBoxValue(Convert.ToInt32(chkMA5_DST_01.Checked).ToString(), iniVal.MA5_DST_01.ToString(), 3, "MA5", "DST");
            }
        }

        private void ChkMA5_CCRBLC_01_CheckedChanged(object sender, EventArgs e)
        {
            if (iniVal.MA5_CCRBLC_01 != null)
            {
                setComboTextAndCheckBoxValue(Convert.ToInt32(chkMA5_CCRBLC_01.Checked).ToString(), iniVal.MA5_CCRBLC_01.ToString(), 3, "MA5", "CCRBLC");
            }
        }

        private void ChkMA5_KSK_01_CheckedChanged(object sender, EventArgs e)
        {
            if (iniVal.MA5_KSK_01 != null)
            {
                setComboTextAndCheckBoxValue(Convert.ToInt32(chkMA5_KSK_01.Checked).ToString(), iniVal.MA5_KSK_01.ToString(), 3, "MA5", "KSK");
            }
        }

        private void ChkMA5_AWI_01_CheckedChanged(object sender, EventArgs e)
        {
            if (iniVal.MA5_AWI_01 != null)
            {
                setComboTextAndCheckBoxValue(Convert.ToInt32(chkMA5_AWI_01.Checked).ToString(), iniVal.MA5_AWI_01.ToString(), 3, "MA5", "AWI");
            }
        }

        private void ChkMA5_AWI_02_CheckedChanged(object sender, EventArgs e)
        {
            if (iniVal.MA5_AWI_02 != null)
            {
                // The two AWI check boxes share one row in columns 3 and 4.
                setComboTextAndCheckBoxValue(Convert.ToInt32(chkMA5_AWI_02.Checked).ToString(), iniVal.MA5_AWI_02.ToString(), 4, "MA5", "AWI");
            }
        }

        private void chkFlaschenruecknahme_CheckedChanged(object sender, EventArgs e)
        {
            if (iniVal.Flaschenruecknahme != null)
            {
                setComboTextAndCheckBoxValue(Convert.ToInt32(chkFlaschenruecknahme.Checked).ToString(), iniVal.Flaschenruecknahme.ToString(), 3, "MA5", "FRA");
            }
        }

        /// <summary>
        /// Loads a configuration text file into dt_EVA and makes its contents the baseline for
        /// change tracking.
        /// </summary>
        private void cmdReadFile_Click(object sender, EventArgs e)
        {
            string[] lines;

            // Get the file with the config data set to the data table.
            OpenFileDialog fileDialog = new OpenFileDialog
            {
                Filter = "txt files (*.txt)|*.txt",
                FilterIndex = 1,
                RestoreDirectory = true
            };

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    //Read the contents of the file into a stream
                    lines = System.IO.File.ReadAllLines(fileDialog.FileName);

                    // dt_EVA is passed by ref, so the call may replace the table instance that the
                    // rest of the form then uses.
                    dtc.DefineDataTable(lines, ref dt_EVA, false, dg);
                    // InitializeControls runs before AcceptChanges, so any row edits made while
                    // the controls are being set become part of the baseline and are not shown as
                    // pending changes.
                    InitializeControls();
                    dt_EVA.AcceptChanges();
                    // Setting the source to null first makes the grid bind again, even when dt_EVA
                    // is the same object as before.
                    dg.DataSource = null;
                    dg.DataSource = dt_EVA;
                    dt_CHG = null;
                    // Right after AcceptChanges there are no changes, so dt_CHG is null and the
                    // change grid starts out empty.
                    dt_CHG = dt_EVA.GetChanges();
                    dg_c.DataSource = dt_CHG;
                }
                catch (Exception ex)
                {
                    Logger.WriteToErrorLog(ex.Message.ToString());
                    MessageBox.Show("Error: Could not read file from disk. Original error: " + ex.Message);
                }
            }
        }

        private void cmdSort_Click(object sender, EventArgs e)
        {
            try
            {
                DataView dv = dt_EVA.DefaultView;
                // Only the view is sorted, by Column1 and then Column2, both ascending. The
                // table's own row order is unchanged, so the Select calls above still return the
                // same first match.
                dv.Sort = "Column1,Column2 ASC";
                dg.DataSource = dv;
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmVenToolThin", "cmdSort_Click");
            }
        }

        private void cmdCreateConfigFile_Click(object sender, EventArgs e)
        {
            // Builds the config file by reusing the save menu handler; the handler gets null for
            // sender and event args.
            TsmiSpeichern_Click(null, null);
        }

        /// <summary>
        /// Reads data from the device over the open serial port and loads its lines into dt_EVA99.
        /// The wait cursor is reset both on the normal path and in the catch.
        /// </summary>
        private void ReadEVA_99()
        {
            try
            {
                Globals.SetWaitCursor(true);

                if (rS232.port.IsOpen)
                {
                    List<byte> DataReceived = new List<byte>();

                    // reads the entire stream of serial stream
                    rS232.ReadFromDevice(Command_EVA99, 999999);
                    // prüft, ob State OK oder ein andere Exeption zurückgegeben wurde: CommandResultStatus.
                    if (CommandResultStatus != SerialDLL.State.OK) MessageBox.Show("CommandResultStatus  = " + CommandResultStatus.ToString());

                    List<byte> ReceivedByteList = new List<byte>();

                    // Six or fewer received bytes are ignored, so DataReceived stays empty, which
                    // decodes to an empty string and passes an empty line array to
                    // DefineDataTableEVA99.
                    if (ListByteDataReceived.Count() > 6)
                    {
                        ReceivedByteList = rS232.FitArrayToRelevantInformation(ListByteDataReceived);
                        DataReceived.AddRange(ReceivedByteList);
                    }

                    // The trimmed bytes are decoded as UTF-8 text.
                    string sEva99 = System.Text.Encoding.UTF8.GetString(DataReceived.ToArray(), 0, DataReceived.ToArray().Length);

                    // Splitting on both CR and LF and dropping empty entries means CRLF endings
                    // and blank lines produce no empty rows.
                    string[] result = sEva99.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);

                    dtc.DefineDataTableEVA99(result, ref dt_EVA99);
                }
                else
                {
                    // Without an open port nothing is read and dt_EVA99 is left as it was.
                    MessageBox.Show("Es wurde kein Port ausgewählt.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // If something throws, the catch resets the wait cursor instead.
                Globals.SetWaitCursor(false);
            }
            catch (Exception ex)
            {
                Globals.SetWaitCursor(false);
                Logger.WriteToErrorLog(ex.Message.ToString());
                Globals.GetErrorMessageBox(ex, "frmVenToolThin", "ReadEVA_99");
            }
        }
    }
}
