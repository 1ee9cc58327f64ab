/*
 * Builds a grid of uctrlButton keys on the form. Each key holds a selection number (intAnwahl),
 * three prices and a disabled flag. The grid can be saved to and loaded from pipe-separated text
 * files, and its prices can be written into the DataTable passed to the constructor. CreatePanel
 * and LoadPanel both rebuild arrBtn from scratch through RemoveUserControls and SetFormSize, with
 * bIsLoading held true so the AnwahlChanged handler stays idle. Keys sharing a selection number
 * form a duplicate group, and CheckDisabledButton must pass, with exactly one enabled key per
 * group, before a template is saved, prices are copied or the form closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace VenToolWin.Forms
{
    public partial class frmDesign : Form
    {
        /// <summary>
        /// Grid of keys indexed [column, row], as filled by CreatePanel and LoadPanel. It stays
        /// null until the first create or load, and the null checks in the save, copy and closing
        /// handlers depend on that.
        /// </summary>
        private uctrlButton[,] arrBtn;
        /// <summary>
        /// Top-left corner of the key grid. The Y of 60 puts the first row below the top controls,
        /// whose lowest edge is the group box ending at 52.
        /// </summary>
        private Point iniPoint = new Point(10, 60);
        /// <summary>
        /// True while the grid is being rebuilt. UserControl_AnwahlChanged and
        /// UserControl_AnwahlChanged_Old return without work while it is set, so an AnwahlChanged
        /// event raised during a build does not mark keys against a half-filled grid.
        /// </summary>
        private bool bIsLoading = false;
        /// <summary>
        /// Price table passed in by the caller. CmdCopyEVA_Click writes into this same DataTable
        /// instance, so the caller sees the changes. Column 2 is matched against a key's intAnwahl,
        /// and columns 4 to 6 hold the three prices.
        /// </summary>
        DataTable dt_EVA55;

        public frmDesign(DataTable p_dt_EVA55)
        {
            InitializeComponent();
            try
            {
                // An empty license string makes the constructor call Close before the table is
                // stored.
                if (Globals.GetLicense() == "") { Close(); }
                Globals.HandlePermissions(this, toolTip1, true);

                this.dt_EVA55 = p_dt_EVA55;

            }
            catch (Exception ex)
            {
                // Every handler in this form follows the same pattern: it catches its own
                // exceptions, logs them and shows a message box, so no exception leaves the
                // handler.
                Logger.WriteToErrorLog(ex.Message.ToString(), 41, ".ctor", "C:\\Users\\developer\\Desktop\\Projects\\VenToolWin\\VenToolWin\\Forms\\frmDesign.cs");
                Globals.GetErrorMessageBox(ex, "frmDesign", "frmDesign", "");
            }

        }

        private void FrmDesign_Load(object sender, EventArgs e)
        {

        }

        //
        // Erzeugt das Panel der Buttons
        //
        private void CreatePanel(int x, int y)
        {
            // Rebuilds the grid with x columns and y rows and hooks every key to
            // UserControl_AnwahlChanged. Old keys are removed first, so building again with a
            // smaller size leaves no stray keys.
            try
            {
                bIsLoading = true;
                RemoveUserControls();

                // This instance is never added to the form. It only supplies the default key Width
                // and Height used for spacing.
                uctrlButton btn = new uctrlButton();
                arrBtn = new uctrlButton[x, y];
                btn.SuspendLayout();

                int btnWidth = btn.Width;
                int btnHeight = btn.Height;
                for (int i = 0; i < x; i++)
                {
                    for (int j = 0; j < y; j++)
                    {
                        //
                        // Konfiguration des UserControls
                        //
                        arrBtn[i, j] = new uctrlButton();
                        // Keys are spaced 10 px apart. For example, key [2,1] with a key size of
                        // 100x50 sits at (2*110+10, 1*60+60) = (230, 120).
                        arrBtn[i, j].Location = new Point(i * (btnWidth + 10) + iniPoint.X, j * (btnHeight + 10) + iniPoint.Y);

                        // Controls.Add appends, so keys enter Controls column by column (i outer,
                        // j inner). The duplicate handling later relies on this order to choose
                        // which key in a group stays enabled.
                        this.Controls.Add(arrBtn[i, j]);

                        arrBtn[i, j].AnwahlChanged += UserControl_AnwahlChanged;

                        //
                        // UserControl Array Werte
                        //
                        arrBtn[i, j].X_Value = i;
                        arrBtn[i, j].Y_Value = j;

                        // Every key stores the grid size. CmdTemplate_Click writes it on every
                        // template line, and LoadPanel reads it back from the first line.
                        arrBtn[i, j].ArrayDimension_X = x;
                        arrBtn[i, j].ArrayDimension_Y = y;
                    }
                }

                // Resizes the form only after all keys have been placed.
                SetFormSize(iniPoint, btnWidth, btnHeight, x, y);

                btn.ResumeLayout();
                // This flag is cleared only at the end of a successful build, so the duplicate
                // check runs again only after all keys exist.
                bIsLoading = false;
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 86, "CreatePanel", "C:\\Users\\developer\\Desktop\\Projects\\VenToolWin\\VenToolWin\\Forms\\frmDesign.cs");
                Globals.GetErrorMessageBox(ex, "frmDesign", "CreatePanel", "");
            }
        }

        /// <summary>
        /// Height grows with the row count but is capped at 800. Width grows with the column count
        /// but never drops below 700. The form's AutoScroll makes overflowing rows reachable.
        /// </summary>
        private void SetFormSize(Point iniPoint, int width, int height, int x, int y)
        {
            try
            {
                //
                // Setzt die Größe der Form abhängig von der Anzahl der UserControls
                //
                if (y * (height + 10) + iniPoint.Y + 60 > 800)
                {
                    // Example with a key height of 80 and 10 rows: 10*90+60+60 = 1020, which
                    // exceeds 800, so Height is clamped to 800.
                    Height = 800;
                }
                else
                {
                    Height = (y * (height + 10) + iniPoint.Y + 60);
                }
                // The 17 and the 60 are fixed margins added to the grid extent. A narrow grid such
                // as 2 columns of 100 px gives 2*110+10+17 = 247, which is below 700, so Width is
                // 700.
                if (x * (width + 10) + iniPoint.X + 17 < 700)
                {
                    Width = (700);
                }
                else
                {
                    Width = (x * (width + 10) + iniPoint.X + 17);
                }

            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 117, "SetFormSize", "C:\\Users\\developer\\Desktop\\Projects\\VenToolWin\\VenToolWin\\Forms\\frmDesign.cs");
                Globals.GetErrorMessageBox(ex, "frmDesign", "SetFormSize", "");
            }
        }

        private void CmdCreate_Click(object sender, EventArgs e)
        {
            try
            {
                // Both combos must have an item chosen from their lists, which hold 1 to 10.
                // Without a selection nothing is rebuilt and the current grid stays.
                if (cmbX.SelectedItem != null && cmbY.SelectedItem != null)
                {
                    // Suspending the form's layout groups the many Controls.Add calls made in
                    // CreatePanel into a single layout pass.
                    this.SuspendLayout();

                    int x;
                    // If parsing fails, x becomes 0, which yields an empty grid.
                    int.TryParse(cmbX.SelectedItem.ToString(), out x);
                    int y;
                    int.TryParse(cmbY.SelectedItem.ToString(), out y);
                    CreatePanel(x, y);

                    this.ResumeLayout();
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 138, "CmdCreate_Click", "C:\\Users\\developer\\Desktop\\Projects\\VenToolWin\\VenToolWin\\Forms\\frmDesign.cs");
                Globals.GetErrorMessageBox(ex, "frmDesign", "CmdCreate_Click", "");
            }
        }

        private void CmdTemplate_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is saved until a grid exists and every duplicate group has exactly one
                // enabled key.
                if (arrBtn != null)
                {
                    if (CheckDisabledButton())
                    {
                        string Templatefile_Content = "";

                        // A foreach over a two-dimensional array walks [0,0], [0,1] and so on, so
                        // lines are written column by column. A 2x3 grid gives six lines that all
                        // start with "2|3|".
                        foreach (uctrlButton key in arrBtn)
                        {
                            var x_Dimension = key.ArrayDimension_X;
                            var y_Dimension = key.ArrayDimension_Y;
                            var x = key.X_Value;
                            var y = key.Y_Value;
                            var anwahl = key.intAnwahl;
                            var preis1 = key.intPreis1;
                            var preis2 = key.intPreis2;
                            var preis3 = key.intPreis3;
                            // The disabled flag is stored as 1 or 0. LoadPanel reads back only
                            // these two literals.
                            var bDisabled = key.bDisabled == true ? 1 : 0;

                            // Line layout: column count|row
                            // count|column|row|selection|price1|price2|price3|disabled. LoadPanel
                            // reads the fields by these same positions 0 to 8.
                            Templatefile_Content += x_Dimension + "|" + y_Dimension + "|" + x + "|" + y + "|" + anwahl + "|" + preis1 + "|" + preis2 + "|" + preis3 + "|" + bDisabled + Environment.NewLine;
                        }
                        // The return value of SaveFile is not used here.
                        SaveFile(Templatefile_Content);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 182, "CmdTemplate_Click", "C:\\Users\\developer\\Desktop\\Projects\\VenToolWin\\VenToolWin\\Forms\\frmDesign.cs");
                Globals.GetErrorMessageBox(ex, "frmDesign", "CmdTemplate_Click", "");
            }
        }

        private void CmdCopyEVA_Click(object sender, EventArgs e)
        {
            try
            {
                if (arrBtn != null)
                {
                    // Copying requires a grid and a passing duplicate check. That check leaves at
                    // most one enabled key per selection number, so each row is written by at most
                    // one key.
                    if (CheckDisabledButton())
                    {
                        // Reset EVA-Preise
                        foreach (DataRow dr in dt_EVA55.Rows)
                        {
                            // First pass: all three price columns of every row get 9999. After the
                            // second pass, only rows without a matching enabled key still hold
                            // 9999.
                            dr[4] = 9999; //EVA_PREIS_1
                            dr[5] = 9999; //EVA_PREIS_2
                            dr[6] = 9999; //EVA_PREIS_3
                        }
                        // Set EVA-Preise
                        foreach (uctrlButton key in arrBtn)
                        {
                            foreach (DataRow dr in dt_EVA55.Rows)
                            {
                                // Second pass: every enabled key writes its prices into every row
                                // whose column 2 equals its selection number. Disabled keys are
                                // skipped, so in a duplicate group only the enabled key's prices
                                // land in the table.
                                if (Convert.ToInt32(dr[2]) == key.intAnwahl && !key.bDisabled)
                                {
                                    dr[4] = key.intPreis1; //EVA_PREIS_1
                                    dr[5] = key.intPreis2; //EVA_PREIS_2
                                    dr[6] = key.intPreis3; //EVA_PREIS_3

                                }
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 231, "CmdCopyEVA_Click", "C:\\Users\\developer\\Desktop\\Projects\\VenToolWin\\VenToolWin\\Forms\\frmDesign.cs");
                Globals.GetErrorMessageBox(ex, "frmDesign", "CmdCopyEVA_Click", "");
            }
        }

        /// <summary>
        /// Before closing, checks whether the table already matches what CmdCopyEVA_Click would
        /// write. If it differs, the user is asked whether to apply the grid. A grid that fails the
        /// duplicate check blocks closing.
        /// </summary>
        private void FrmDesign_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (arrBtn != null)
                {
                    if (CheckDisabledButton())
                    {
                        bool bDiffers = false;
                        bool bIsMapped = false;

                        // Each row is tested against the first enabled key with the same selection
                        // number. A row with no such key must hold 9999 in all three price
                        // columns, which mirrors the reset step of CmdCopyEVA_Click.
                        foreach (DataRow dr in dt_EVA55.Rows)
                        {
                            // Reset for every row so that a match from the previous row does not
                            // carry over.
                            bIsMapped = false;
                            foreach (uctrlButton key in arrBtn)
                            {
                                if (Convert.ToInt32(dr[2]) == key.intAnwahl && !key.bDisabled)
                                {
                                    if (Convert.ToInt32(dr[4]) != key.intPreis1) bDiffers = true;
                                    if (Convert.ToInt32(dr[5]) != key.intPreis2) bDiffers = true;
                                    if (Convert.ToInt32(dr[6]) != key.intPreis3) bDiffers = true;
                                    bIsMapped = true;
                                    break;
                                }
                            }
                            // Stops scanning at the first difference, because one difference is
                            // enough to ask the user.
                            if (bDiffers) { break; }
                            if (!bIsMapped) // Button not mapped at automat
                            {
                                if (Convert.ToInt32(dr[4]) != 9999) bDiffers = true;
                                if (Convert.ToInt32(dr[5]) != 9999) bDiffers = true;
                                if (Convert.ToInt32(dr[6]) != 9999) bDiffers = true;

                            }
                            if (bDiffers) { break; }
                        }

                        if (bDiffers) // Not Equal => Replace?
                        {
                            string message = "Die Automatenkonfiguration stimmt nicht mit der angezeigten Preisliste überein." + Environment.NewLine +
                                             "Wenn sie die Konfiguration übernehmen wollen drücken sie bitte den 'Ja' Button";

                            // "No" is the default button, so pressing Enter closes the form
                            // without changing the table.
                            DialogResult dialogResult = MessageBox.Show(message, "Konfiguration übernehmen?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                            switch (dialogResult)
                            {
                                case DialogResult.Yes:
                                    // Passing null senders works because CmdCopyEVA_Click does not
                                    // use its arguments. The duplicate check runs again inside it
                                    // and has already passed here.
                                    CmdCopyEVA_Click(null, null);
                                    break;
                                case DialogResult.No:
                                    // "No" only leaves the handler. The close is not cancelled, so
                                    // the form closes with the table unchanged.
                                    return;
                            }
                        }
                    }
                    else
                    {
                        // A grid that fails the duplicate check keeps the form open.
                        // CheckDisabledButton has already shown its message.
                        e.Cancel = true;
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 298, "FrmDesign_FormClosing", "C:\\Users\\developer\\Desktop\\Projects\\VenToolWin\\VenToolWin\\Forms\\frmDesign.cs");
                Globals.GetErrorMessageBox(ex, "frmDesign", "FrmDesign_FormClosing", "");
            }
        }

        /// <summary>
        /// Asks for a target file and writes the whole template text to it. The default file name
        /// carries a timestamp to the minute.
        /// </summary>
        private bool SaveFile(string pFileContent)
        {
            try
            {
                // Save to disk
                bool success = false;
                SaveFileDialog dialogue = new SaveFileDialog()
                {
                    Title = "Template speichern",
                    RestoreDirectory = true,
                    Filter = "EVA files (*.txt)|*.txt",
                    FilterIndex = 1,
                    FileName = "BelegungsTemplate " + DateTime.Now.ToString("yyyyMMddHHmm") + ".txt"
                };
                if (dialogue.ShowDialog() == DialogResult.OK)
                {
                    File.WriteAllText(dialogue.FileName, pFileContent);
                }

                // success is set to true whenever no exception occurs, including when the user
                // cancels the dialog and nothing is written. It is false only from the catch.
                success = true;
                return success;
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 328, "SaveFile", "C:\\Users\\developer\\Desktop\\Projects\\VenToolWin\\VenToolWin\\Forms\\frmDesign.cs");
                Globals.GetErrorMessageBox(ex, "frmDesign", "SaveFile", "");
                return false;
            }
        }

        /// <summary>
        /// Returns every line of the chosen file, or null when the dialog is cancelled or the file
        /// cannot be read. A read error is shown in its own message box instead of going to the
        /// error log.
        /// </summary>
        private string[] LoadFile()
        {
            string[] FileContent = null;
            try
            {
                OpenFileDialog dialogue = new OpenFileDialog()
                {
                    Filter = "txt files (*.txt)|*.txt",
                    FilterIndex = 1,
                    RestoreDirectory = true
                };

                if (dialogue.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        FileContent = File.ReadAllLines(dialogue.FileName);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Error: Could not read file from disk. Original error: " + ex.Message);
                    }
                }
                return FileContent;
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 372, "LoadFile", "C:\\Users\\developer\\Desktop\\Projects\\VenToolWin\\VenToolWin\\Forms\\frmDesign.cs");
                Globals.GetErrorMessageBox(ex, "frmDesign", "LoadFile", "");
                return FileContent;
            }

        }

        private void CmdLoadFile_Click(object sender, EventArgs e)
        {
            try
            {
                // A null result means nothing was loaded, and the current grid is kept.
                string[] RowContentString = LoadFile();

                if (RowContentString != null)
                {
                    LoadPanel(RowContentString);

                    // After loading, manual mode only colours duplicate keys and leaves the
                    // disabled flags from the file as they are. Automatic mode runs the full
                    // rebuild, which can override the loaded flags.
                    if (optMan.Checked) { MarkMultipleButtons(); }
                    else if (optAuto.Checked) { UserControl_AnwahlChanged(null, null); }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 394, "CmdLoadFile_Click", "C:\\Users\\developer\\Desktop\\Projects\\VenToolWin\\VenToolWin\\Forms\\frmDesign.cs");
                Globals.GetErrorMessageBox(ex, "frmDesign", "CmdLoadFile_Click", "");
            }
        }

        /// <summary>
        /// Removes and disposes every control whose exact type is uctrlButton. Types derived from
        /// it are not matched.
        /// </summary>
        private void RemoveUserControls()
        {
            try
            {
                // The matches are gathered first and removed afterwards, because removing from
                // Controls while enumerating it would break the enumeration.
                List<uctrlButton> listUserControls = new List<uctrlButton>();
                foreach (Control c in this.Controls)
                {
                    if (c.GetType() == typeof(uctrlButton))
                    {
                        listUserControls.Add((uctrlButton) c);
                    }
                }
                //
                // Alle UserControls löschen
                //
                foreach (uctrlButton listUC in listUserControls)
                {
                    this.Controls.Remove(listUC);
                    listUC.Dispose();
                }
                listUserControls = null;

                // Repaints so the cleared area shows before the new grid is built.
                this.Refresh();
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 423, "RemoveUserControls", "C:\\Users\\developer\\Desktop\\Projects\\VenToolWin\\VenToolWin\\Forms\\frmDesign.cs");
                Globals.GetErrorMessageBox(ex, "frmDesign", "RemoveUserControls", "");
            }
        }

        /// <summary>
        /// Needs a non-null sender. With null, reading intAnwahl throws, and the exception is
        /// caught and logged. It recolours only around the sender's selection number.
        /// </summary>
        protected void UserControl_AnwahlChanged_Old(object sender, EventArgs e)
        {
            try
            {
                //
                // Prüfen ob Anwahl doppelt vergeben wurde und diese markieren.
                //
                if (!bIsLoading)
                {
                    uctrlButton selCtrl = (uctrlButton)sender;
                    int anwahl = selCtrl.intAnwahl;

                    //
                    // UserControls ermitteln
                    //
                    List<uctrlButton> listUserControls = new List<uctrlButton>();

                    foreach (Control c in this.Controls)
                    {
                        if (c.GetType() == typeof(uctrlButton))
                        {
                            listUserControls.Add((uctrlButton)c);
                        }
                    }

                    //
                    // Farbe zurücksetzen oder markieren
                    //
                    bool b_isMultiple;
                    foreach (uctrlButton listUC in listUserControls)
                    {
                        if (listUC.intAnwahl == anwahl)
                        {
                            // Every key with the sender's number, including the sender itself, is
                            // coloured bisque first.
                            listUC.SetAnwahlBackColorBisque();
                        }
                        else
                        {
                            // A key with another number is reset to the window colour only when no
                            // other key shares its number, so other existing duplicate groups keep
                            // their colour.
                            b_isMultiple = false;
                            foreach (uctrlButton listUC2 in listUserControls)
                            {
                                if (listUC.intAnwahl == listUC2.intAnwahl && listUC != listUC2)
                                {
                                    b_isMultiple = true;
                                }
                            }
                            if (!b_isMultiple) listUC.SetAnwahlBackColorWindow();
                            b_isMultiple = false;
                        }
                    }

                    //
                    // Fehleingaben markieren
                    //
                    b_isMultiple = false;
                    foreach (uctrlButton listUC in listUserControls)
                    {
                        // Checks whether any key besides the sender has its number. If none does,
                        // the sender's bisque from above is undone. Example: the sender is set to
                        // 7 and no other key has 7, so it ends with the window colour.
                        if (listUC.intAnwahl == anwahl && listUC != selCtrl)
                        {
                            b_isMultiple = true;
                        }
                    }
                    //
                    // Fehleingaben wieder normalisieren
                    //
                    if (!b_isMultiple) selCtrl.SetAnwahlBackColorWindow();
                    b_isMultiple = false;

                    listUserControls = null;
                    this.Refresh();
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 498, "UserControl_AnwahlChanged_Old", "C:\\Users\\developer\\Desktop\\Projects\\VenToolWin\\VenToolWin\\Forms\\frmDesign.cs");
                Globals.GetErrorMessageBox(ex, "frmDesign", "UserControl_AnwahlChanged_Old", "");
            }
        }

        /// <summary>
        /// Rebuilds all duplicate markings from scratch, so it can be called with a null sender
        /// from the option buttons and after a load. In automatic mode every key in a shared group
        /// is disabled first. Then the first member of each group, in listMultiples order, gets
        /// SetChkDisabled(false) again. With keys A, B and C all on 12, A stays enabled and B and C
        /// stay disabled. In manual mode the keys sharing a number keep their flags here.
        /// </summary>
        protected void UserControl_AnwahlChanged(object sender, EventArgs e)
        {
            try
            {
                //
                // Prüfen ob Anwahl doppelt vergeben wurde und diese markieren.
                //
                if (!bIsLoading)
                {

                    if (sender != null)
                    {
                        // The cast throws if sender is not a uctrlButton. The selected number is
                        // not used afterwards, so the result depends only on the current keys.
                        uctrlButton selCtrl = (uctrlButton)sender;
                        int anwahl = selCtrl.intAnwahl;
                    }
                    //
                    // UserControls ermitteln
                    //
                    List<uctrlButton> listUserControls = new List<uctrlButton>();

                    foreach (Control c in this.Controls)
                    {
                        if (c.GetType() == typeof(uctrlButton))
                        {
                            listUserControls.Add((uctrlButton)c);
                        }
                    }

                    //
                    // Farbe zurücksetzen oder markieren
                    //
                    List<uctrlButton> listMultiples = new List<uctrlButton>();
                    // Pairwise scan that collects every key sharing its number with at least one
                    // other key. Each key is added once. Members appear in Controls order, so the
                    // first member of each group is the key added to the form first: lowest
                    // column, then lowest row.
                    foreach (uctrlButton listUC in listUserControls)
                    {
                        foreach (uctrlButton listUC2 in listUserControls)
                        {
                            if (listUC.intAnwahl == listUC2.intAnwahl && listUC != listUC2)
                            {
                                if (!listMultiples.Contains(listUC)) listMultiples.Add(listUC);
                                if (!listMultiples.Contains(listUC2)) listMultiples.Add(listUC2);
                            }

                        }
                    }

                    List<int> multiAnwahl = new List<int>();

                    foreach (uctrlButton listUC in listMultiples)
                    {
                        listUC.SetAnwahlBackColorBisque();

                        if (optAuto.Checked)
                        {
                            listUC.SetChkDisabled(true);
                        }

                        // multiAnwahl ends up holding each duplicated number once, ready for the
                        // pass that keeps one key per group.
                        if (!multiAnwahl.Contains(listUC.intAnwahl)) multiAnwahl.Add(listUC.intAnwahl);
                    }

                    foreach (uctrlButton listUC in listMultiples)
                    {
                        if (optAuto.Checked)
                        {
                            if (multiAnwahl.Contains(listUC.intAnwahl)) listUC.SetChkDisabled(false);
                        }

                        // Removing the number after its first member ensures that later members of
                        // the same group are not re-enabled.
                        multiAnwahl.Remove(listUC.intAnwahl);
                    }

                    // Keys without a partner get the window colour and are enabled again in both
                    // modes, so a key that leaves a group loses its disabled state.
                    foreach (uctrlButton listUC in listUserControls)
                    {
                        if (!listMultiples.Contains(listUC))
                        {
                            listUC.SetAnwahlBackColorWindow();
                            listUC.SetChkDisabled(false);
                        }
                    }
                    // Repaints once, after all colours and flags are set.
                    listUserControls = null;
                    this.Refresh();
                }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 583, "UserControl_AnwahlChanged", "C:\\Users\\developer\\Desktop\\Projects\\VenToolWin\\VenToolWin\\Forms\\frmDesign.cs");
                Globals.GetErrorMessageBox(ex, "frmDesign", "UserControl_AnwahlChanged", "");
            }
        }

        /// <summary>
        /// Colours every key that shares its number with another key bisque. It does not reset
        /// other keys' colours or change any disabled flag.
        /// </summary>
        protected void MarkMultipleButtons()
        {
            try
            {
                //
                // UserControls ermitteln
                //
                List<uctrlButton> listUserControls = new List<uctrlButton>();

                foreach (Control c in this.Controls)
                {
                    if (c.GetType() == typeof(uctrlButton))
                    {
                        listUserControls.Add((uctrlButton)c);
                    }
                }
                //
                // Farbe zurücksetzen oder markieren
                //
                List<uctrlButton> listMultiples = new List<uctrlButton>();
                foreach (uctrlButton listUC in listUserControls)
                {
                    foreach (uctrlButton listUC2 in listUserControls)
                    {
                        if (listUC.intAnwahl == listUC2.intAnwahl && listUC != listUC2)
                        {
                            if (!listMultiples.Contains(listUC)) listMultiples.Add(listUC);
                            if (!listMultiples.Contains(listUC2)) listMultiples.Add(listUC2);
                        }

                    }
                }

                foreach (uctrlButton listUC in listMultiples)
                {
                    listUC.SetAnwahlBackColorBisque();
                }

                listUserControls = null;
                this.Refresh();
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 660, "MarkMultipleButtons", "C:\\Users\\developer\\Desktop\\Projects\\VenToolWin\\VenToolWin\\Forms\\frmDesign.cs");
                Globals.GetErrorMessageBox(ex, "frmDesign", "MarkMultipleButtons", "");
            }
        }

        /// <summary>
        /// Returns true when each duplicate group has exactly one enabled key. Otherwise it shows a
        /// message and returns false. Keys without a partner are not checked, so a lone disabled
        /// key passes.
        /// </summary>
        private bool CheckDisabledButton()
        {
            try
            {
                //
                // UserControls ermitteln
                //
                List<uctrlButton> listUserControls = new List<uctrlButton>();

                foreach (Control c in this.Controls)
                {
                    if (c.GetType() == typeof(uctrlButton))
                    {
                        listUserControls.Add((uctrlButton)c);
                    }
                }
                //
                // Mehrfach belegte Tasten ermitteln
                //
                List<uctrlButton> listMultiples = new List<uctrlButton>();
                foreach (uctrlButton listUC in listUserControls)
                {
                    foreach (uctrlButton listUC2 in listUserControls)
                    {
                        if (listUC.intAnwahl == listUC2.intAnwahl && listUC != listUC2)
                        {
                            if (!listMultiples.Contains(listUC)) listMultiples.Add(listUC);
                            if (!listMultiples.Contains(listUC2)) listMultiples.Add(listUC2);
                        }

                    }
                }

                List<uctrlButton> listSyncButtons = new List<uctrlButton>();
                // The check runs once for each member of a group, so a group of three is tested
                // three times with the same result.
                foreach (uctrlButton listMultiUC in listMultiples)
                {
                    //
                    // Liste der Syncronisierten Buttons füllen
                    //
                    foreach (uctrlButton listUC in listUserControls )
                    {
                        // The list includes listMultiUC itself, so it holds the whole group.
                        if (listMultiUC.intAnwahl == listUC.intAnwahl )
                        {
                            listSyncButtons.Add(listUC);
                        }
                    }
                    int disabled = 0;
                    foreach (uctrlButton listSyncUC in listSyncButtons)
                    {
                        if (listSyncUC.bDisabled) disabled++;
                    }

                    // Example: keys A, B and C on 12 with B and C disabled gives 3 == 2+1, which
                    // passes. With none disabled, 3 != 0+1, so the check fails and returns at
                    // once.
                    if (listSyncButtons.Count != (disabled + 1))
                    {
                        string message = "Eine oder mehrere Tasten sind mehrfach belegt." + Environment.NewLine +
                                         "Bei einer Mehrfachbelegung darf nur eine Taste aktiv sein." + Environment.NewLine +
                                         "Bitte überprüfen sie die Einstellungen.";
                        MessageBox.Show(message);
                        return false;
                    }
                    // Cleared before the next member, so groups are not mixed.
                    listSyncButtons.Clear();
                }

                listUserControls = null;
                this.Refresh();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 736, "CheckDisabledButton", "C:\\Users\\developer\\Desktop\\Projects\\VenToolWin\\VenToolWin\\Forms\\frmDesign.cs");
                Globals.GetErrorMessageBox(ex, "frmDesign", "CheckDisabledButton", "");
                return false;
            }
        }

        /// <summary>
        /// Rebuilds the grid from template lines. The grid size comes from fields 0 and 1 of the
        /// first line. Each key takes its values from the first line whose fields 2 and 3 match its
        /// column and row.
        /// </summary>
        private void LoadPanel(string[] RowContentString)
        {
            try
            {
                bIsLoading = true;
                RemoveUserControls();

                // int.TryParse sets its output to 0 on failure, so an unreadable size gives 0
                // rather than -1, and the grid is empty.
                int x = -1;
                int y = -1;

                // An empty file, or a first line with fewer than two fields, throws here. The
                // catch logs the error and clears bIsLoading.
                string[] items = RowContentString[0].Split(new[] { '|' });

                int.TryParse(items[0], out x);
                int.TryParse(items[1], out y);

                cmbX.Text = "";
                cmbY.Text = "";
                // The combo text is cleared first so that SelectedText shows only the loaded size,
                // not that size appended to the old text.
                cmbX.SelectedText = x.ToString();
                cmbY.SelectedText = y.ToString();

                uctrlButton btn = new uctrlButton();
                arrBtn = new uctrlButton[x, y];
                btn.SuspendLayout();

                int btnWidth = btn.Width;
                int btnHeight = btn.Height;
                for (int i = 0; i < x; i++)
                {
                    for (int j = 0; j < y; j++)
                    {
                        //
                        // Konfiguration des UserControls
                        //
                        arrBtn[i, j] = new uctrlButton();
                        arrBtn[i, j].Location = new Point(i * (btnWidth + 10) + iniPoint.X, j * (btnHeight + 10) + iniPoint.Y);

                        this.Controls.Add(arrBtn[i, j]);

                        arrBtn[i, j].AnwahlChanged += UserControl_AnwahlChanged;

                        //
                        // UserControl Array Werte
                        //
                        arrBtn[i, j].X_Value = i;
                        arrBtn[i, j].Y_Value = j;

                        arrBtn[i, j].ArrayDimension_X = x;
                        arrBtn[i, j].ArrayDimension_Y = y;
                    }
                }

                SetFormSize(iniPoint, btnWidth, btnHeight, x, y);

                // Keys with no matching line keep the values of a freshly created uctrlButton.
                foreach (uctrlButton key in arrBtn)
                {
                    //
                    // Inhalt zuordnen
                    //
                    foreach (string item in RowContentString)
                    {
                        items = item.Split(new[] { '|' });

                        int x_zuordung;
                        // A field that does not parse becomes 0 and can then match the key at
                        // column 0 or row 0.
                        int.TryParse(items[2], out x_zuordung);

                        int y_zuordung;
                        int.TryParse(items[3], out y_zuordung);



                        // Only the first matching line is applied, because of the break below.
                        // Later duplicate coordinates are ignored.
                        if (x_zuordung == key.X_Value && y_zuordung == key.Y_Value)
                        {
                            int anwahl_zuor;
                            int.TryParse(items[4], out anwahl_zuor);

                            key.intAnwahl = anwahl_zuor;

                            int.TryParse(items[5], out anwahl_zuor);
                            key.intPreis1 = anwahl_zuor;
                            
                            int.TryParse(items[6], out anwahl_zuor);
                            key.intPreis2 = anwahl_zuor;

                            int.TryParse(items[7], out anwahl_zuor);
                            key.intPreis3 = anwahl_zuor;

                            // Any text other than "0" or "1" leaves the key's disabled flag
                            // unchanged.
                            if (items[8] == "0") key.bDisabled = false;
                            else if (items[8] == "1") key.bDisabled = true;

                            // Values are assigned to the key's fields first and then pushed to its
                            // display in one call.
                            key.SetControlValues();
                            break;
                        }
                    }
                }

                btn.ResumeLayout();
                bIsLoading = false;
            }
            catch (Exception ex)
            {
                // Clears the flag in the error path too, so a failed load does not leave the
                // AnwahlChanged handler switched off.
                bIsLoading = false;
                Logger.WriteToErrorLog(ex.Message.ToString(), 820, "LoadPanel", "C:\\Users\\developer\\Desktop\\Projects\\VenToolWin\\VenToolWin\\Forms\\frmDesign.cs");
                Globals.GetErrorMessageBox(ex, "frmDesign", "LoadPanel", "");
            }
        }

        /// <summary>
        /// Switching options raises CheckedChanged on both radio buttons. The Checked test makes
        /// the rebuild run only once, from the newly checked button. During InitializeComponent,
        /// optAuto is checked before this handler is attached, so it does not run at startup.
        /// </summary>
        private void OptAuto_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (optAuto.Checked) { UserControl_AnwahlChanged(null, null); }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 834, "OptAuto_CheckedChanged", "C:\\Users\\developer\\Desktop\\Projects\\VenToolWin\\VenToolWin\\Forms\\frmDesign.cs");
                Globals.GetErrorMessageBox(ex, "frmDesign", "OptAuto_CheckedChanged", "");
            }
        }

        private void OptMan_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // In manual mode the rebuild still colours duplicates and re-enables keys that
                // have no partner. The flags inside duplicate groups are left as they are.
                if (optMan.Checked) { UserControl_AnwahlChanged(null, null); }
            }
            catch (Exception ex)
            {
                Logger.WriteToErrorLog(ex.Message.ToString(), 848, "OptMan_CheckedChanged", "C:\\Users\\developer\\Desktop\\Projects\\VenToolWin\\VenToolWin\\Forms\\frmDesign.cs");
                Globals.GetErrorMessageBox(ex, "frmDesign", "OptMan_CheckedChanged", "");
            }
        }
    }
}
