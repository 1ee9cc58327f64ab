/*
 * Keeps an encrypted, pipe-delimited permission file that maps each form's controls to an on/off
 * flag for five licence levels, and applies those flags at run time. WritePermFile walks a form's
 * control tree and menu items and adds rows for controls not yet in the file, with default values.
 * It then drops rows for controls the form no longer has and re-sorts the file, and these later
 * steps re-read and rewrite the whole file. ExecutePermissions and GetPermissionForSpecificControl
 * read rows from Globals.dtPerm and pick the column named after Globals.License_Value. The shared
 * ctrlToCheck list decides which controls count, so recording and applying work on the same set of
 * controls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Forms;

namespace VenToolWin
{
    public static class Permissions
    {
        

        #region Datenfelder

        /// <summary>
        /// Sample instances whose runtime types define which controls get a permission row; only
        /// GetType() of each is used. Matching is by exact type, so a subclass of Button is not
        /// recorded but is searched for children instead.
        /// </summary>
        public static List<Control> ctrlToCheck;
        #endregion


        #region Konstruktoren
        /// <summary>
        /// Runs once, before the class is first used, and fills ctrlToCheck with one instance per
        /// control type. A failure is logged and shown, leaving the list with whatever was added
        /// before the exception.
        /// </summary>
        static Permissions()
        {
            ctrlToCheck = new List<Control>();
            try
            {
                Button btn = new Button();
                TextBox txt = new TextBox();
                RadioButton rtn = new RadioButton();
                CheckBox cbx = new CheckBox();
                MenuStrip mns = new MenuStrip();
                DataGridView dgv = new DataGridView();
                ComboBox cmbx = new ComboBox();
                MaskedTextBox maskTxt = new MaskedTextBox();
                CheckedListBox cklx = new CheckedListBox();

                ctrlToCheck.Add(btn);
                ctrlToCheck.Add(txt);
                ctrlToCheck.Add(rtn);
                ctrlToCheck.Add(cbx);
                ctrlToCheck.Add(mns);
                ctrlToCheck.Add(dgv);
                ctrlToCheck.Add(cmbx);
                ctrlToCheck.Add(maskTxt);
                ctrlToCheck.Add(cklx);
            }
            catch (Exception exc)
            {
                Logger.WriteToErrorLog(exc.Message.ToString());
                Globals.GetErrorMessageBox(exc, typeof(Permissions).Name, nameof(Permissions));
            }
        }
        #endregion



        /// <summary>
        /// Loads the whole permission file through FileToDataTable, with the first line as column
        /// names and '|' as field separator. FileToDataTable catches its own errors, so the result
        /// is a table that may be empty or partly filled rather than null.
        /// </summary>
        public static DataTable getPermissions()
        {
            DataTable dtPerm = null;
            try
            {
                dtPerm = FileToDataTable(Globals.FileNamePermission, '|', true);
                return dtPerm;
            }
            catch (Exception exc)
            {
                Logger.WriteToErrorLog(exc.Message.ToString());
                Globals.GetErrorMessageBox(exc, typeof(Permissions).Name, MethodBase.GetCurrentMethod().Name);
                return dtPerm;
            }
        }
        /// <summary>
        /// Brings the permission file in line with the controls currently on frm. The tool tip is
        /// only used when Globals.License_Value is "5", to show each control's name so it can be
        /// found in the file.
        /// </summary>
        public static void WritePermFile(Form frm, ToolTip tt = null)
        {
            DataTable dt = new DataTable();
            DataTable dtPermissionFile = new DataTable();

            // dt gets the columns Form, Name and Level 1 to Level 5, and one row per recognised
            // control with levels 0,0,0,0,1. This call is outside the try, but GetPermObjects
            // catches its own errors.
            GetPermObjects(frm, dt, tt);
            try
            {
                if (File.Exists(Globals.FileNamePermission))
                {
                    dtPermissionFile = FileToDataTable(Globals.FileNamePermission, '|', true);

                    // Selects the form rows whose (Form, Name) pair is not yet in the file; the
                    // file's columns are strings, so Field<string> works on both tables. Example:
                    // the file has frmMain/btnA and the form has btnA and btnB, so only
                    // frmMain/btnB is selected.
                    var different = dt.AsEnumerable().Where(item1 => !dtPermissionFile.AsEnumerable().Any(item2 => item2.Field<string>("Form") == item1.Field<string>("Form") && item2.Field<string>("Name") == item1.Field<string>("Name"))).Select(item1 => new { X = item1 });
                    // Clone copies the columns but no rows, so the rows imported below keep dt's
                    // Int32 level columns.
                    DataTable dtDif = dt.Clone();

                    foreach (var item in different)
                    {
                        DataRow r = item.X;
                        dtDif.ImportRow(r);
                    }

                    ArrayList rows = new ArrayList();
                    string strRow = "";

                    // The file is only rewritten here when something new was found; otherwise it
                    // stays as it is until the removal and sort steps.
                    if (dtDif.Rows.Count > 0)
                    {
                        // Each new row is flattened to a line such as frmMain|btnB|0|0|0|0|1 and
                        // split again, so it can be added as a string array to the file table,
                        // whose columns are all strings.
                        foreach (DataRow r in dtDif.Rows)
                        {
                            strRow = "";
                            foreach (DataColumn col in dtDif.Columns)
                            {
                                strRow += r[col].ToString() + "|";
                            }
                            // Drops the trailing '|' left by the loop.
                            strRow = strRow.Substring(0, strRow.Length - 1);
                            rows.Add(strRow);
                        }

                        string[] arr = (string[])rows.ToArray(typeof(string));

                        foreach (string str in arr)
                        {
                            string[] strar = str.Split(new char[] { '|' });
                            dtPermissionFile.Rows.Add(strar);

                        }

                        // The header line comes first, then the rows, joined with new lines and
                        // passed through Globals.Encrypt before the whole file is replaced.
                        string[] arrRows = DataTableToStringArray(dtPermissionFile);
                        string permission = StringArrayToString(arrRows);
                        permission = Globals.Encrypt(permission, false);
                        File.WriteAllText(Globals.FileNamePermission, permission);
                    }
                   

                    //löschen alter Rechte die im Form nicht mehr enthalten sind
                    RemoveOldControlsFromPermissionFile(ref dt, ref dtPermissionFile);

                }
                else
                {
                    // With no file yet, all of dt, header included, becomes the new file.
                    string[] arrRows = DataTableToStringArray(dt);
                    string permission = StringArrayToString(arrRows);
                    permission = Globals.Encrypt(permission, false);
                    File.WriteAllText(Globals.FileNamePermission, permission);
                }

                // Re-reads the file written above, so it must run after every write in this
                // method.
                SortPermissionFile();
            }
            catch (Exception exc)
            {
                Logger.WriteToErrorLog(exc.Message.ToString());
                Globals.GetErrorMessageBox(exc, typeof(Permissions).Name, MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Deletes from the file the rows of this form whose control name no longer appears in
        /// dtControlsInForm. The form name is taken from column 0 of the first row, since every row
        /// of dtControlsInForm carries the same form. dtPermissionFile is only used to find this
        /// form's rows. The deletion itself works on a fresh copy from getPermissions, so it sees
        /// what WritePermFile has just written.
        /// </summary>
        private static void RemoveOldControlsFromPermissionFile(ref DataTable dtControlsInForm, ref DataTable dtPermissionFile)
        {
            try
            {
                if (dtControlsInForm.Rows.Count > 0)
                {
                    DataTable ControlsToRemoveFromPermissionFile = dtPermissionFile.Clone();

                    DataRow[] rows = dtPermissionFile.Select($"Form = '{dtControlsInForm.Rows[0].ItemArray[0].ToString()}'");

                    // Removal is only looked for when the file holds more rows for the form than
                    // the form now has controls. Example: the file lists btnA, btnB and btnC for
                    // frmMain while the form has btnA and btnB; 3 > 2, so btnC is marked for
                    // removal.
                    if (rows.Count() > dtControlsInForm.Rows.Count)
                    {
                        DataTable fromForm = dtPermissionFile.Clone();

                        foreach (DataRow r in rows)
                        {
                            fromForm.ImportRow(r);
                        }

                        foreach (DataRow r in fromForm.Rows)
                        {
                            bool exists = false;

                            foreach (DataRow dtRow in dtControlsInForm.Rows)
                            {
                                // Matches by Name only (column 1); the form is already fixed by
                                // the Select above.
                                if (r[1].ToString() == dtRow[1].ToString())
                                {
                                    exists = true;
                                }
                            }

                            if (exists == false)
                            {
                                ControlsToRemoveFromPermissionFile.ImportRow(r);
                            }
                        }

                        if (ControlsToRemoveFromPermissionFile.Rows.Count > 0)
                        {
                            DataTable Permission = getPermissions();

                            foreach (DataRow r in ControlsToRemoveFromPermissionFile.Rows)
                            {
                                // Removing a row from Rows while enumerating it would invalidate
                                // the foreach, so the loop stops right after the first match,
                                // giving one removal per marked row.
                                foreach (DataRow rPerm in Permission.Rows)
                                {
                                    if (r[0].ToString() == rPerm[0].ToString()
                                        &&
                                        r[1].ToString() == rPerm[1].ToString())
                                    {
                                        Permission.Rows.Remove(rPerm);
                                        break;
                                    }
                                }
                            }


                            // Sorted by form, then control name, before writing; this is the same
                            // order SortPermissionFile produces.
                            Permission.DefaultView.Sort = "Form asc,Name asc";
                            Permission = Permission.DefaultView.ToTable();

                            string[] arrRows = DataTableToStringArray(Permission);
                            string permission = StringArrayToString(arrRows);
                            permission = Globals.Encrypt(permission, false);
                            File.WriteAllText(Globals.FileNamePermission, permission);
                        }
                    }

                }
            }
            catch (Exception exc)
            {
               Logger.WriteToErrorLog(exc.Message.ToString());
               Globals.GetErrorMessageBox(exc, typeof(Permissions).Name, MethodBase.GetCurrentMethod().Name);
            }
            
        }


        /// <summary>
        /// Joins the lines with Environment.NewLine and cuts off the last separator, e.g. {"a","b"}
        /// gives "a\r\nb" on Windows. For an empty array, LastIndexOf returns -1 and Substring
        /// throws, and the catch returns the empty string after showing the error.
        /// </summary>
        public static string StringArrayToString(string[] strArray)
        {
            string strRows = "";

            try
            {
                foreach (string str in strArray)
                {
                    strRows += str + Environment.NewLine;
                }

                int lastpos = strRows.LastIndexOf(Environment.NewLine);
                strRows = strRows.Substring(0, lastpos);

                return strRows;
            }
            catch (Exception exc)
            {
                Logger.WriteToErrorLog(exc.Message.ToString());
                Globals.GetErrorMessageBox(exc, typeof(Permissions).Name, MethodBase.GetCurrentMethod().Name);
                return strRows;
            }
        }

        /// <summary>
        /// Re-reads, sorts by Form then Name, and rewrites the whole encrypted file.
        /// DefaultView.ToTable is needed because setting Sort only orders the view, not the table's
        /// Rows.
        /// </summary>
        private static void SortPermissionFile()
        {
            try
            {
                DataTable dt = getPermissions();

                dt.DefaultView.Sort = "Form asc,Name asc";
                dt = dt.DefaultView.ToTable();

                string[] arrRows = DataTableToStringArray(dt);
                string permission = StringArrayToString(arrRows);
                permission = Globals.Encrypt(permission, false);
                File.WriteAllText(Globals.FileNamePermission, permission);
            }
            catch (Exception exc)
            {
                Logger.WriteToErrorLog(exc.Message.ToString());
                Globals.GetErrorMessageBox(exc, typeof(Permissions).Name, MethodBase.GetCurrentMethod().Name);
            }

        }
        /// <summary>
        /// Turns a table into file lines: first the column names, then each row, with the fields
        /// joined by '|', e.g. frmMain|btnSave|0|0|0|0|1. Rows marked Deleted are skipped, since
        /// reading their values would throw.
        /// </summary>
        public static string[] DataTableToStringArray(DataTable dt)
        {
            string[] str = null;
            try
            {
                System.Collections.ArrayList rows = new System.Collections.ArrayList();
                string strRow = "";
                //header
                foreach (DataColumn col in dt.Columns)
                {
                    strRow += col.ColumnName.ToString() + "|";
                }

                strRow = strRow.Substring(0, strRow.Length - 1);
                rows.Add(strRow);

                foreach (DataRow r in dt.Rows)
                {
                    if (r.RowState == DataRowState.Deleted)
                    {
                        continue;
                    }

                    strRow = "";
                    foreach (DataColumn col in dt.Columns)
                    {
                        // A column that can't be read is left out of that row's line, so that line
                        // then has fewer fields than the header.
                        try
                        {
                            strRow += r[col].ToString() + "|";
                        }
                        catch(Exception exc)
                        {
                            //wenn spalte gelöscht wird,wird sie übersprungen
                            continue;
                        }
                        
                    }
                    strRow = strRow.Substring(0, strRow.Length - 1);
                    rows.Add(strRow);
                }


                str = (string[])rows.ToArray(typeof(string));


                return str;
            }
            catch (Exception exc)
            {
                Logger.WriteToErrorLog(exc.Message.ToString());
                Globals.GetErrorMessageBox(exc, typeof(Permissions).Name, MethodBase.GetCurrentMethod().Name);
                return str;
            }

        }
        /// <summary>
        /// Sets the fixed column layout and fills dt through getComponents; the default level
        /// values 0,0,0,0,1 go into the Int32 level columns. Calling this twice on the same dt
        /// fails on the duplicate column names, and the error is caught and shown here.
        /// </summary>
        private static DataTable GetPermObjects(Form frm, DataTable dt, ToolTip tt = null)
        {

            try
            {
                dt.Columns.Add("Form", typeof(System.String));
                dt.Columns.Add("Name", typeof(System.String));
                dt.Columns.Add("Level 1", typeof(System.Int32));
                dt.Columns.Add("Level 2", typeof(System.Int32));
                dt.Columns.Add("Level 3", typeof(System.Int32));
                dt.Columns.Add("Level 4", typeof(System.Int32));
                dt.Columns.Add("Level 5", typeof(System.Int32));


                getComponents(frm, dt, frm.Name.ToString(), tt);


                return dt;
            }
            catch (Exception exc)
            {
                Logger.WriteToErrorLog(exc.Message.ToString());
                Globals.GetErrorMessageBox(exc, typeof(Permissions).Name, MethodBase.GetCurrentMethod().Name);
                return dt;
            }


        }
        /// <summary>
        /// Decrypts the file with Globals.Decrypt and splits it on Environment.NewLine into lines.
        /// With headers, the first line names the columns and data starts at the second line;
        /// without, unnamed columns are made from the first line's field count and that line is
        /// also read as data. Columns are created without a type, so every value is a string. A
        /// line with more fields than columns, or a missing file, ends in the catch, which returns
        /// the rows read so far.
        /// </summary>
        private static DataTable FileToDataTable(string path, char delimiter, bool headers)
        {
            var reader = new DataTable();
            try
            {
                string permission = Globals.Decrypt(System.IO.File.ReadAllText(path), false);

                var content = permission.Split(new[] { Environment.NewLine }, StringSplitOptions.None);


                var index = 0;

                if (headers)
                {

                    reader.Columns.AddRange(content[index].Split(delimiter).Select((column) => new DataColumn(column)).ToArray());
                    index++; // to skip the header
                }
                else
                {
                    reader.Columns.AddRange(content[index].Split(delimiter).Select((column) => new DataColumn()).ToArray());
                }

                for (; index < content.Length; index++)
                {
                    reader.Rows.Add(content[index].Split(delimiter));
                }

                return reader;
            }
            catch (Exception exc)
            {
                Logger.WriteToErrorLog(exc.Message.ToString());
                Globals.GetErrorMessageBox(exc, typeof(Permissions).Name, MethodBase.GetCurrentMethod().Name);
                return reader;

            }


        }
        /// <summary>
        /// Looks up one control's row for p_frm in Globals.dtPerm and returns its flag for the
        /// current licence level. "1" gives true and "0" gives false; anything else shows an error
        /// box and gives false. The LIKE pattern has no wildcards, so it matches the whole name. If
        /// no row matches, rows[0] throws, the error is shown and the result stays false.
        /// </summary>
        public static bool GetPermissionForSpecificControl(Form p_frm, string p_Ctrl_Name)
        {


            bool permission = false;

            try
            {
                string strSearch = "Form LIKE '" + p_frm.Name.ToString().ToUpper() + "' AND Name LIKE '" + p_Ctrl_Name.ToUpper() + "'";
                DataRow[] rows = Globals.dtPerm.Select(strSearch);

                //es kann nur eine Zeile zurück kommen
                DataRow r = rows[0];
                string licenceLevel = Globals.License_Value;

                // The column is chosen from the licence value, e.g. a License_Value of "3" reads
                // the column "Level 3".
                string visible = r["Level " + licenceLevel].ToString();

                if (visible == "0")
                {
                    permission = false;
                }
                else if (visible == "1")
                {
                    permission = true;
                }
                else
                {
                    MessageBox.Show("Fehler in Permissions,GetPermissionForSpecificControl", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    permission = false;
                }
            }
            catch (Exception exc)
            {
                Logger.WriteToErrorLog(exc.Message.ToString());
                Globals.GetErrorMessageBox(exc, typeof(Permissions).Name, MethodBase.GetCurrentMethod().Name);

            }

            return permission;
        }
        /// <summary>
        /// Enables or disables each recognised control and menu item of frm according to its row in
        /// Globals.dtPerm for the current licence level. Every matching row is compared by Name
        /// against every collected object. A value other than "0" or "1" leaves Enabled as it was.
        /// </summary>
        public static void ExecutePermissions(Form frm)
        {

            try
            {
                DataTable dtPerm = Globals.dtPerm.Clone();

                dtPerm.CaseSensitive = false;
                string strSearch = "Form LIKE '" + frm.Name.ToString().ToUpper() + "'";
                DataRow[] rows = Globals.dtPerm.Select(strSearch);

                List<object> listCtrl = new List<object>();
                // Collects the same controls that getComponents records, because both use
                // ctrlToCheck and the same descent rule, so the names in the file line up with the
                // objects here.
                listCtrl = getComponentObjects(frm, listCtrl);

                foreach (DataRow r in rows)
                {
                    foreach (object ctrl in listCtrl)
                    {
                        try
                        {
                            ToolStripMenuItem item = new ToolStripMenuItem();
                            Control ctrlControl = new Control();

                            // Every collected control (Button, TextBox, MenuStrip and the like)
                            // is handled here by Name.
                            if (ctrl is Control)
                            {
                                ctrlControl = (Control)ctrl;

                                if (r["Name"].ToString() == ctrlControl.Name.ToString())
                                {

                                    string licenceLevel = Globals.License_Value;

                                    string visible = r["Level " + licenceLevel].ToString();

                                    if (visible == "0")
                                    {
                                        ctrlControl.Enabled = false;
                                    }
                                    else if (visible == "1")
                                    {
                                        ctrlControl.Enabled = true;
                                    }

                                }
                            }

                            // Menu items are not Controls, so they are matched in this separate
                            // branch by the exact type ToolStripMenuItem.
                            if (ctrl.GetType() == typeof(ToolStripMenuItem))
                            {
                                item = (ToolStripMenuItem)ctrl;

                                if (r["Name"].ToString() == item.Name.ToString())
                                {

                                    string licenceLevel = Globals.License_Value;

                                    string visible = r["Level " + licenceLevel].ToString();

                                    if (visible == "0")
                                    {
                                        item.Enabled = false;
                                    }
                                    else if (visible == "1")
                                    {
                                        item.Enabled = true;
                                    }
                                }
                            }
                        }
                        catch (InvalidCastException)
                        {
                            // Fallback for objects reachable only as ToolStripItem; a further cast
                            // failure is shown but not logged.
                            try
                            {
                                ToolStripItem item = (ToolStripItem)ctrl;

                                if (r["Name"].ToString() == item.Name.ToString())
                                {

                                    string licenceLevel = Globals.License_Value;

                                    string visible = r["Level " + licenceLevel].ToString();

                                    if (visible == "0")
                                    {
                                        item.Enabled = false;
                                    }
                                    else if (visible == "1")
                                    {
                                        item.Enabled = true;
                                    }

                                }
                            }
                            catch (InvalidCastException casteSub)
                            {

                                Globals.GetErrorMessageBox(casteSub, MethodBase.GetCurrentMethod().DeclaringType.Name, MethodBase.GetCurrentMethod().Name);
                            }
                        }


                    }

                }
            }
            catch (Exception exc)
            {
                Logger.WriteToErrorLog(exc.Message.ToString());
                Globals.GetErrorMessageBox(exc, typeof(Permissions).Name, MethodBase.GetCurrentMethod().Name);
            }

        }
        /// <summary>
        /// Walks the control tree depth-first, adding each control whose exact type is in
        /// ctrlToCheck and, for a MenuStrip, all of its menu items. The children of an added
        /// control are not searched; only controls of other types are descended into. Results go
        /// into Cont, which is also returned.
        /// </summary>
        private static List<object> getComponentObjects(Control ctrl, List<object> Cont)
        {
            try
            {
                foreach (Control c in ctrl.Controls)
                {
                    bool containsItem = false;

                    foreach (Control checkCtrl in ctrlToCheck)
                    {
                        if (c.GetType() == checkCtrl.GetType())
                        {
                            containsItem = true;

                        }
                    }

                    if (containsItem)
                    {
                        Cont.Add(c);

                        if (c.GetType() == typeof(MenuStrip))
                        {

                            Cont = getFirstToolStripItemObjects((MenuStrip)c, Cont);
                        }


                    }
                    else getComponentObjects(c, Cont);
                }

                return Cont;
            }
            catch (Exception exc)
            {
                Logger.WriteToErrorLog(exc.Message.ToString());
                Globals.GetErrorMessageBox(exc, typeof(Permissions).Name, MethodBase.GetCurrentMethod().Name);
                return Cont;
            }


        }
        /// <summary>
        /// Adds each top-level menu item and, through GetAllToolstripItemsObjects, every nested
        /// item. The foreach casts each entry to ToolStripMenuItem; an entry of another type
        /// throws, and the catch ends the walk of that strip with what was already collected.
        /// </summary>
        private static List<object> getFirstToolStripItemObjects(MenuStrip pmenuStrip, List<object> Cont)
        {
            try
            {
                foreach (ToolStripMenuItem item in pmenuStrip.Items)
                {
                    Cont.Add(item);

                    if (item.HasDropDownItems)
                    {
                        GetAllToolstripItemsObjects(item, Cont);
                    }
                }

                return Cont;
            }
            catch (Exception exc)
            {
                Logger.WriteToErrorLog(exc.Message.ToString());
                Globals.GetErrorMessageBox(exc, typeof(Permissions).Name, MethodBase.GetCurrentMethod().Name);
                return Cont;
            }


        }
        /// <summary>
        /// Recursive step for nested drop-down items, depth-first, each parent before its children.
        /// </summary>
        private static List<object> GetAllToolstripItemsObjects(ToolStripMenuItem mItem, List<object> Cont)
        {
            try
            {
                foreach (ToolStripMenuItem item in mItem.DropDownItems)
                {
                    Cont.Add(item);

                    if (item.HasDropDownItems)
                    {
                        GetAllToolstripItemsObjects(item, Cont);
                    }
                }

                return Cont;
            }
            catch (Exception exc)
            {
                Logger.WriteToErrorLog(exc.Message.ToString());
                Globals.GetErrorMessageBox(exc, typeof(Permissions).Name, MethodBase.GetCurrentMethod().Name);
                return Cont;
            }

        }
        /// <summary>
        /// Same tree walk as getComponentObjects, but it adds a row (Form, Name, 0, 0, 0, 0, 1) for
        /// each control found, so a new control starts enabled only at level 5. With licence "5"
        /// and a ToolTip given, each recorded control shows its own name as tool tip. Nested
        /// results go into the same dt, so the return value of the recursive call is not needed.
        /// </summary>
        private static DataTable getComponents(Control ctrl, DataTable dt, string frmName, ToolTip tt = null)
        {
            try
            {
                foreach (Control c in ctrl.Controls)
                {
                    bool containsItem = false;

                    foreach (Control checkCtrl in ctrlToCheck)
                    {
                        if (c.GetType() == checkCtrl.GetType())
                        {
                            containsItem = true;

                        }
                    }

                    if (containsItem)
                    {
                        dt.Rows.Add(frmName.ToString(), c.Name.ToString(), 0, 0, 0, 0, 1);
                        if (c.GetType() == typeof(MenuStrip))
                        {
                            // Menu items go into the same table under the same form name; their
                            // tool tips are set on the items themselves, whatever the licence.
                            dt = getFirstToolStripItem((MenuStrip)c, dt, frmName, null);

                        }

                        if (Globals.License_Value == "5" && tt != null) tt.SetToolTip(c, c.Name.ToString());


                    }
                    else getComponents(c, dt, frmName, tt);
                }

                return dt;
            }
            catch (Exception exc)
            {
                Logger.WriteToErrorLog(exc.Message.ToString());
                Globals.GetErrorMessageBox(exc, typeof(Permissions).Name, MethodBase.GetCurrentMethod().Name);
                return dt;
            }

        }
        /// <summary>
        /// Records each top-level menu item, sets its tool tip to its name, and recurses into its
        /// drop-downs.
        /// </summary>
        private static DataTable getFirstToolStripItem(MenuStrip pmenuStrip, DataTable dt, string frmName, ToolTip tt = null)
        {
            try
            {
                foreach (ToolStripMenuItem item in pmenuStrip.Items)
                {
                    dt.Rows.Add(frmName.ToString(), item.Name.ToString(), 0, 0, 0, 0, 1);

                    item.ToolTipText = item.Name.ToString();

                    if (item.HasDropDownItems)
                    {
                        GetAllToolstripItems(item, dt, frmName);
                    }
                }

                return dt;
            }
            catch (Exception exc)
            {
                Logger.WriteToErrorLog(exc.Message.ToString());
                Globals.GetErrorMessageBox(exc, typeof(Permissions).Name, MethodBase.GetCurrentMethod().Name);
                return dt;
            }

        }
        /// <summary>
        /// Recursive step for drop-down items; each nested item gets a row with the same defaults
        /// and its own name as tool tip.
        /// </summary>
        private static DataTable GetAllToolstripItems(ToolStripMenuItem mItem, DataTable dt, string frmName)
        {
            try
            {
                foreach (ToolStripMenuItem item in mItem.DropDownItems)
                {
                    dt.Rows.Add(frmName.ToString(), item.Name.ToString(), 0, 0, 0, 0, 1);
                    item.ToolTipText = item.Name.ToString();
                    if (item.HasDropDownItems)
                    {
                        GetAllToolstripItems(item, dt, frmName);
                    }
                }

                return dt;
            }
            catch (Exception exc)
            {
                Logger.WriteToErrorLog(exc.Message.ToString());
                Globals.GetErrorMessageBox(exc, typeof(Permissions).Name, MethodBase.GetCurrentMethod().Name);
                return dt;
            }

        }

    }

}
