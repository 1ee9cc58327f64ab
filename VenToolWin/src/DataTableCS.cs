/*
 * Builds System.Data tables for display from two kinds of input: lists held by a WebReq (job
 * groups, VenCube assignments, VenCubes, software versions) and lines of '*'-separated text. Each
 * Define method starts from a new or column-less table and adds an auto-incrementing Int32 Row_ID
 * column. AddColsToDataTable then appends string columns Column1..ColumnN, a matching Fill method
 * adds the rows, and a DataView sorts or filters them; its ToTable result replaces the member
 * table and is handed back through the ref parameter. For text lines, GetNumberOfCols sizes the
 * table, and lines with the MA5*NET*WLAN or MA5*NET*PPP prefix go through SpecialCharacterHandling
 * so quoted values containing '*' stay in one cell. Apart from GetNextIndex, each method catches
 * its own exceptions, logs them and shows a message box, then returns normally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;

namespace VenToolWin
{
    class DataTableCS
    {
        /// <summary>
        /// Running maximum of '*'-separated field counts. Only GetNumberOfCols updates it and
        /// nothing resets it, so on a reused instance a later table gets at least as many columns
        /// as the widest line seen by any earlier call.
        /// </summary>
        int NumOfCols = 0;
        /// <summary>
        /// These properties start as null. Each Define method ends by replacing its property with
        /// the new table returned by DataView.ToTable, so the object held afterwards is not the one
        /// the rows were first added to.
        /// </summary>
        public DataTable m_dt_VENCUBE { get; set; }
        public DataTable m_dt_VENCUBE_2 { get; set; }
        public DataTable m_dt_Ass_VenCubeList { get; set; }
        public DataTable m_dt_EVA { get; set; } 
        public DataTable m_dt_EVA55 { get; set; }
        public DataTable m_dt_EVA99 { get; set; }
        /// <summary>
        /// Grid that SetHeader reads. DefineDataTable and the grid overload of DefineDataTableEVA55
        /// assign it, and DefineDataTable sets it to null when it is called without a grid.
        /// </summary>
        public DataGridView m_dg { get; set; }


        /// <summary>
        /// Builds a job-group table of Row_ID plus Column1..Column3 (id, comment, reformatted
        /// timestamp), sorted by comment. When List_JobGroups is empty the member table is still
        /// reset to an empty layout, but p_dt_JobGroups keeps whatever it held before.
        /// </summary>
        public void DefineDataTableJobGroupList(ref WebReq WR, ref DataTable p_dt_JobGroups)
        {
            try
            {
                // DefineDataTableAss_VenCubes and DefineDataTableSoftwareList rebuild this same
                // property, so it holds the table of whichever of the three methods ran last.
                m_dt_Ass_VenCubeList = new DataTable();
                // Row_ID sits at index 0 and numbers rows by itself, which is why the Fill methods
                // start writing at index 1.
                DataColumn dc = new DataColumn("Row_ID")
                {
                    DataType = System.Type.GetType("System.Int32"),
                    AutoIncrement = true,
                    Caption = "ID",
                    Unique = true
                };
                m_dt_Ass_VenCubeList.Columns.Add(dc);

                int num = 3;
                AddColsToDataTable(num, m_dt_Ass_VenCubeList);

                if (WR.List_JobGroups.Count != 0)
                {
                    FillDataTable_JobGroupList(WR, m_dt_Ass_VenCubeList);
                    // All data columns are strings, so the sort is textual: a comment starting
                    // "10" comes before one starting "9".
                    DataView dv2 = new DataView(m_dt_Ass_VenCubeList)
                    {
                        Sort = "Column2 ASC"
                    };
                    m_dt_Ass_VenCubeList = dv2.ToTable();

                    // After this assignment the ref parameter and the member property point to one
                    // table, so both AcceptChanges calls act on the same object and leave its rows
                    // Unchanged.
                    p_dt_JobGroups = null;
                    p_dt_JobGroups = m_dt_Ass_VenCubeList;
                    m_dt_Ass_VenCubeList.AcceptChanges();
                    p_dt_JobGroups.AcceptChanges();
                }
            }
            catch (Exception exc)
            {
                Logger.WriteToErrorLog(exc.Message.ToString(), 132, "DefineDataTableJobGroupList", "C:\\Users\\devuser\\Desktop\\Projects\\VenToolWin\\VenToolWin\\Classes\\DataTableCS.cs");
                // Any failure above ends here. The method returns normally, and a failure before
                // the assignment leaves the ref parameter as it was.
                Globals.GetErrorMessageBox(exc, "DataTableCS","DefineDataTableJobGroupList", "");
            }
        }

        /// <summary>
        /// Builds the VenCube assignment table with seven data columns. They are renamed to display
        /// names only after sorting, because the sort string still has to name Column1.
        /// </summary>
        public void DefineDataTableAss_VenCubes(ref WebReq WR, ref DataTable p_dt_Ass_VenCubes)
        {
            try
            {
                m_dt_Ass_VenCubeList = new DataTable();
                DataColumn dc = new DataColumn("Row_ID")
                {
                    DataType = System.Type.GetType("System.Int32"),
                    AutoIncrement = true,
                    Caption = "ID",
                    Unique = true
                };
                m_dt_Ass_VenCubeList.Columns.Add(dc);

                int num = 7;
                AddColsToDataTable(num, m_dt_Ass_VenCubeList);

                // The fill runs only when List_JobGroups has entries, while
                // FillDataTable_Ass_Vencubes takes its rows from List_JobGroup_VenCube_Assignment.
                if (WR.List_JobGroups.Count != 0)
                {
                    FillDataTable_Ass_Vencubes(WR, m_dt_Ass_VenCubeList);
                    // Column1 holds vencube_id as text, so ids sort as strings: "12" comes before
                    // "7".
                    DataView dv2 = new DataView(m_dt_Ass_VenCubeList)
                    {
                        Sort = "Column1 ASC"
                    };
                    m_dt_Ass_VenCubeList = dv2.ToTable();

                    p_dt_Ass_VenCubes = null;
                    p_dt_Ass_VenCubes = m_dt_Ass_VenCubeList;
                    // Index 0 stays Row_ID. Indices 1 to 7 get names in the order
                    // FillDataTable_Ass_Vencubes writes its values.
                    p_dt_Ass_VenCubes.Columns[1].ColumnName = "VenCube ID";
                    p_dt_Ass_VenCubes.Columns[2].ColumnName = "vencube_serialnumber";
                    p_dt_Ass_VenCubes.Columns[3].ColumnName = "statusId";
                    p_dt_Ass_VenCubes.Columns[4].ColumnName = "Status";
                    p_dt_Ass_VenCubes.Columns[5].ColumnName = "Startzeit";
                    p_dt_Ass_VenCubes.Columns[6].ColumnName = "job_id";
                    p_dt_Ass_VenCubes.Columns[7].ColumnName = "Software";
                    m_dt_Ass_VenCubeList.AcceptChanges();
                    p_dt_Ass_VenCubes.AcceptChanges();
                }
            }
            catch (Exception exc)
            {
                Logger.WriteToErrorLog(exc.Message.ToString(), 192, "DefineDataTableAss_VenCubes", "C:\\Users\\devuser\\Desktop\\Projects\\VenToolWin\\VenToolWin\\Classes\\DataTableCS.cs");
                Globals.GetErrorMessageBox(exc, "DataTableCS", "DefineDataTableAss_VenCubes", "");
            }
        }

        /// <summary>
        /// Builds the VenCube table from List_VenCube_2. A dt with no columns is used as-is, so the
        /// caller's own object receives the columns and rows before the sorted copy replaces it. A
        /// dt that already has columns is swapped for a new table. A null dt makes the Columns read
        /// throw, and the catch reports it.
        /// </summary>
        public void DefineDataTableVENCUBE_2(ref DataTable dt, ref WebReq WR, Boolean bWithCheckbox = false)
        {
            try
            {
                m_dt_VENCUBE_2 = dt;
                if (m_dt_VENCUBE_2.Columns.Count > 0)
                {
                    m_dt_VENCUBE_2 = null;
                    m_dt_VENCUBE_2 = new DataTable();
                }

                if (bWithCheckbox)
                {
                    // With the checkbox, Chk2 takes index 0 and Row_ID moves to index 1.
                    // FillDataTable_2 recognises this layout by the Boolean type of column 0, not
                    // by the flag.
                    DataColumn dc_Chk2 = m_dt_VENCUBE_2.Columns.Add("Chk2", typeof(Boolean));
                    dc_Chk2.AllowDBNull = false;
                }
                DataColumn dc = new DataColumn("Row_ID")
                {
                    DataType = System.Type.GetType("System.Int32"),
                    AutoIncrement = true,
                    Caption = "ID",
                    Unique = true
                };
                m_dt_VENCUBE_2.Columns.Add(dc);

                // The checkbox layout gets twelve text columns, but FillDataTable_2 writes only
                // eleven values (indices 2 to 12, which are Column1 to Column11), so Column12
                // stays empty.
                int num = 11;
                if (bWithCheckbox) { num = 12; }
                AddColsToDataTable(num, m_dt_VENCUBE_2);

                if (WR.List_VenCube_2.Count != 0)
                {
                    if (bWithCheckbox)
                    {
                        FillDataTable_2(WR, m_dt_VENCUBE_2, true);
                    }
                    else
                    {
                        FillDataTable_2(WR, m_dt_VENCUBE_2, false);
                    }
                }
                // Unlike the other list tables, the sort and hand-back also run when
                // List_VenCube_2 is empty, so dt then receives an empty table in the new layout.
                // In both layouts Column1 holds the serial number.
                DataView dv2 = new DataView(m_dt_VENCUBE_2)
                {
                    Sort = "Column1 ASC"
                };
                m_dt_VENCUBE_2 = dv2.ToTable();

                dt = null;
                dt = m_dt_VENCUBE_2;
                m_dt_VENCUBE_2.AcceptChanges();
                dt.AcceptChanges();
            }
            catch (Exception exc)
            {
                Logger.WriteToErrorLog(exc.Message.ToString(), 259, "DefineDataTableVENCUBE_2", "C:\\Users\\devuser\\Desktop\\Projects\\VenToolWin\\VenToolWin\\Classes\\DataTableCS.cs");
                Globals.GetErrorMessageBox(exc, "DataTableCS", "DefineDataTableVENCUBE_2", "");
            }
        }

        /// <summary>
        /// Builds the software table with five data columns (id, identifier, file_date, comment,
        /// vencube_type), sorted by identifier in Column2. As with job groups, an empty list leaves
        /// p_dt_SoftwareVesions unchanged.
        /// </summary>
        public void DefineDataTableSoftwareList(ref WebReq WR, ref DataTable p_dt_SoftwareVesions)
        {
            try
            {
                m_dt_Ass_VenCubeList = new DataTable();
                DataColumn dc = new DataColumn("Row_ID")
                {
                    DataType = System.Type.GetType("System.Int32"),
                    AutoIncrement = true,
                    Caption = "ID",
                    Unique = true
                };
                m_dt_Ass_VenCubeList.Columns.Add(dc);

                int num = 5;
                AddColsToDataTable(num, m_dt_Ass_VenCubeList);

                if (WR.List_SoftwareVersions.Count != 0)
                {
                    FillDataTable_SoftwareList(WR, m_dt_Ass_VenCubeList, false);
                    DataView dv2 = new DataView(m_dt_Ass_VenCubeList)
                    {
                        Sort = "Column2 ASC"
                    };
                    m_dt_Ass_VenCubeList = dv2.ToTable();

                    p_dt_SoftwareVesions = null;
                    p_dt_SoftwareVesions = m_dt_Ass_VenCubeList;
                    m_dt_Ass_VenCubeList.AcceptChanges();
                    p_dt_SoftwareVesions.AcceptChanges();
                }
            }
            catch (Exception exc)
            {
                Logger.WriteToErrorLog(exc.Message.ToString(), 308, "DefineDataTableSoftwareList", "C:\\Users\\devuser\\Desktop\\Projects\\VenToolWin\\VenToolWin\\Classes\\DataTableCS.cs");
                Globals.GetErrorMessageBox(exc, "DataTableCS", "DefineDataTableSoftwareList", "");
            }
        }

        /// <summary>
        /// Builds the EVA99 table from text lines. FillDataTable gets false, so MA5/PLCD rows are
        /// left out. m_dt_EVA99 must be set before the first call: reading Columns on null throws,
        /// the catch reports it, and dt is not assigned.
        /// </summary>
        public void DefineDataTableEVA99(string[] rowContent, ref DataTable dt)
        {
            try
            {
                if (m_dt_EVA99.Columns.Count > 0)
                {
                    m_dt_EVA99 = null;
                    m_dt_EVA99 = new DataTable();
                }

                DataColumn dc = new DataColumn("Row_ID")
                {
                    DataType = System.Type.GetType("System.Int32"),
                    AutoIncrement = true,
                    Caption = "Row_ID",
                    Unique = true
                };

                m_dt_EVA99.Columns.Add(dc);
                int num = 0;
                // With null input the table gets 17 empty columns and no rows. Otherwise the width
                // comes from GetNumberOfCols, which can exceed this input's widest line because
                // NumOfCols is a running maximum.
                if (rowContent != null)
                {
                    num = GetNumberOfCols(rowContent);
                }
                else
                {
                    num = 17;
                }
                AddColsToDataTable(num, m_dt_EVA99);
                if (rowContent != null) FillDataTable(rowContent, num, m_dt_EVA99, false);
                // In a DataView sort string a column without a direction sorts ascending, so all
                // three keys ascend, and each comparison is textual.
                DataView dv2 = new DataView(m_dt_EVA99)
                {
                    Sort = "Column1,Column2,Column3 ASC"
                };
                m_dt_EVA99 = dv2.ToTable();

                dt = null;
                dt = m_dt_EVA99;
                m_dt_EVA99.AcceptChanges();
                dt.AcceptChanges();
            }
            catch (Exception exc)
            {
                Logger.WriteToErrorLog(exc.Message.ToString(), 364, "DefineDataTableEVA99", "C:\\Users\\devuser\\Desktop\\Projects\\VenToolWin\\VenToolWin\\Classes\\DataTableCS.cs");
                Globals.GetErrorMessageBox(exc, "DataTableCS", "DefineDataTableEVA99", "");
            }
        }

        /// <summary>
        /// Seeds the EVA55 table with 100 generated PA55 rows keyed p_StartValue to p_StartValue +
        /// 99; a start of 1 gives keys "1" through "100". m_dt_EVA55 must already hold a table,
        /// otherwise the Columns read throws and is reported.
        /// </summary>
        public void DefineDataTableEVA55_Initial(ref DataTable p_dt_EVA55, int p_StartValue)
        {
            try
            {
                if (m_dt_EVA55.Columns.Count > 0)
                {
                    m_dt_EVA55 = null;
                    m_dt_EVA55 = new DataTable();
                }

                DataColumn dc = new DataColumn("Row_ID")
                {
                    DataType = System.Type.GetType("System.Int32"),
                    AutoIncrement = true,
                    Caption = "ID",
                    Unique = true
                };

                m_dt_EVA55.Columns.Add(dc);
                int num = 17;

                AddColsToDataTable(num, m_dt_EVA55);
                FillDataTable_EVA55_Initial(num, m_dt_EVA55, p_StartValue);
                // Every generated row has "PA55" in Column1, so the filter keeps all 100 rows.
                // Sorting by Row_ID keeps creation order; a textual sort on the key would put
                // "100" before "2".
                DataView dv2 = new DataView(m_dt_EVA55)
                {
                    RowFilter = "Column1 = 'PA55'",
                    Sort = "Row_ID ASC"
                };
                m_dt_EVA55 = dv2.ToTable();

                p_dt_EVA55 = null;
                p_dt_EVA55 = m_dt_EVA55;
                m_dt_EVA55.AcceptChanges();
                p_dt_EVA55.AcceptChanges();
            }
            catch (Exception exc)
            {
                Logger.WriteToErrorLog(exc.Message.ToString(), 417, "DefineDataTableEVA55_Initial", "C:\\Users\\devuser\\Desktop\\Projects\\VenToolWin\\VenToolWin\\Classes\\DataTableCS.cs");
                Globals.GetErrorMessageBox(exc, "DataTableCS", "DefineDataTableEVA55_Initial", "");
            }
        }

        /// <summary>
        /// Builds EVA55 from lines already in PA55 form. Every line is filled first, and the filter
        /// then keeps only rows whose first field is exactly PA55.
        /// </summary>
        public void DefineDataTableEVA55(string[] rowContent_PA55_Format, ref DataTable p_dt_EVA55, ref DataTable p_dt_EVA55_Org)
        {
            try
            {
                if (m_dt_EVA55.Columns.Count > 0)
                {
                    m_dt_EVA55 = null;
                    m_dt_EVA55 = new DataTable();
                }

                DataColumn dc = new DataColumn("Row_ID")
                {
                    DataType = System.Type.GetType("System.Int32"),
                    AutoIncrement = true,
                    Caption = "ID",
                    Unique = true
                };

                m_dt_EVA55.Columns.Add(dc);
                int num = 0;
                if (rowContent_PA55_Format != null)
                {
                    num = GetNumberOfCols(rowContent_PA55_Format);
                }
                else
                {
                    num = 17;
                }
                AddColsToDataTable(num, m_dt_EVA55);
                if (rowContent_PA55_Format != null) FillDataTable(rowContent_PA55_Format, num, m_dt_EVA55, false);
                DataView dv2 = new DataView(m_dt_EVA55)
                {
                    RowFilter = "Column1 = 'PA55'",
                    Sort = "Row_ID ASC"
                };
                m_dt_EVA55 = dv2.ToTable();
                p_dt_EVA55 = null;
                p_dt_EVA55 = m_dt_EVA55;
                // AcceptChanges before the DataTable.Copy that follows puts every row in the
                // Unchanged state. p_dt_EVA55_Org thus gets its own rows and schema as a baseline,
                // and later edits to p_dt_EVA55 do not reach it.
                m_dt_EVA55.AcceptChanges();
                p_dt_EVA55.AcceptChanges();
                //Original Copie anlegen----------------
                p_dt_EVA55_Org = p_dt_EVA55.Copy();
            }
            catch (Exception exc)
            {
                Logger.WriteToErrorLog(exc.Message.ToString(), 477, "DefineDataTableEVA55", "C:\\Users\\devuser\\Desktop\\Projects\\VenToolWin\\VenToolWin\\Classes\\DataTableCS.cs");
                Globals.GetErrorMessageBox(exc, "DataTableCS", "DefineDataTableEVA55", "");
            }
        }

        /// <summary>
        /// The column count is taken from the input lines and from the converted PA55 rows (seven
        /// fields plus a trailing empty one), so narrower input lines still fit the rows that
        /// FillDataTable adds.
        /// </summary>
        public void DefineDataTableEVA55(string[] rowContent_PC1_Format, ref DataTable p_dt_EVA55, ref DataTable p_dt_EVA55_Org, ref System.Windows.Forms.DataGridView dg)
        {
            try
            {
                // The grid is kept for SetHeader, which is called further down.
                m_dg = dg;
                if (m_dt_EVA55.Columns.Count > 0)
                {
                    m_dt_EVA55 = null;
                    m_dt_EVA55 = new DataTable();
                }

                DataColumn dc = new DataColumn("Row_ID")
                {
                    DataType = System.Type.GetType("System.Int32"),
                    AutoIncrement = true,
                    Caption = "ID",
                    Unique = true
                };

                m_dt_EVA55.Columns.Add(dc);
                int num = 0;
                // With null input, Convert_To_PA55_Format fails on its foreach, reports that
                // through its own catch and returns an empty list. The table then ends with at
                // least 17 columns and no rows.
                if (rowContent_PC1_Format != null)
                {
                    num = GetNumberOfCols(rowContent_PC1_Format);
                }
                else
                {
                    num = 17;
                }
                // Each input line becomes a PA55 line of eight fields. For example, "x*1*7*10"
                // becomes "PA55*7*0*10****" when no other line shares key 7.
                List<string> newRowContent_PA55 = Convert_To_PA55_Format(rowContent_PC1_Format);
                // From here on the parameter holds the converted lines; the original input is not
                // read again.
                rowContent_PC1_Format = newRowContent_PA55.ToArray();
                num = Math.Max(num, GetNumberOfCols(rowContent_PC1_Format));
                AddColsToDataTable(num, m_dt_EVA55);

                if (rowContent_PC1_Format != null) FillDataTable(rowContent_PC1_Format, num, m_dt_EVA55, false);
                // No PA55 filter is needed here, since every converted line starts with PA55.
                DataView dv2  = new DataView(m_dt_EVA55)
                {
                    Sort = "Row_ID ASC"
                };
                m_dt_EVA55 = dv2.ToTable();

                // Binding comes before SetHeader because SetHeader walks the grid's generated
                // columns and matches them to table columns by index.
                m_dg.DataSource = m_dt_EVA55;
                SetHeader(m_dt_EVA55);

                p_dt_EVA55 = null;
                p_dt_EVA55 = m_dt_EVA55;
                m_dt_EVA55.AcceptChanges();
                p_dt_EVA55.AcceptChanges();
                //Original Copie anlegen----------------
                p_dt_EVA55_Org = p_dt_EVA55.Copy();
            }
            catch (Exception exc)
            {
                Logger.WriteToErrorLog(exc.Message.ToString(), 548, "DefineDataTableEVA55", "C:\\Users\\devuser\\Desktop\\Projects\\VenToolWin\\VenToolWin\\Classes\\DataTableCS.cs");
                Globals.GetErrorMessageBox(exc, "DataTableCS", "DefineDataTableEVA55", "");
            }
        }

        /// <summary>
        /// Turns lines whose field 1 is a type (1, 2 or 3) and field 2 a key into PA55 lines, with
        /// field 3 placed in the slot of that type. It then merges all lines that share a key and
        /// keeps exact duplicates only once.
        /// </summary>
        private List<string> Convert_To_PA55_Format(string[] rowContent)
        {
            List<string> tmpRowContent = new List<string>();
            List<string> newRowContent_PA55 = new List<string>();
            try
            {
                foreach(string rc in rowContent)
                {
                    // Each line needs at least four fields. A shorter one throws here, and the
                    // catch then returns the result list while it is still empty, because merging
                    // has not started.
                    string[] rc_spl = rc.Split('*');
                    // The type picks which of positions 3, 4 or 5 gets the value: type 1 gives
                    // "PA55*7*0*10***", type 2 "PA55*7*0**10**", type 3 "PA55*7*0***10*". Each of
                    // these splits into seven fields.
                    string rcToAdd = "PA55*" + rc_spl[2] + "*0*";
                    if (rc_spl[1] == "1")
                    {
                        rcToAdd += rc_spl[3]  +  "***";
                    }
                    else if(rc_spl[1] == "2")
                    {
                        rcToAdd += "*" + rc_spl[3]  + "**";
                    }
                    else if(rc_spl[1] == "3")
                    {
                        rcToAdd += "**" + rc_spl[3] +  "*";
                    }
                    else
                    {
                        // An unknown type only shows a message. The base string is still added
                        // below, with its three price fields empty, as "PA55*key*0****".
                        MessageBox.Show("Hier stimmt was nicht.Convert_To_PA55_Format");
                        rcToAdd += "***";
                    }
                    tmpRowContent.Add(rcToAdd);
                }

                // For each line, every non-empty slot 3 to 5 of each line with the same key,
                // itself included, is copied in, and later lines win on a clash. For example,
                // "PA55*7*0*10***" and "PA55*7*0**20**" both become "PA55*7*0*10*20***".
                for (int ii = 0; ii < tmpRowContent.Count; ii++)
                {
                    string tmpRowString = tmpRowContent[ii];
                    string[] rcSpl = tmpRowString.Split('*');
                    for (int j = 0; j < tmpRowContent.Count; j++)
                    {
                        string tmpRowString2 = tmpRowContent[j];
                        string[] rcSpl2 = tmpRowString2.Split('*');
                        if (rcSpl[1] == rcSpl2[1])
                        {
                            if (rcSpl2[3].ToString() != String.Empty) rcSpl[3] = rcSpl2[3];
                            if (rcSpl2[4].ToString() != String.Empty) rcSpl[4] = rcSpl2[4];
                            if (rcSpl2[5].ToString() != String.Empty) rcSpl[5] = rcSpl2[5];
                        }
                    }                                       
                    // The rebuild appends '*' after every field, which adds a trailing empty
                    // field. Lines rewritten in earlier passes are read back with that extra
                    // field, and positions 1 and 3 to 5 stay where they were.
                    tmpRowContent[ii] = string.Empty;
                    for (int k = 0; k < rcSpl.Count(); k++)
                    {
                        tmpRowContent[ii] += rcSpl[k] + "*";
                    }

                    // The check compares whole strings, so lines for one key that merged to the
                    // same values produce a single row.
                    Boolean bExists = false;
                    foreach (string rc_new_PA55 in newRowContent_PA55)
                    {
                        if (rc_new_PA55 == tmpRowContent[ii])
                        {
                            bExists = true;
                        }
                    }
                    if(!bExists) newRowContent_PA55.Add(tmpRowContent[ii]);
                }
            }
            catch (Exception exc)
            {
                // On failure the list is returned with whatever lines were added before the
                // exception.
                Logger.WriteToErrorLog(exc.Message.ToString(), 617, "Convert_To_PA55_Format", "C:\\Users\\devuser\\Desktop\\Projects\\VenToolWin\\VenToolWin\\Classes\\DataTableCS.cs");
                Globals.GetErrorMessageBox(exc, "DataTableCS", "Convert_To_PA55_Format", "");
            }
            return newRowContent_PA55;
        }


        /// <summary>
        /// Builds the general EVA table from text lines. With p_Only_MA5_PLCD true it keeps only
        /// rows whose first two fields are MA5 and PLCD; with false it keeps every other row.
        /// Unlike the EVA55 and EVA99 methods, it creates the table when m_dt_EVA is null.
        /// </summary>
        public void DefineDataTable(string[] rowContent, ref DataTable dt, Boolean p_Only_MA5_PLCD, DataGridView dg = null)
        {
            try
            {
                // This assignment runs even for a null dg, so an earlier grid is forgotten and a
                // later SetHeader call would fail.
                m_dg = dg;
                if (m_dt_EVA == null || m_dt_EVA.Columns.Count > 0)
                {
                    m_dt_EVA = null;
                    m_dt_EVA = new DataTable();
                }

                DataColumn dc = new DataColumn("Row_ID")
                {
                    DataType = System.Type.GetType("System.Int32"),
                    AutoIncrement = true,
                    Caption = "ID",
                    Unique = true
                };

                m_dt_EVA.Columns.Add(dc);
                int num = 0;
                if (rowContent != null)
                {
                    num = GetNumberOfCols(rowContent);
                }
                else
                {
                    num = 17;
                }
                AddColsToDataTable(num, m_dt_EVA);
                if (rowContent != null) FillDataTable(rowContent, num, m_dt_EVA, p_Only_MA5_PLCD);
                DataView dv2 = new DataView(m_dt_EVA)
                {
                    Sort = "Row_ID ASC"
                };
                m_dt_EVA = dv2.ToTable();

                // The table is bound and captioned only when a grid was passed in; dt is assigned
                // in both cases.
                if (dg != null)
                {
                    m_dg.DataSource = m_dt_EVA;
                    SetHeader(m_dt_EVA);
                }
                dt = null;
                dt = m_dt_EVA;
                m_dt_EVA.AcceptChanges();
                dt.AcceptChanges();
            }
            catch (Exception exc)
            {
                Logger.WriteToErrorLog(exc.Message.ToString(), 680, "DefineDataTable", "C:\\Users\\devuser\\Desktop\\Projects\\VenToolWin\\VenToolWin\\Classes\\DataTableCS.cs");
                Globals.GetErrorMessageBox(exc, "DataTableCS", "DefineDataTable", "");
            }
        }
                
        /// <summary>
        /// Fields are counted as Split('*') yields them, so a trailing '*' adds an empty field:
        /// "A*B*C*" counts 4. The result is the larger of this input's widest line and every
        /// earlier result. An empty array returns the current maximum, which is 0 on a new
        /// instance.
        /// </summary>
        public int GetNumberOfCols(string[] rowContent)
        {
            try
            {
                foreach (string str in rowContent)
                {
                    string[] s_arr1 = str.Split('*');
                    int tmpNumOfCols = s_arr1.Length;

                    if(tmpNumOfCols > NumOfCols)
                    {
                        NumOfCols = tmpNumOfCols;
                    }
                }
                return NumOfCols;
            }
            catch (Exception exc)
            {
                Logger.WriteToErrorLog(exc.Message.ToString(), 764, "GetNumberOfCols", "C:\\Users\\devuser\\Desktop\\Projects\\VenToolWin\\VenToolWin\\Classes\\DataTableCS.cs");
                Globals.GetErrorMessageBox(exc, "DataTableCS", "GetNumberOfCols", "");
                return NumOfCols;
            }
        }

        /// <summary>
        /// i is incremented before naming, so num 3 adds Column1, Column2, Column3 (name and
        /// caption alike), and num 0 adds nothing. If a name already exists, Add throws, and the
        /// remaining columns are skipped once the catch has reported the error.
        /// </summary>
        void AddColsToDataTable(int num, DataTable p_dt)
        {
            try
            {
                DataColumn dc_Col;
                int i = 0;
                while (i < num)
                {
                    i++;
                    dc_Col = new DataColumn()
                    {
                        DataType = System.Type.GetType("System.String"),
                        ColumnName = "Column" + i.ToString(),
                        Caption = "Column" + i.ToString()
                    };

                    p_dt.Columns.Add(dc_Col);
                }
            }
            catch (Exception exc)
            {
                Logger.WriteToErrorLog(exc.Message.ToString(), 792, "AddColsToDataTable", "C:\\Users\\devuser\\Desktop\\Projects\\VenToolWin\\VenToolWin\\Classes\\DataTableCS.cs");
                Globals.GetErrorMessageBox(exc, "DataTableCS", "AddColsToDataTable", "");
            }
        }

        /// <summary>
        /// The search starts one past pIndex, so feeding back the previous hit moves forward. A
        /// start of 0 never finds a match at position 0, and the -1 for no match ends the callers'
        /// loops.
        /// </summary>
        public int GetNextIndex(string RowContent, string pSearchString, int pIndex)
        {
            return RowContent.IndexOf(pSearchString, pIndex + 1);
        }

        /// <summary>
        /// Splits a '*'-separated line while keeping a double-quoted value that contains '*' in one
        /// field. It pairs quote positions into spans, masks each '*' inside a span with "|||||",
        /// splits on '*', then writes the original span text back into the matching field. For
        /// example, MA5*NET*WLAN*"ab*c"*x yields MA5, NET, WLAN, "ab*c" and x.
        /// </summary>
        string[] SpecialCharacterHandling(string[] p_s_arr, string pRowContentString)
        {
            List<ListCompare> pListbErg_List = new List<ListCompare>();
            List<string> p_StringList = new List<string>();
            List<int> p_IndBegQuotes_List = new List<int>();
            List<int> p_IndMidQuotes_List = new List<int>();
            List<int> p_IndEndQuotes_List = new List<int>();
            List<int> p_Ind_Quotes_List = new List<int>();
            List<int> p_Ind_Erg_List = new List<int>();
            try
            {
                // The appended '*' lets a quote that closes the last field match the "\"*" search
                // too.
                string Orginal_RowContent = pRowContentString + "*";
                int index = 0;

                //Suche nach *" und speichere in Ind_BegQuotes
                while (index >= 0)
                {
                    // GetNextIndex searches from index + 1, so each loop moves past its last hit
                    // and ends when IndexOf returns -1. The first search starts at position 1.
                    index = GetNextIndex(Orginal_RowContent, "*\"", index);
                    // The hit index points at the '*', so index + 1 is the quote right after it.
                    if (index > -1) p_IndBegQuotes_List.Add(index + 1);
                }

                //Suche nach "*" und speichere in Ind_MidQuots
                index = 0;
                while (index >= 0)
                {
                    // For a "\"*\"" hit, index is the quote closing one field and index + 2 the
                    // quote opening the next; both are recorded.
                    index = GetNextIndex(Orginal_RowContent, "\"*\"", index);
                    if (index > -1)
                    {
                        p_IndMidQuotes_List.Add(index + 2);
                        p_IndMidQuotes_List.Add(index);
                    }
                }

                //Suche nach "* und speichere in Ind_EndQuots
                index = 0;
                while (index >= 0)
                {
                    index = GetNextIndex(Orginal_RowContent, "\"*", index);
                    // Each quote directly followed by '*' is recorded as a possible closing quote.
                    if (index > -1) p_IndEndQuotes_List.Add(index);
                }

                //Suche alle Anführungszeichen und speichere in Ind_Quotes
                index = 0;
                while (index >= 0)
                {
                    index = GetNextIndex(Orginal_RowContent, "\"", index);
                    if (index > -1) p_Ind_Quotes_List.Add(index);
                }

                // A line with no quote at all has no quoted value to keep whole, so it is split
                // plainly on '*'.
                if (p_Ind_Quotes_List.Count == 0) return pRowContentString.Split('*');

                // The first and last quote of the line always bound a span.
                p_Ind_Erg_List.Add(p_Ind_Quotes_List[0]);
                p_Ind_Erg_List.Add(p_Ind_Quotes_List[p_Ind_Quotes_List.Count() - 1]);

                // indEndingQuotes is also true when the quote two places earlier is followed by
                // '*'. That is how the opening quote of the second of two touching quoted fields
                // gets all three flags.
                foreach (int i in p_Ind_Quotes_List)
                {
                    ListCompare A = new ListCompare();
                    A.Index_Quote = i;
                    A.indBeginningQuotes = p_IndBegQuotes_List.Contains(i);
                    A.indMiddleQuotes = p_IndMidQuotes_List.Contains(i);
                    A.indEndingQuotes = p_IndEndQuotes_List.Contains(i - 2) || p_IndEndQuotes_List.Contains(i);
                    pListbErg_List.Add(A);
                }

                //Erg_Quots füllen
                foreach (ListCompare S in pListbErg_List)
                {
                    // A quote with all three flags opens a field that follows straight after
                    // another quoted field. It and the closing quote two places before it join the
                    // span bounds, so for *"a"*"b"* the list becomes: open a, close a, open b,
                    // close b.
                    if (S.indBeginningQuotes == true && S.indMiddleQuotes == true && S.indEndingQuotes == true)
                    {
                        p_Ind_Erg_List.Add(S.Index_Quote);
                        if (p_IndMidQuotes_List.Contains(S.Index_Quote - 2))
                        {
                            p_Ind_Erg_List.Add(S.Index_Quote - 2);
                        }
                    }
                }
                // After sorting, consecutive pairs are spans. An odd count makes the i + 1 read
                // throw, and the catch then returns p_s_arr exactly as it came in.
                p_Ind_Erg_List.Sort();

                List<ListStartEndIndex> IndList = new List<ListStartEndIndex>();

                for (int i = 0; i < p_Ind_Erg_List.Count(); i += 2)
                {
                    ListStartEndIndex A = new ListStartEndIndex();
                    A.Index_Start = p_Ind_Erg_List[i];
                    A.Index_End = p_Ind_Erg_List[i + 1];
                    IndList.Add(A);
                }
                Orginal_RowContent = Orginal_RowContent.Substring(0, Orginal_RowContent.Length - 1);

                foreach (ListStartEndIndex ind in IndList)
                {
                    // Each span includes both of its quotes, so a restored field keeps them.
                    // Positions taken from the padded copy still fit pRowContentString, because
                    // the extra '*' was only added at the end.
                    string erg = pRowContentString.Substring(ind.Index_Start, ind.Index_End - ind.Index_Start + 1);
                    p_StringList.Add(erg);
                }

                List<string> NewReplaceList = new List<string>();
                foreach (string t in p_StringList)
                {
                    NewReplaceList.Add(t.Replace("*", "|||||"));
                }

                for (int i = 0; i < p_StringList.Count(); i++)
                {
                    // string.Replace changes every occurrence of the span text, not only the one
                    // at the recorded position.
                    pRowContentString = pRowContentString.Replace(p_StringList.ElementAt(i), NewReplaceList.ElementAt(i));
                }
                // Once masked, a '*' inside a span no longer splits the line.
                p_s_arr = pRowContentString.Split('*');

                // Only fields equal to a whole masked span are restored. While restoring, two
                // backslashes become one, and a backslash before a quote becomes a bare quote.
                for (int j = 0; j < NewReplaceList.Count(); j++)
                {
                    for (int i = 0; i < p_s_arr.Count(); i++)
                    {
                        string tmpVal = NewReplaceList.ElementAt(j);
                        if (p_s_arr[i] == tmpVal)
                        {
                            tmpVal = p_StringList.ElementAt(j);
                            tmpVal = tmpVal.Replace("\\\\", "\\");
                            tmpVal = tmpVal.Replace("\\\"", "\"");
                            p_s_arr[i] = tmpVal;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.WriteToErrorLog(exc.Message.ToString(), 934, "SpecialCharacterHandling", "C:\\Users\\devuser\\Desktop\\Projects\\VenToolWin\\VenToolWin\\Classes\\DataTableCS.cs");
                Globals.GetErrorMessageBox(exc, "DataTableCS", "SpecialCharacterHandling", "");
            }

            return p_s_arr;
        }

        /// <summary>
        /// Makes one row per line and writes the fields into index 1 onward, after Row_ID. A line
        /// with more fields than NumberOfCols makes dr[ind] throw; the catch ends the whole loop,
        /// and the rows added before stay in the table.
        /// </summary>
        void FillDataTable(string[] RowContentString, int NumberOfCols, DataTable p_dt, Boolean Only_MA5_PLCD)
        {
            try
            {
                for (int i = 0; i < RowContentString.Count(); i++)
                {
                    DataRow dr = p_dt.NewRow();
                    // The preset array matters only if SpecialCharacterHandling fails, because
                    // that method then returns it unchanged, with every entry null.
                    string[] s_arr = new string[NumberOfCols];
                    // && binds tighter than ||, so each length check guards only its own Substring
                    // call.
                    if (RowContentString[i].Length >= 12 && RowContentString[i].Substring(0, 12) == "MA5*NET*WLAN" || RowContentString[i].Length >= 11 && RowContentString[i].Substring(0, 11) == "MA5*NET*PPP")
                    {
                        s_arr = SpecialCharacterHandling(s_arr, RowContentString[i]);
                    }
                    else
                    {
                        s_arr = RowContentString[i].Split('*');
                    }

                    int ind = 1;
                    foreach (string s in s_arr)
                    {
                        dr[ind] = s;
                        ind++;
                    }
                    // A row is built for every line but added only when its MA5/PLCD match agrees
                    // with Only_MA5_PLCD; rows that do not match are dropped.
                    if (dr.ItemArray[1].ToString() == "MA5" && dr.ItemArray[2].ToString() == "PLCD")
                    {
                        if (Only_MA5_PLCD)
                        {
                            p_dt.Rows.Add(dr);
                        }
                    }
                    else
                    {
                        if (!Only_MA5_PLCD)
                        {
                            p_dt.Rows.Add(dr);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.WriteToErrorLog(exc.Message.ToString(), 995, "FillDataTable", "C:\\Users\\devuser\\Desktop\\Projects\\VenToolWin\\VenToolWin\\Classes\\DataTableCS.cs");
                Globals.GetErrorMessageBox(exc, "DataTableCS", "FillDataTable", "");
            }
        }

        void FillDataTable_2(WebReq pWR, DataTable p_dt, Boolean bWithCheckbox)
        {
            try
            {
                // The layout is chosen by the type of column 0. The checkbox layout shifts every
                // value one index right to skip Chk2 and Row_ID, and both layouts put the serial
                // number in Column1.
                if (p_dt.Columns[0].DataType == typeof(System.Boolean))
                {
                    foreach (VenCubes_2 p_VenCube in pWR.List_VenCube_2)
                    {
                        DataRow dr = p_dt.NewRow();
                        // Chk2 disallows DBNull, so without this value Rows.Add would throw
                        // NoNullAllowedException.
                        if (bWithCheckbox) { dr[0] = false; }
                        dr[2] = p_VenCube.vencube_serial_number;
                        dr[3] = p_VenCube.vencube_id;
                        dr[4] = p_VenCube.vencube_version;
                        dr[5] = p_VenCube.machine_serial_number;
                        dr[6] = p_VenCube.machine_device_number;
                        dr[7] = p_VenCube.site_name;
                        dr[8] = p_VenCube.site_address;
                        dr[9] = p_VenCube.site_zip;
                        dr[10] = p_VenCube.site_city;
                        dr[11] = p_VenCube.site_description;
                        dr[12] = p_VenCube.container_name;
                        p_dt.Rows.Add(dr);
                    }
                }
                else
                {
                    foreach (VenCubes_2 p_VenCube in pWR.List_VenCube_2)
                    {
                        DataRow dr = p_dt.NewRow();
                        dr[1] = p_VenCube.vencube_serial_number;
                        dr[2] = p_VenCube.vencube_id;
                        dr[3] = p_VenCube.vencube_version;
                        dr[4] = p_VenCube.machine_serial_number;
                        dr[5] = p_VenCube.machine_device_number;
                        dr[6] = p_VenCube.site_name;
                        dr[7] = p_VenCube.site_address;
                        dr[8] = p_VenCube.site_zip;
                        dr[9] = p_VenCube.site_city;
                        dr[10] = p_VenCube.site_description;
                        dr[11] = p_VenCube.container_name;
                        p_dt.Rows.Add(dr);
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.WriteToErrorLog(exc.Message.ToString(), 1079, "FillDataTable_2", "C:\\Users\\devuser\\Desktop\\Projects\\VenToolWin\\VenToolWin\\Classes\\DataTableCS.cs");
                Globals.GetErrorMessageBox(exc, "DataTableCS", "FillDataTable_2", "");
            }
        }

        void FillDataTable_SoftwareList(WebReq pWR, DataTable p_dt, Boolean bWithCheckbox)
        {
            try
            {
                // Writes id, identifier, file_date, comment and vencube_type to indices 1 to 5,
                // one row per entry, in list order; the DataView sort comes afterwards.
                foreach (SoftwareVersions p_Software in pWR.List_SoftwareVersions)
                {
                    DataRow dr = p_dt.NewRow();
                    dr[1] = p_Software.id;
                    dr[2] = p_Software.identifier;
                    dr[3] = p_Software.file_date;
                    dr[4] = p_Software.comment;
                    dr[5] = p_Software.vencube_type;
                    p_dt.Rows.Add(dr);
                }
            }
            catch (Exception exc)
            {
                Logger.WriteToErrorLog(exc.Message.ToString(), 1109, "FillDataTable_SoftwareList", "C:\\Users\\devuser\\Desktop\\Projects\\VenToolWin\\VenToolWin\\Classes\\DataTableCS.cs");
                Globals.GetErrorMessageBox(exc, "DataTableCS", "FillDataTable_SoftwareList", "");
            }
        }

        void FillDataTable_JobGroupList(WebReq pWR, DataTable p_dt)
        {
            try
            {
                foreach (JobGroup p_JobGroup in pWR.List_JobGroups)
                {
                    DataRow dr = p_dt.NewRow();
                    dr[1] = p_JobGroup.id;
                    dr[2] = p_JobGroup.comment;
                    // DateTime.Parse reads tstamp with the current culture, and the value is
                    // written back in 24-hour "yyyy-MM-dd HH:mm:ss" form, so 3 p.m. shows as hour
                    // 15. A value that does not parse throws, and the catch ends the loop with the
                    // rows added so far.
                    dr[3] = DateTime.Parse(p_JobGroup.tstamp).ToString("yyyy-MM-dd HH:mm:ss");
                    p_dt.Rows.Add(dr);
                }
            }
            catch (Exception exc)
            {
                Logger.WriteToErrorLog(exc.Message.ToString(), 1134, "FillDataTable_JobGroupList", "C:\\Users\\devuser\\Desktop\\Projects\\VenToolWin\\VenToolWin\\Classes\\DataTableCS.cs");
                Globals.GetErrorMessageBox(exc, "DataTableCS", "FillDataTable_JobGroupList", "");
            }
        }

        void FillDataTable_Ass_Vencubes(WebReq pWR, DataTable p_dt)
        {
            try
            {
                // Follows the same pattern as the job-group fill: seven values per assignment in
                // indices 1 to 7, with startTstamp normalized the same way, and a parse failure
                // ends the loop.
                foreach (JobGroup_VenCube_Assignment p_Cube_Ass in pWR.List_JobGroup_VenCube_Assignment)
                {
                    DataRow dr = p_dt.NewRow();
                    dr[1] = p_Cube_Ass.vencube_id;
                    dr[2] = p_Cube_Ass.vencube_serialnumber;
                    dr[3] = p_Cube_Ass.statusId;
                    dr[4] = p_Cube_Ass.statusName;
                    dr[5] = DateTime.Parse(p_Cube_Ass.startTstamp).ToString("yyyy-MM-dd HH:mm:ss"); ;
                    dr[6] = p_Cube_Ass.job_id;
                    dr[7] = p_Cube_Ass.config;
                    p_dt.Rows.Add(dr);
                }
            }
            catch (Exception exc)
            {
                Logger.WriteToErrorLog(exc.Message.ToString(), 1163, "FillDataTable_Ass_Vencubes", "C:\\Users\\devuser\\Desktop\\Projects\\VenToolWin\\VenToolWin\\Classes\\DataTableCS.cs");
                Globals.GetErrorMessageBox(exc, "DataTableCS", "FillDataTable_Ass_Vencubes", "");
            }
        }

        void FillDataTable_EVA55_Initial(int NumberOfCols, DataTable p_dt, int p_StartValue)
        {
            try
            {
                // The loop adds exactly 100 rows. NumberOfCols is not read, so only Column1 to
                // Column6 get values and the higher columns stay null.
                for (int i = p_StartValue; i < 100 + p_StartValue; i++)
                {
                    DataRow dr = p_dt.NewRow();
                    dr[1] = "PA55";
                    dr[2] = i.ToString();
                    dr[3] = "0";
                    dr[4] = "9999";
                    dr[5] = "9999";
                    dr[6] = "9999";
                    p_dt.Rows.Add(dr);
                }
            }
            catch (Exception exc)
            {
                Logger.WriteToErrorLog(exc.Message.ToString(), 1191, "FillDataTable_EVA55_Initial", "C:\\Users\\devuser\\Desktop\\Projects\\VenToolWin\\VenToolWin\\Classes\\DataTableCS.cs");
                Globals.GetErrorMessageBox(exc, "DataTableCS", "FillDataTable_EVA55_Initial", "");
            }
        }

        /// <summary>
        /// Copies each table column's Caption onto the grid column at the same index, so Row_ID
        /// shows as "ID" and the rest as "Column1" and so on. A grid with more columns than the
        /// table throws after the earlier headers are set, and a null m_dg throws at once; the
        /// catch reports both.
        /// </summary>
        public void SetHeader(DataTable p_dt)
        {
            try
            {
                for (int i = 0; i < m_dg.Columns.Count; i++)
                {
                    m_dg.Columns[i].HeaderText = p_dt.Columns[i].Caption;
                }
            }
            catch (Exception exc)
            {
                Logger.WriteToErrorLog(exc.Message.ToString(), 1210, "SetHeader", "C:\\Users\\devuser\\Desktop\\Projects\\VenToolWin\\VenToolWin\\Classes\\DataTableCS.cs");
                Globals.GetErrorMessageBox(exc, "DataTableCS", "SetHeader", "");
            }
        }
    }
}
