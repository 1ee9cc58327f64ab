/*
 * Shows tube and note settings from a caller-supplied table in two grids and writes checkbox edits
 * back into that table as packed bit strings. DefineDataTableTubes and DefineDataTableNotes keep
 * the grids and tables in fields, rebuild the local table, fill it from dt_EVA, bind it and set
 * its headers; one of them must run before UpdateDataTable for the same type. UpdateDataTable
 * packs the flag columns into strings and stores them in dt_EVA, where a value equal to the one
 * captured at fill time can undo the row's pending edit, and the change grid is refreshed after
 * each write.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace VenToolWin
{
    class DataTableTube
    {
        /// <summary>
        /// Selects which local table and grid a call works on: Tube uses dt_Tube and dg_Tubes, and
        /// Notes uses dt_Notes and dg_Notes.
        /// </summary>
        public enum Type {Tube = 0, Notes = 1}
        /// <summary>
        /// Bitmap strings as read from dt_EVA at fill time; HandleChanges compares a newly packed
        /// value with these to tell whether the user has returned to the starting state, and they
        /// stay empty when the matching MA5 row is missing.
        /// </summary>
        private string BitMapOrgTubes = "";
        private string BitMapOrgNotes = "";
        private string BitMapOrgEscrowNotes = "";
        /// <summary>
        /// The caller's table, read to fill both grids and written by setBitMap and setBitMap2, so
        /// edits land among the caller's pending changes.
        /// </summary>
        private System.Data.DataTable dt_EVA;
        /// <summary>
        /// Local tables bound to the grids; each has a Row ID column followed by four string
        /// columns and then the boolean flag columns that hold bitmap positions.
        /// </summary>
        private System.Data.DataTable dt_Tube;
        private System.Data.DataTable dt_Notes;
        /// <summary>
        /// Only handed on to Globals.ShowChanges after each write.
        /// </summary>
        private System.Data.DataTable dt_CHG;
        private System.Windows.Forms.DataGridView dg_Tubes;
        private System.Windows.Forms.DataGridView dg_Notes;
        private System.Windows.Forms.DataGridView dg_CHG;

        /// <summary>
        /// Rebuilds the tube table, fills it and binds it to the grid; AcceptChanges on the tube
        /// table runs last so the fill itself never appears as a pending change. dt_EVA is only
        /// read here and keeps the caller's pending changes.
        /// </summary>
        public void DefineDataTableTubes(ref System.Windows.Forms.DataGridView p_dg_Tubes, ref System.Windows.Forms.DataGridView p_dg_CHG,  ref System.Data.DataTable p_dt_EVA, ref System.Data.DataTable p_dt_CHG)
        {
            try
            {
                // The ref parameters are only read; tables and grids are reference types, so the
                // fields share the caller's objects.
                dg_Tubes = p_dg_Tubes;
                dt_EVA = p_dt_EVA;
                dt_CHG = p_dt_CHG;
                dg_CHG = p_dg_CHG;
                //First clear the data table
                if (dt_Tube != null)
                {
                    // A table that already has columns is replaced so that adding Row ID and the
                    // data columns again does not clash with existing names; an existing table
                    // with no columns is reused as it is.
                    if (dt_Tube.Columns.Count > 0)
                    {
                        dt_Tube = null;
                        dt_Tube = new System.Data.DataTable();
                    }
                }
                else
                {
                    dt_Tube = new System.Data.DataTable();
                }
                //Integer auto-increment column:
                DataColumn dc_TubeID = new DataColumn("Row ID");
                dc_TubeID.DataType = System.Type.GetType("System.Int32");
                // Rows added by the fill get IDs 1, 2, 3 and so on, so the first grid column
                // numbers the tubes in the order they were added.
                dc_TubeID.AutoIncrement = true;
                dc_TubeID.AutoIncrementSeed = 1;
                dc_TubeID.AutoIncrementStep = 1;
                dc_TubeID.Caption = "ID";
                dc_TubeID.Unique = true;
                dt_Tube.Columns.Add(dc_TubeID);
                // Six more columns give indexes 1 to 6: four strings and two flags, which
                // SetHeader labels and AnalyzeBitMap fills at indexes 5 and 6.
                AddColsToDataTable(6, Type.Tube);

                // Filling must follow column creation because it writes by index, and SetHeader
                // addresses grid columns that exist only once DataSource is set, so it must come
                // after the binding.
                FillDataTableTubes();
                dg_Tubes.DataSource = dt_Tube;
                SetHeader(Type.Tube);
                dt_Tube.AcceptChanges();


            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message);
                Globals.GetErrorMessageBox(ex, "DataTableTube", "DefineDataTableTubes", "");
            }
        }
        /// <summary>
        /// Same sequence as DefineDataTableTubes, but with seven added columns for a third flag and
        /// no padding to a fixed row count; AcceptChanges on dt_Notes likewise runs last so the
        /// fill is not left pending.
        /// </summary>
        public void DefineDataTableNotes(ref System.Windows.Forms.DataGridView p_dg_Notes,  ref System.Windows.Forms.DataGridView p_dg_CHG, ref System.Data.DataTable p_dt_EVA, ref System.Data.DataTable p_dt_CHG)
        {
            try
            {
                dg_Notes = p_dg_Notes;
                dt_EVA = p_dt_EVA;
                dt_CHG = p_dt_CHG;
                dg_CHG = p_dg_CHG;
                //First clear the data table
                if (dt_Notes != null)
                {
                    if (dt_Notes.Columns.Count > 0)
                    {
                        dt_Notes = null;
                        dt_Notes = new System.Data.DataTable();
                    }
                }
                else
                {
                    dt_Notes = new System.Data.DataTable();
                }
                //Integer auto-increment column:
                DataColumn dc_TubeID = new DataColumn("Row ID");
                dc_TubeID.DataType = System.Type.GetType("System.Int32");
                dc_TubeID.AutoIncrement = true;
                // With no seed or step set, the DataColumn defaults apply, so note rows are
                // numbered from 0 rather than from 1 as in the tube table.
                dc_TubeID.Caption = "ID";
                dc_TubeID.Unique = true;
                dt_Notes.Columns.Add(dc_TubeID);
                // Seven more columns give indexes 1 to 7, with the three flag columns at 5, 6 and
                // 7.
                AddColsToDataTable(7, Type.Notes);

                FillDataTableNotes();
                dg_Notes.DataSource = dt_Notes;
                SetHeader(Type.Notes);
                dt_Notes.AcceptChanges();


            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message);
                Globals.GetErrorMessageBox(ex, "DataTableTube", "DefineDataTableNotes", "");
            }
        }

        /// <summary>
        /// Needs the grid bound first, since it addresses columns by index; a grid with fewer
        /// columns throws, and the error is logged and shown.
        /// </summary>
        public void SetHeader(Type type)
        {
            try
            {
                switch (type)
                {
                    case Type.Tube:
                        dg_Tubes.Columns[0].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        dg_Tubes.Columns[1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        dg_Tubes.Columns[2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        dg_Tubes.Columns[3].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        dg_Tubes.Columns[4].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        dg_Tubes.Columns[5].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        dg_Tubes.Columns[6].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        dg_Tubes.Columns[0].HeaderText = "ID";
                        dg_Tubes.Columns[1].HeaderText = "EVA";
                        dg_Tubes.Columns[2].HeaderText = "Tubennummer";
                        dg_Tubes.Columns[3].HeaderText = "Münztyp";
                        dg_Tubes.Columns[4].HeaderText = "Anzahl";
                        dg_Tubes.Columns[5].HeaderText = "Annahme sperren";
                        dg_Tubes.Columns[6].HeaderText = "Sperren bei Wechselgeldmangel";
                        break;
                    case Type.Notes:
                        // Only the ID, value and flag columns are centered; columns 1, 2 and 4
                        // keep their alignment and get empty header text.
                        dg_Notes.Columns[0].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        dg_Notes.Columns[3].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        dg_Notes.Columns[5].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        dg_Notes.Columns[6].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        dg_Notes.Columns[7].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        dg_Notes.Columns[0].HeaderText = "ID";
                        dg_Notes.Columns[1].HeaderText = "";
                        dg_Notes.Columns[2].HeaderText = "";
                        dg_Notes.Columns[3].HeaderText = "Wert";
                        dg_Notes.Columns[4].HeaderText = "";
                        dg_Notes.Columns[5].HeaderText = "Annahme sperren";
                        dg_Notes.Columns[6].HeaderText = "Sperren bei Wechselgeldmangel";
                        dg_Notes.Columns[7].HeaderText = "Scheine nicht parken bei Escrow";
                        break;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message);
                Globals.GetErrorMessageBox(ex, "DataTableTube", "SetHeader", "");
            }

        }
        /// <summary>
        /// Adds num unnamed columns to the table chosen by type, so the columns can only be reached
        /// by index as the fill and bitmap code do.
        /// </summary>
        private void  AddColsToDataTable(int num, Type type)
        {
            try
            {
                DataColumn dc_Col;
                int i = 0;
                System.Data.DataTable dt;
                if (type == Type.Notes)
                {
                    dt = dt_Notes;
                }
                else
                {
                    dt = dt_Tube;
                }
                while (i < num)
                {
                    // i is raised before the test, so the first four columns (i = 1 to 4) are
                    // strings and the rest are booleans; with num = 6 that puts strings at table
                    // indexes 1 to 4 and flags at 5 and 6.
                    i++;
                    if (i < 5)
                    {
                        dc_Col = new DataColumn();
                        dc_Col.DataType = System.Type.GetType("System.String");
                        dt.Columns.Add(dc_Col);
                    }
                    else
                    {
                        dc_Col = new DataColumn();
                        dc_Col.DataType = System.Type.GetType("System.Boolean");
                        dt.Columns.Add(dc_Col);
                    }

                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message);
                Globals.GetErrorMessageBox(ex, "DataTableTube", "AddColsToDataTable", "");
            }
        }

        private void FillDataTableTubes()
        {
            string strBM_T = "";
            try
            {
                //feedback from eva for tube overview
                DataRow[] drBuffTube = dt_EVA.Select("Column1 = 'CA11'", "Row_ID ASC");
                // The throw is caught by this method's own catch block, so the tube table stays
                // empty, the error is logged and shown, and DefineDataTableTubes still binds the
                // empty table.
                if (drBuffTube.Count() == 0) throw new TubeNoteException("Tuben Informationen CA11 sind nicht vorhanden.");
                foreach (DataRow drTemp in drBuffTube)
                {
                    DataRow drNew = dt_Tube.NewRow();
                    drNew[3] = drTemp[2];
                    dt_Tube.Rows.Add(drNew);
                }

                //feedback from eva for tube status
                foreach (DataRow drUpdateTar in dt_Tube.Rows)
                {
                    // Doubling single quotes keeps the value inside the quoted filter literal;
                    // only the first CA17 match is used, its columns 1 to 4 overwrite the same
                    // tube columns, and tube rows with no match keep only column 3.
                    DataRow[] drBuffStat = dt_EVA.Select("COLUMN1 = 'CA17' AND COLUMN3 = '" + drUpdateTar[3].ToString().Replace("'", "''") + "'");
                    if (drBuffStat.Count() > 0)
                    {
                        DataRow drUpdateSrc = drBuffStat[0];
                        drUpdateTar[1] = drUpdateSrc[1];
                        drUpdateTar[2] = drUpdateSrc[2];
                        drUpdateTar[3] = drUpdateSrc[3];
                        drUpdateTar[4] = drUpdateSrc[4];
                    }
                }
          

                // Pads the table to 16 rows so each of the 16 positions in a bitmap half has a
                // row; with 16 or more rows already present, rows is zero or negative and the loop
                // adds nothing.
                int rows = 16 - (dt_Tube.Rows.Count);

                for (int i = 0; i < rows; i++)
                {
                    DataRow drNew = dt_Tube.NewRow();
                    dt_Tube.Rows.Add(drNew);
                }

                drBuffTube = null;
                //feedback from eva for tube optionsbitmap disable cc and insert-coins from escrow

                drBuffTube = dt_EVA.Select("Column1 = 'MA5' AND Column2 = 'GW1' ");
                // Only the first MA5/GW1 row is used; its column 3 is kept both as the fill-time
                // baseline and as the string to unpack.
                if (drBuffTube.Count() > 0)
                {
                    DataRow drTemp = drBuffTube[0];
                    BitMapOrgTubes = drTemp[3].ToString();
                    strBM_T = drTemp[3].ToString();
                }
                // Runs even when no GW1 row was found, with an empty string that AnalyzeBitMap
                // reports as the wrong length; tubes pass null for the escrow string because it is
                // only read for notes.
                AnalyzeBitMap(Type.Tube,strBM_T,null);

            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message);
                Globals.GetErrorMessageBox(ex, "DataTableTube", "FillDataTableTubes", "");
            }
        }
        private void FillDataTableNotes()
        {
            string strBM_N = "";
            string strBM_Esc = "";
            try
            {
                //feedback from eva for notes overview
                DataRow[] drBuffTube = dt_EVA.Select("Column1 = 'CA14'", "Row_ID ASC");
                // Unlike tubes, a missing CA14 block is not an error: the notes table stays
                // without rows, the baselines stay empty and AnalyzeBitMap is not called.
                if (drBuffTube.Count() == 0)
                {
                    return;  // Feedback optional
                }
                foreach (DataRow drTemp in drBuffTube)
                {
                    DataRow drNew = dt_Notes.NewRow();
                    drNew[3] = drTemp[2];
                    dt_Notes.Rows.Add(drNew);
                }

                drBuffTube = null;

                //feedback from eva for notes optionsbitmap disable cc and insert-coins from escrow
                drBuffTube = dt_EVA.Select("Column1 = 'MA5' AND Column2 = 'BI1' ");
                if (drBuffTube.Count() > 0)
                {
                    DataRow drTemp = drBuffTube[0];
                    BitMapOrgNotes = drTemp[3].ToString();
                    strBM_N = drTemp[3].ToString();
                }
                drBuffTube = null;

                // The escrow bitmap is read from column 5 of the GW121 row, not column 3 as for
                // the other two; setBitMap2 writes it back to the same column.
                drBuffTube = dt_EVA.Select("Column1 = 'MA5' AND Column2 = 'GW121' ");
                if (drBuffTube.Count() > 0)
                {
                    DataRow drTemp = drBuffTube[0];
                    BitMapOrgEscrowNotes = drTemp[5].ToString();
                    strBM_Esc = drTemp[5].ToString();
                }

                AnalyzeBitMap(Type.Notes, strBM_N, strBM_Esc);

            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message);
                Globals.GetErrorMessageBox(ex, "DataTableTube", "FillDataTableNotes", "");
            }
        }

        /// <summary>
        /// Unpacks a 32-character bitmap into flag columns 5 and 6 and, for notes, a 16-character
        /// escrow bitmap into column 7. Each half is reversed, so row i takes the character at
        /// position 15 - i of its half: for a first half of "0000000000000001", row 0 gets true in
        /// column 5 and rows 1 to 15 get false.
        /// </summary>
        private void AnalyzeBitMap(Type type, string strBitMap, string strBitMapEscRow)
        {
            string strBitMapTemp = "";
            char[] charB1 = new char[16];
            char[] charB2 = new char[16];
            char[] charB3 = new char[16];
            int i = 0;
            try
            {
                System.Data.DataTable dt;
                if (type == Type.Notes)
                {
                    dt = dt_Notes;
                }
                else
                {
                    dt = dt_Tube;
                }
                // On a wrong length only a warning is shown, and the loop below still runs on the
                // arrays as created above.
                if (strBitMap.Length == 32)
                {
                    string strBitMap1 = strBitMap.Substring(0, 16);
                    strBitMapTemp = strBitMap.Substring(16, 16);
                    charB1 = strBitMap1.ToArray();
                    charB2 = strBitMapTemp.ToArray();
                    Array.Reverse(charB1);
                    Array.Reverse(charB2);
                }
                else
                {
                    MessageBox.Show("Das Bitmap für die Tuben oder Banknoten ist nicht 32 Zeichen lang.", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                if (type == Type.Notes)
                {
                    // Escrow uses one 16-character string, reversed the same way, with no second
                    // half.
                    if (strBitMapEscRow.Length == 16)
                    {
                        charB3 = strBitMapEscRow.ToArray();
                        Array.Reverse(charB3);
                    }
                    else
                    {
                        MessageBox.Show("Das Bitmap für die ESCROW ist nicht 16 Zeichen lang.", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                i = 0;

                foreach (DataRow drTemp in dt.Rows)
                {
                    // A digit character maps 0 to false and any other digit to true; a non-digit
                    // character makes Convert.ToInt32 throw, and the catch block logs and shows
                    // it.
                    drTemp[5] = Convert.ToBoolean((Convert.ToInt32(charB1[i].ToString())));
                    drTemp[6] = Convert.ToBoolean(Convert.ToInt32(charB2[i].ToString()));
                    if (type == Type.Notes)
                    {
                        drTemp[7] = Convert.ToBoolean(Convert.ToInt32(charB3[i].ToString()));
                    }
                    i++;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message);
                Globals.GetErrorMessageBox(ex, "DataTableTube", "AnalyzeBitMap", "");
            }
        }

        public void UpdateDataTable(Type Typ, int x, int y, int value)
        {
            try
            {
                System.Data.DataTable dt;
                if (Typ == Type.Notes)
                {
                    dt = dt_Notes;
                }
                else
                {
                    dt = dt_Tube;
                }

                int[] arrB1 = new int[16];
                int[] arrB2 = new int[16];
                string strbitmap = "";
                int i = 0;

                // True becomes 1 and false 0; slots past the last row stay 0, so a table with
                // fewer than 16 rows packs as if the missing rows were unchecked.
                foreach (DataRow drTemp in dt.Rows)
                {
                    arrB1[i] = Convert.ToInt32(drTemp[5]);
                    arrB2[i] = Convert.ToInt32(drTemp[6]);

                    i++;
                }

                // Reversing and joining puts row 0 last, the inverse of AnalyzeBitMap: with only
                // row 0 checked in column 5, wert01 is "0000000000000001", and strbitmap is wert01
                // followed by the 16 digits from column 6, 32 characters in all.
                Array.Reverse(arrB1);
                Array.Reverse(arrB2);

                string wert01 = string.Join("", arrB1);
                string wert02 = string.Join("", arrB2);

                strbitmap = wert01 + wert02;
                // The main bitmap is written before the escrow one, and each write refreshes the
                // change grid on its own.
                setBitMap(strbitmap, Typ);
                if (Typ == Type.Notes)
                {
                    int[] arrB3 = new int[16];
                    i = 0;

                    foreach (DataRow drTemp in dt.Rows)
                    {
                        arrB3[i] = Convert.ToInt32(drTemp[7]);

                        i++;
                    }

                    Array.Reverse(arrB3);

                    string strBM_Esc = string.Join("", arrB3);

                    setBitMap2(strBM_Esc);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message);
                Globals.GetErrorMessageBox(ex, "DataTableTube", "UpdateDataTable", "");
            }
        }

        /// <summary>
        /// Writes the packed string into column 3 of the first MA5 row for the type (GW1 for tubes,
        /// BI1 for notes), the same row the fill read, and hands the fill-time baseline to
        /// HandleChanges; with no such row nothing is written and the change grid is not refreshed.
        /// </summary>
        private void setBitMap(string value, Type Type)
        {
            try
            {
                string Filter = "";
                string Inital = "";
                switch (Type)
                {
                    case Type.Tube:
                        Filter = "Column1 = 'MA5' AND Column2 = 'GW1' ";
                        Inital = BitMapOrgTubes;
                        break;
                    case Type.Notes:
                        Filter = "Column1 = 'MA5' AND Column2 = 'BI1' ";
                        Inital = BitMapOrgNotes;
                        break;
                }
                DataRow[] drBuff = dt_EVA.Select(Filter);
                if (drBuff.Count() > 0)
                {
                    DataRow drTemp = drBuff[0];
                    drTemp[3] = value;
                    HandleChanges(drTemp, Inital, value);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message);
                Globals.GetErrorMessageBox(ex, "DataTableTube", "setBitMap", "");
            }
        }

        /// <summary>
        /// Escrow counterpart of setBitMap: it writes column 5 of the MA5/GW121 row and compares
        /// against BitMapOrgEscrowNotes.
        /// </summary>
        private void setBitMap2(string value)
        {
            try
            {
                string Filter = "Column1 = 'MA5' AND Column2 = 'GW121' ";
                string Inital = BitMapOrgEscrowNotes;
                DataRow[] drBuff = dt_EVA.Select(Filter);
                if (drBuff.Count() > 0)
                {
                    DataRow drTemp = drBuff[0];
                    drTemp[5] = value;
                    HandleChanges(drTemp, Inital, value);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message);
                Globals.GetErrorMessageBox(ex, "DataTableTube", "setBitMap2", "");
            }
        }

        /// <summary>
        /// When the new value equals the fill-time baseline, CheckChanges may drop the row's
        /// pending edit, so toggling a box and toggling it back leaves dt_EVA as it was; otherwise
        /// the edit stays pending, and either way ShowChanges runs afterwards.
        /// </summary>
        private void HandleChanges(System.Data.DataRow row, string initialVal, string value)
        {
            try
            {
                if (initialVal == value)
                {
                    CheckChanges(row);
                }
                // dt_CHG is the caller's change table, so it is refilled in place.
                Globals.ShowChanges(dt_EVA, dt_CHG, dg_CHG);
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message);
                Globals.GetErrorMessageBox(ex, "DataTableTube", "HandleChanges", "");
            }
        }
        /// <summary>
        /// Compares each column's Original and Current versions as strings and rejects the row's
        /// changes only when none differ, so a row that also has other edits keeps them. When
        /// column 3 went from A to B and back to A with nothing else changed, every pair matches
        /// and RejectChanges returns the row to Unchanged.
        /// </summary>
        private void CheckChanges(System.Data.DataRow row)
        {
            try
            {
                bool ChangeHappened = false;
                for (int i = 0; i < row.ItemArray.Length; i++)
                {
                    if ((row[i, DataRowVersion.Original].ToString() != row[i, DataRowVersion.Current].ToString()) )
                    {
                        ChangeHappened = true;
                    }
                }
                if (!ChangeHappened)
                    row.RejectChanges();
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message);
                Globals.GetErrorMessageBox(ex, "DataTableTube", "CheckChanges", "");
            }
        }

    }
    /// <summary>
    /// Thrown by FillDataTableTubes when no CA11 rows exist; it is caught there, so its message
    /// only reaches the log and the error box.
    /// </summary>
    public class TubeNoteException : Exception
    {
        public TubeNoteException(string message) : base(message) { }
    }
}
