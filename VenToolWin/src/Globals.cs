/*
 * Holds application-wide state and helpers for a WinForms tool: license and online credentials
 * read from an encrypted license file, the permission table, folder paths under the startup
 * directory, and shared UI routines. GetLicense reads LICENSE.TXT, decrypts it with Decrypt,
 * checks the first line's format, then hands that line to setLicense and an optional second line
 * to setOnlineAccessData. setComboTextAndCheckBoxValue writes an edited value into the matching
 * dt_EVA row, and HandleChanges, CheckChanges and ShowChanges revert rows that are back at their
 * original values and refill the change table and grid from dt_EVA.GetChanges(). Most helpers
 * catch exceptions, log them through Logger and show them through GetErrorMessageBox, so callers
 * get no exception, only a default or unchanged result.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;
using System.Collections.Generic;

namespace VenToolWin
{
    /// <summary>
    /// Globals class
    /// global properties and varibles stored here.
    /// </summary>
    public static class Globals
    {
        /// <summary>
        /// license
        /// </summary>
        static private string License; 
        /// <summary>
        /// Filled by HandlePermissions from Permissions.getPermissions(); it stays null until
        /// HandlePermissions has run at least once.
        /// </summary>
        public static DataTable dtPerm { get; set; }

        /// <summary>
        /// One shared list instance that starts empty; nothing here replaces it, so every caller
        /// that adds to or reads from it works on the same collection.
        /// </summary>
        public static List<ClassVenCube> ListSelectedVencubesForMassUpdate = new List<ClassVenCube>();

        /// <summary>
        /// key for license encryption and decryption
        /// </summary>
        private const string LicenseKey = "YOUR-24-CHAR-LICENSE-KEY";

        /// <summary>
        /// file permission name in e.g. PERM.TXT
        /// </summary>
        public static String FileNamePermission { get; private set; } = "PERM.TXT";
        /// <summary>
        /// file license name in e.g. LICENSE.TXT
        /// </summary>
        public static String FileNameLicense { get; private set; } = "LICENSE.TXT";
        /// <summary>
        /// license name e.g. name of the lab
        /// </summary>
        public static string License_Name { get; private set; }
        /// <summary>
        /// license value e.g. 1
        /// </summary>
        public static string License_Value { get; private set; }
        /// <summary>
        /// user name if onlinemode and permission checkbox is checked
        /// </summary>
        public static String OnlineUserName { get; private set; }


        /// <summary>
        /// Publicly settable flag, false by default; nothing in this class reads it.
        /// </summary>
        public static bool isOnlineMode { get; set; } = false;

        /// <summary>
        /// password if onlinemode and permission checkbox is checked
        /// </summary>
        public static String OnlinePassword { get; private set; }
        /// <summary>
        /// path for logging. Format dd-mm-yyyy_xx.log
        /// </summary>
        public static string LogPath { get; } = Application.StartupPath + "\\Logs\\";

        /// <summary>
        /// Temp and Transfer sit under LogPath; these properties only build the path strings, and
        /// nothing here creates the folders.
        /// </summary>
        public static string TempPath { get; } = Application.StartupPath + "\\Logs\\Temp\\";
        public static string TransferPath { get; } = Application.StartupPath + "\\Logs\\Transfer\\";
        /// <summary>
        /// file path for centric message e.g. Logs/ the message for all users
        /// </summary>
        public static string MessageLogFilePath { get; } = Application.StartupPath + "\\Logs\\Message.log";
        /// <summary>
        /// seial communication dll name
        /// </summary>
        public static string FileNameSerialDLL { get; } = "SERIALDLL.DLL";
        /// <summary>
        /// initial height of frmMain
        /// </summary>
        public static int InitialHeight { get; set; } = -1;

        /// <summary>
        /// names of the forms, as used in the error messages
        /// </summary>
        public static class const_AppFormNames
        {
            public const string frmVenToolThin = "frmVenToolThin";
        }
        /// <summary>
        /// names of the methods, as used in the error messages
        /// </summary>
        public static class const_AppMethodNames
        {
            /// <summary>
            /// Each constant's value is exactly its own name, so a name can be passed as the
            /// function part of an error message without typing the string twice.
            /// </summary>
            public const string CmbMA5_DEV_01_SelectedIndexChanged = "CmbMA5_DEV_01_SelectedIndexChanged";
            public const string CmbMA5_GW110_01_SelectedIndexChanged = "CmbMA5_GW110_01_SelectedIndexChanged";
            public const string CmbMA5_GW95_01_SelectedIndexChanged = "CmbMA5_GW95_01_SelectedIndexChanged";
            public const string CmdFirmware_Click = "CmdFirmware_Click";
            public const string FirmwareUpdateStart = "FirmwareUpdateStart";
            public const string LoadString = "LoadString";
            public const string ShowSoftwareList = "ShowSoftwareList";
            public const string TsmiAenderungenSpeichern_Click = "TsmiAenderungenSpeichern_Click";
            public const string TsmiAenderungsdateiSenden_Click = "TsmiAenderungsdateiSenden_Click";
            public const string TsmiOeffnen_Click = "TsmiOeffnen_Click";
            public const string TsmiSpeichern_Click = "TsmiSpeichern_Click";
            public const string TxtKartenlimit_KeyPress = "TxtKartenlimit_KeyPress";
            public const string TxtMA5_FTLB_01_KeyPress = "TxtMA5_FTLB_01_KeyPress";
            public const string TxtMA5_GW95_02_KeyPress = "TxtMA5_GW95_02_KeyPress";
            public const string TxtMA5_KSK_02_KeyPress = "TxtMA5_KSK_02_KeyPress";
            public const string TxtMaxKredit_KeyPress = "TxtMaxKredit_KeyPress";
            public const string TxtMaxRueck_KeyPress = "TxtMaxRueck_KeyPress";
            public const string TxtWechselgeld_KeyPress = "TxtWechselgeld_KeyPress";
            public const string cmbMA5_GW112_0_01_SelectedIndexChanged = "cmbMA5_GW112_0_01_SelectedIndexChanged";
            public const string txtMA5_GW112_0_02_KeyPress = "txtMA5_GW112_0_02_KeyPress";
            public const string txtMA5_GW112_0_02_Validating = "txtMA5_GW112_0_02_Validating";
        }
        /// <summary>
        /// EVA key parts in Column1 and Column2 of dt_EVA
        /// </summary>
        public static class const_EVAColumn1
        {
            public const string MA5 = "MA5";
        }
        /// <summary>
        /// Second key part for dt_EVA lookups; a Column2 value only takes effect together with a
        /// Column1 value, because setComboTextAndCheckBoxValue rejects any key without p_Column1.
        /// </summary>
        public static class const_EVAColumn2
        {
            public const string DEV = "DEV";
            public const string GW95 = "GW95";
            public const string GW110 = "GW110";
        }
        /// <summary>
        /// caption of the Row_ID column, which the writers skip
        /// </summary>
        public static class const_DataColumn
        {
            public const string ID = "ID";
        }

        /// <summary>
        /// set the license value
        /// </summary>
        /// <param name="value"></param>
        static void setLicense(string value)
        {
            // Expects a line such as "1 Lab A": after trimming, the first character becomes
            // License_Value ("1") and everything from index 2 becomes License_Name ("Lab A"),
            // skipping the separating character; License is assigned first, so it is set even when
            // a string shorter than two characters makes Substring(2) throw and the error is
            // logged and shown.
            try
            {
                License = value.Trim();
                License_Name = value.Trim().Substring(2);
                License_Value = value.Trim().Substring(0, 1);
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                GetErrorMessageBox(ex, "Globals", "setLicense");
            }
        }

        public static void NotImplemented()
        {
            MessageBox.Show("Funktionalität noch nicht implementiert", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        public static void NotAvailable()
        {
            MessageBox.Show("Funktionalität im Online Mode nicht verfügbar", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// set the online access data. Format: username|||||password
        /// </summary>
        /// <param name="value"></param>
        public static void setOnlineAccessData(String value)
        {
            try
            {
                // Splits on five pipes, so "user|||||pw" gives ["user", "pw"]; any other piece
                // count, such as no separator or a password that itself contains the separator,
                // leaves both properties unchanged, and a null value throws and is logged.
                var values = value.Split(new string[] { "|||||" }, StringSplitOptions.None);
                if (values.Length == 2)
                {
                    OnlineUserName = values[0];
                    OnlinePassword = values[1];
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                GetErrorMessageBox(ex, "Globals", "setOnlineAccessData");
            }
        }
        /// <summary>
        /// set the online access data from user name and password
        /// </summary>
        /// <param name="pUserName"></param>
        /// <param name="pPassWord"></param>
        public static void setOnlineAccessData(String pUserName, String pPassWord)
        {
            try
            {
                // Both parts must be non-empty, otherwise the previously stored credentials are
                // kept unchanged.
                if (!String.IsNullOrEmpty(pUserName) && !String.IsNullOrEmpty(pPassWord))
                {
                    OnlineUserName = pUserName;
                    OnlinePassword = pPassWord;
                }
            }
            catch (Exception e)
            {
                Logger.WriteToErrorLog(e.Message.ToString());
                GetErrorMessageBox(e, "Globals", "setOnlineAccessData");
            }
        }

        /// <summary>
        /// Returns the whole decrypted license text, including any credentials line, and as a side
        /// effect fills License, License_Name, License_Value and, when present, the online
        /// credentials; it returns "" when the format check fails.
        /// </summary>
        public static string GetLicense()
        {
            string _License = "";
            try
            {
                string[] arrL;
                if (System.IO.File.Exists(Application.StartupPath + "\\" + FileNameLicense))
                {
                    String tmp = System.IO.File.ReadAllText(Application.StartupPath + "\\" + FileNameLicense);
                    // Decrypted without key hashing, so the file must have been produced by
                    // Encrypt(text, false); non-Base64 content or a wrong key throws here, and the
                    // catch returns _License, which is still "" at that point.
                    _License = Decrypt(tmp, false);
                    // Blank lines are dropped, so only non-empty lines count; an empty decrypted
                    // text leaves arrL empty, arrL[0] then throws, and the catch returns that
                    // empty text.
                    arrL = _License.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                    int notused;
                    // The first line must be at least 4 characters after trimming, its first
                    // character must parse as Int32 (a single digit) and its second must be a
                    // space: "1 Lab" passes, while "12 Lab" fails because the second character is
                    // '2'; the substrings use the untrimmed line, so leading spaces also fail.
                    if (arrL[0].Trim().Length >= 4 && (Int32.TryParse(arrL[0].Substring(0, 1), out notused) && (arrL[0].Substring(1, 1) == " ")))
                    {
                        //fine
                    }
                    else
                    {
                        // On a bad format nothing is stored: setLicense and setOnlineAccessData
                        // are skipped and the caller gets "".
                        MessageBox.Show("Das Format des Lizenz Files ist nicht korrekt", "Lizenz File Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return "";
                    }
                }
                else
                {
                    MessageBox.Show("Das Lizenz File ist nicht vorhanden", "Lizenz File Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Ends the process when the license file is missing; the return below is never
                    // reached and only satisfies the compiler.
                    Environment.Exit(0);
                    return "";
                }

                setLicense(arrL[0]);
                // Credentials are read only when there are exactly two non-empty lines; with a
                // third line the online user name and password stay unset.
                if (arrL.Length == 2)
                {
                    setOnlineAccessData(arrL[1]);
                }
                return _License;
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                GetErrorMessageBox(ex, "Globals", "GetLicense");
                return _License;
            }
        }

        public static void SetWaitCursor(bool bWaitCursor)
        {
            if (bWaitCursor) Cursor.Current = Cursors.WaitCursor;
            else Cursor.Current = Cursors.Default;
        }

        public static void SetCMB_Datasource(ComboBox cmb, object dataSource)
        {
            try
            {
                // Items in dataSource must expose members named Name and Value, since these become
                // the display and value bindings; DropDownList blocks free text, and SelectedIndex
                // -1 leaves nothing selected after binding.
                cmb.DataSource = dataSource;
                cmb.DisplayMember = "Name";
                cmb.ValueMember = "Value";
                cmb.DropDownStyle = ComboBoxStyle.DropDownList;
                cmb.SelectedIndex = -1;
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                GetErrorMessageBox(ex, "Globals", "SetCMB_Datasource");
            }
        }

        /// <summary>
        /// Writes p_value into column p_index of the first dt_EVA row whose Column1 to Column3
        /// match the given key parts, then lets HandleChanges decide whether the row still counts
        /// as changed and refresh the change grid.
        /// </summary>
        public static void setComboTextAndCheckBoxValue(DataTable dt_EVA, DataTable dt_CHG, DataGridView dg_c, string p_value, string p_iniVal, int p_index, string p_Column1, string p_Column2 = null, string p_Column3 = null)
        {
            DataRow[] loRows = null;
            try
            {
                // Only three key shapes are accepted: Column1 alone, Column1 with Column2, or all
                // three; any other combination, such as Column3 without Column2, shows a message
                // and leaves loRows null so nothing is written.
                if (p_Column1 != null & p_Column2 != null & p_Column3 != null)
                {
                    // Key values are placed inside single quotes in the filter expression, so a
                    // key containing a quote makes Select throw, and the error is logged and
                    // shown.
                    loRows = dt_EVA.Select("Column1 = '" + p_Column1 + "' AND Column2 = '" + p_Column2 + "' AND Column3 = '" + p_Column3 + "'");
                }
                else if (p_Column1 != null & p_Column2 != null & p_Column3 == null)
                {
                    loRows = dt_EVA.Select("Column1 = '" + p_Column1 + "' AND Column2 = '" + p_Column2 + "'");
                }
                else if (p_Column1 != null & p_Column2 == null & p_Column3 == null)
                {
                    loRows = dt_EVA.Select("Column1 = '" + p_Column1 + "'");
                }
                else
                {
                    MessageBox.Show("Hier stimmt was nicht. frmVenToolThin setValue");
                }
                // With no matching row nothing is written and the change grid is not refreshed.
                if ((loRows != null && loRows.Length > 0))
                {
                    DataRow row = loRows[0];
                    // p_index is a column ordinal; an index outside the row's columns throws and
                    // is caught below.
                    row[p_index] = p_value;
                    HandleChanges(dt_EVA, dt_CHG, dg_c, row, p_iniVal, p_value);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                GetErrorMessageBox(ex, "Globals", "setValue");
            }
        }

        /// <summary>
        /// Only when the new value equals the caller's initial value can the row be reverted; the
        /// change display is refreshed in every case. Example: initial "5", user types "7" (row
        /// stays modified), then "5" again, so CheckChanges runs and the row can drop out of the
        /// change list.
        /// </summary>
        static void HandleChanges(DataTable dt_EVA, DataTable dt_CHG, DataGridView dg_c, DataRow a, string initialVal, string value)
        {
            try
            {
                if (initialVal == value)
                {
                    CheckChanges(a);
                }
                ShowChanges(dt_EVA, dt_CHG, dg_c);
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                GetErrorMessageBox(ex, "Globals", "HandleChanges");
            }
        }

        /// <summary>
        /// Refills the caller's change table in place from dt_EVA.GetChanges(), so the caller that
        /// holds it sends what changed, and shows it in the change grid.
        /// </summary>
        public static void ShowChanges(DataTable dt_EVA, DataTable dt_CHG, DataGridView dg_c)
        {
            DataTable chg = dt_EVA.GetChanges();
            // Clearing first means dt_CHG holds only the current changes; otherwise Merge would
            // add to the previous contents.
            dt_CHG.Clear();
            if (chg != null)
                dt_CHG.Merge(chg);
            // Resetting to null first makes the grid rebind even when the new table is
            // equivalent.
            dg_c.DataSource = null;
            dg_c.DataSource = dt_CHG;
        }

        /// <summary>
        /// Reverts the row to Unchanged when every column's current value matches its original, so
        /// GetChanges no longer returns it.
        /// </summary>
        private static void CheckChanges(DataRow a)
        {
            bool bhaschanges = false;
            try
            {
                // Values are compared as strings, so DBNull and "" count as equal; a newly added
                // row has no Original version, so reading it throws and the exception is logged
                // and shown.
                for (int i = 0; i < a.ItemArray.Length; i++)
                {
                    if (a[i, DataRowVersion.Original].ToString() != a[i, DataRowVersion.Current].ToString())
                    {
                        bhaschanges = true;
                    }
                }
                // If even one column still differs, the row keeps its modified state and stays in
                // the change list.
                if (!bhaschanges)
                    a.RejectChanges();
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                GetErrorMessageBox(ex, "Globals", "CheckChanges");
            }
        }

        /// <summary>
        /// Runs three steps in fixed order: optionally write the permission file for frm, reload
        /// dtPerm, then apply permissions to frm; an exception in any step skips the remaining
        /// steps and is logged and shown.
        /// </summary>
        public static void HandlePermissions(Form frm, ToolTip tt = null, bool bWritePermissionFile = true)

        {
            try
            {
                if (bWritePermissionFile) Permissions.WritePermFile(frm, tt);
                dtPerm = Permissions.getPermissions();
                Permissions.ExecutePermissions(frm);
            }
            catch (Exception e)
            {
                Logger.WriteToErrorLog(e.Message.ToString());
                GetErrorMessageBox(e, "Globals", "HandlePermissions");
            }
        }

        /// <summary>
        /// Returns true when the value is invalid and false when it is acceptable, showing a
        /// message for each invalid case; bounds are inclusive, so with 0 and 100, "100" returns
        /// false, "101" and "abc" return true.
        /// </summary>
        public static bool ValidateTextBoxRange(string value, int minValue, int maxValue, bool IsInteger = true)
        {

            try
            {
                int intnum;
                if (IsInteger)
                {
                    if (Int32.TryParse(value, out intnum))
                    {
                        if (intnum > maxValue || intnum < minValue)
                        {
                            MessageBox.Show("Der Wert muss im Bereich von " + minValue + " - " + maxValue + " liegen.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Der Wert " + value + " kann nicht in Integer umgewandelt werden.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return true;

                    }
                }
                else
                {
                    decimal deciimalnum;
                    // decimal.TryParse uses the current culture, so the accepted decimal separator
                    // depends on the machine's regional settings.
                    if (decimal.TryParse(value, out deciimalnum))
                    {
                        // The int bounds are promoted to decimal, so 100.5 is outside the range 0
                        // to 100.
                        if (deciimalnum > maxValue || deciimalnum < minValue)
                        {
                            MessageBox.Show("Der Wert muss im Bereich von " + minValue + " - " + maxValue + " liegen.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Der Wert " + value + " kann nicht in Dezimal umgewandelt werden.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString());
                GetErrorMessageBox(ex, "frmTubeConfig", "ValidateTextBoxRange");
                return true;
            }

        }


        /// <summary>
        /// 
        /// Method ; Decrypt for supplying encrypted cipher text string and returning decrypted
        /// clear text string – Triple DES is used for encryption and decryption
        /// 
        /// </summary>
        /// <param name="cipherString">encrypted value</param>
        /// <param name="useHashing">use hashing or not</param>
        /// <returns>decrypted value</returns>

        public static string Decrypt(string cipherString, bool useHashing)
        {
            byte[] keyArray;
            // Input must be Base64, otherwise FromBase64String throws; Decrypt has no catch, so
            // callers handle its exceptions.
            byte[] toEncryptArray = Convert.FromBase64String(cipherString);

            string key = LicenseKey;

            //If hashing use get hashcode regards to your key 
            if (useHashing)
            {
                MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
                keyArray = hashmd5.ComputeHash(UTF8Encoding.UTF8.GetBytes(key));
                //Always release the resources and flush data of the Cryptographic service provide
                hashmd5.Clear();
            }
            else
                keyArray = UTF8Encoding.UTF8.GetBytes(key);

            //Set the secret key for the tripleDES algorithm
            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
            tdes.Key = keyArray;

            //Mode defines how plain text will be traversed e.g. ECB Mode : means traverse in horizontal way in matrix 
            tdes.Mode = CipherMode.ECB;

            //padding is the define how the last set of bytes needs to be arranged to perform the operation e.g.          
            tdes.Padding = PaddingMode.PKCS7;

            ICryptoTransform cTransform = tdes.CreateDecryptor();
            // A wrong key or broken padding raises a CryptographicException here, which propagates
            // to the caller.
            byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);

            tdes.Clear();
            //Return decrypted UTF8 encoded value
            return UTF8Encoding.UTF8.GetString(resultArray);
        }

        /// <summary>
        /// 
        /// Encrypt for supplying clear text string returning encrypted
        /// cipher text string – Triple DES is used for encryption and decryption
        /// 
        /// </summary>
        /// <param name="toEncrypt">clear value</param>
        /// <param name="useHashing">use hashing or not</param>
        /// <returns>encrypted value</returns>
        public static string Encrypt(string toEncrypt, bool useHashing)
        {
            byte[] keyArray;
            // Mirrors Decrypt with the same key derivation, mode and padding, so
            // Decrypt(Encrypt(s, h), h) returns s whenever h is the same in both calls.
            byte[] toEncryptArray = System.Text.UTF8Encoding.UTF8.GetBytes(toEncrypt);

            string key = LicenseKey;

            //If hashing use get hashcode regards to your key 
            if (useHashing)
            {
                MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
                keyArray = hashmd5.ComputeHash(UTF8Encoding.UTF8.GetBytes(key));
                //Always release the resources and flush data of the Cryptographic service provide
                hashmd5.Clear();
            }
            else
                keyArray = UTF8Encoding.UTF8.GetBytes(key);

            //Set the secret key for the tripleDES algorithm
            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
            tdes.Key = keyArray;
            //Mode defines how plain text will be traversed e.g. ECB Mode : means traverse in horizontal way in matrix 
            tdes.Mode = CipherMode.ECB;

            //padding is the define how the last set of bytes needs to be arranged to perform the operation e.g.          
            tdes.Padding = PaddingMode.PKCS7;

            ICryptoTransform cTransform = tdes.CreateEncryptor();
            byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
            tdes.Clear();
            //Return encrypted Base64 encoded value     
            return Convert.ToBase64String(resultArray, 0, resultArray.Length);
        }

        /// <summary>
        /// Builds a header from whichever names are given and a body from pError_Message when
        /// non-empty, else ex.Message; it always shows the box and returns the text. Example: (ex,
        /// "Globals", "GetLicense") gives "Globals/GetLicense:" followed by a newline and
        /// ex.Message.
        /// </summary>
        public static string GetErrorMessageBox(Exception ex, string pClassName = "", string pFunctionName = "", string pError_Message = "")
        {
            string Message = "";
            // The four branches cover every combination of empty and non-empty names, so Message
            // always gets a value; the branches that use TargetSite need an exception that was
            // actually thrown, since TargetSite is null otherwise and ToString would throw.
            if (pClassName == "" & pFunctionName == "")
            {
                if (pError_Message == "")
                {
                Message = ex.TargetSite.ToString() + ": " + Environment.NewLine + ex.Message;
                }
                else
                {
                    Message = ex.TargetSite.ToString() + ": " + Environment.NewLine + pError_Message;
                }
            }
            else if (pClassName == ""  & pFunctionName != "")
            {
                if (pError_Message == "")
                {
                    Message = pFunctionName + ": " + Environment.NewLine + ex.Message;
                }
                else
                {
                    Message = pFunctionName + ": " + Environment.NewLine + pError_Message;
                }
            }
            else if (pClassName != "" & pFunctionName != "")
            {
                if (pError_Message == "")
                {
                    Message = pClassName + "/" + pFunctionName + ": " + Environment.NewLine + ex.Message;
                }
                else
                {
                    Message = pClassName + "/" + pFunctionName + ": " + Environment.NewLine + pError_Message;
                }
            }
            else if (pClassName != "" & pFunctionName == "")
            {
                if (pError_Message == "")
                {
                    Message = pClassName + Environment.NewLine + ex.TargetSite.ToString() + ": " + Environment.NewLine + ex.Message;
                }
                else
                {
                    Message = pClassName + Environment.NewLine + ex.TargetSite.ToString() + ": " + Environment.NewLine + pError_Message;
                }
            }
            MessageBox.Show(Message, "Fehlermeldung", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return Message;
        }
        /// <summary>
        /// Checks the .NET framework version
        /// </summary>
        /// <param name="releaseKey"></param>
        /// <returns></returns>
        private static string CheckFor45DotVersion(int releaseKey)
        {
            // Thresholds are checked from highest to lowest, so the first match wins: 379893
            // returns "4.5.2 or later", and anything below 378389 returns the fallback text.
            if (releaseKey >= 393295)
            {
                return "4.6 or later";
            }
            if ((releaseKey >= 379893))
            {
                return "4.5.2 or later";
            }
            if ((releaseKey >= 378675))
            {
                return "4.5.1 or later";
            }
            if ((releaseKey >= 378389))
            {
                return "4.5 or later";
            }
            return "No 4.5 or later version detected";
        }

        /// <summary>
        /// get the .NET from the Registry
        /// </summary>
        public static void Get45or451FromRegistry()
        {
            // Reads the Release value from the 32-bit registry view; when the key or the value is
            // missing, the method does nothing and the application continues.
            using (RegistryKey ndpKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v4\\Full\\"))
            {
                if (ndpKey != null && ndpKey.GetValue("Release") != null)
                {
                    // Only values below the 4.5 threshold stop the application; because such
                    // values are below every threshold in CheckFor45DotVersion, the message always
                    // contains its fallback text.
                    if ((int)ndpKey.GetValue("Release") < 378389)
                    {
                        MessageBox.Show(".NET Version " + CheckFor45DotVersion((int)ndpKey.GetValue("Release")) + " is required." + Environment.NewLine + "Please install .NET Version 4.5 or higher before yuo start the application.", "Missing .NET Version", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Exits the process after the message, so callers never continue past this
                        // point on an older framework.
                        Environment.Exit(0);
                    }
                    else
                    {
                        System.Console.WriteLine("Version 4.5 or later is detected.");
                    }
                }
            }
        }
    }
}
