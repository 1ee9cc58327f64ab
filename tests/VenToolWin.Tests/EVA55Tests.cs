/*
 * Drives the EVA 55 price-list window end to end in one process. Each test starts a Platform
 * scope, seeds a device's lists with Make, opens frmVenToolThin online and runs its checks inside
 * the modal frmEVA55, which Modal receives through Ui.Answer. Grids are compared as text built by
 * Rows. Edits go through Edit so that the grid's own validation runs, and button handlers are
 * called by name with Ui.Click. After the window closes, Eva reads back what the platform holds
 * for configurations 55 and 50. Globals.isOnlineMode and the mass-update list are static, so they
 * are reset in finally blocks.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using VenToolWin;
using VenToolWin.Forms;
using Xunit;

/// <summary>
/// The EVA 55 price list (frmEVA55), opened online through the main window's "Preisliste" button
/// over a price list made on the platform stand-in, its initial list dialog and the keypad
/// designer (frmDesign).
/// </summary>
public class EVA55Tests
{
    /// <summary>
    /// The PA55 lines are selection rows with three prices, and the MA5*PLCD line carries the
    /// price-list choice shown in cmbMA5_PLCD_01 and _02: 1*2 shows Preisliste 1 and Preisliste 2.
    /// </summary>
    const string List1201 = "PA55*1*0*100*110*120*0*0*0\r\nPA55*2*0*200*210*220*0*0*0\r\nMA5*PLCD*1*2\r\n";
    /// <summary>
    /// Every price differs from List1201, so after a mass update row 2 of the second device shows
    /// whether the whole list or only the changed rows were sent.
    /// </summary>
    const string List1202 = "PA55*1*0*105*115*125*0*0*0\r\nPA55*2*0*205*215*225*0*0*0\r\nMA5*PLCD*0*0\r\n";

    [Fact]
    public void Shows_price_list_and_price_list_choice()
    {
        using (new Platform())
        {
            Open(Make("1201", List1201), "1201", form =>
            {
                var dg = Grid(form, "dg_EVA55");
                Assert.Equal(new[] { "Anwahl", "Preis 1", "Preis 2", "Preis 3" },
                             dg.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText));
                Assert.Equal("1|100|110|120\n2|200|210|220", Rows(dg));
                Assert.Equal("Preisliste 1", Ui.Get<ComboBox>(form, "cmbMA5_PLCD_01").Text);
                Assert.Equal("Preisliste 2", Ui.Get<ComboBox>(form, "cmbMA5_PLCD_02").Text);
            });
        }
    }

    [Fact]
    public void Edited_and_copied_prices_show_in_change_grid()
    {
        using (new Platform())
        {
            Open(Make("1201", List1201), "1201", form =>
            {
                var dg = Grid(form, "dg_EVA55");
                var chg = Grid(form, "dgCHG_EVA55");
                // Preis 1 (Column4) refuses text and 10000 with the row error; only the accepted
                // 150 reaches the change grid.
                Assert.False(Edit(dg, 0, "Column4", "abc"));
                Assert.Equal("Der Wert muss eine positive ganze Zahl und kleiner 10000 sein.", dg.Rows[0].ErrorText);
                Assert.False(Edit(dg, 0, "Column4", "10000"));
                Assert.True(Edit(dg, 0, "Column4", "150"));
                Assert.Equal("1|150|110|120", Rows(chg));

                // "Selektierten Preis auf Markierung übertragen": Preis 1 of row 1 onto Preis 2 and 3 of row 2
                dg.ClearSelection();
                // The current cell is the source and the extra selected cells are the targets, so
                // Preis 2 and Preis 3 of row 2 both receive 150.
                dg.CurrentCell = dg["Column4", 0];
                dg["Column5", 1].Selected = true;
                dg["Column6", 1].Selected = true;
                Ui.Click(form, "cmdCopySelection_Click");
                Assert.Equal("1|150|110|120\n2|200|150|150", Rows(chg));

                // Picking copy mode 1 reapplies it to the rows already in the change grid, so
                // Preis 3 takes Preis 1: 150 in row 1 and 200 in row 2.
                Ui.Get<ComboBox>(form, "cmbCopy").SelectedIndex = 1;   // "Preis 1 auf Preis 3"
                Assert.Equal("1|150|110|150\n2|200|150|200", Rows(chg));

                // Row 1 leaves the change grid only once all three prices are back at the loaded
                // 100, 110 and 120.
                Assert.True(Edit(dg, 0, "Column4", "100"));            // selection 1 back to its loaded
                Assert.True(Edit(dg, 0, "Column6", "120"));            // prices leaves the change grid
                Assert.Equal("2|200|150|200", Rows(chg));
            });
        }
    }

    [Fact]
    public void Sent_changes_and_price_list_choice_show_after_reload()
    {
        using (new Platform())
        {
            var wr = Make("1201", List1201);
            Open(wr, "1201", form =>
            {
                Edit(Grid(form, "dg_EVA55"), 0, "Column4", "150");
                // Index 3 shows Preisliste 3; after sending, the platform holds MA5*PLCD*3*2, so
                // the second choice keeps its loaded 2.
                Ui.Get<ComboBox>(form, "cmbMA5_PLCD_01").SelectedIndex = 3;   // Preisliste 3
                Ui.Click(form, "cmdWriteChanges_Click");

                // After sending, the main grid keeps 150, the change grid is empty and the choice
                // stays at Preisliste 3.
                Assert.Equal("1|150|110|120\n2|200|210|220", Rows(Grid(form, "dg_EVA55")));
                Assert.Equal("", Rows(Grid(form, "dgCHG_EVA55")));
                Assert.Equal("Preisliste 3", Ui.Get<ComboBox>(form, "cmbMA5_PLCD_01").Text);
            });
            Assert.Contains("PA55*1*0*150*110*120*0*0*0", Eva(wr, "1201", "55"));
            Assert.Contains("MA5*PLCD*3*2", Eva(wr, "1201", "50"));
        }
    }

    [Theory]
    [InlineData("cmdWriteChanges_Click", "PA55*2*0*205*215*225*0*0*0")]  // Änderungen senden: the changed row
    [InlineData("cmdWriteEVA_Click", "PA55*2*0*200*210*220*0*0*0")]      // Konfiguration senden: the whole list
    public void Mass_update_reaches_each_listed_vencube(string button, string row2)
    {
        using (new Platform())
        {
            var wr = Make("1201", List1201);
            Make("1202", List1202);
            try
            {
                // Both devices go on the static mass-update list, and finally clears it so that no
                // later test sends to them.
                Globals.ListSelectedVencubesForMassUpdate.Add(new ClassVenCube { id = "1201" });
                Globals.ListSelectedVencubesForMassUpdate.Add(new ClassVenCube { id = "1202" });
                Open(wr, "1201", form =>
                {
                    Edit(Grid(form, "dg_EVA55"), 0, "Column4", "150");
                    Ui.Get<ComboBox>(form, "cmbMA5_PLCD_01").SelectedIndex = 3;
                    Ui.Click(form, button);
                });
            }
            finally { Globals.ListSelectedVencubesForMassUpdate.Clear(); }

            foreach (string id in new[] { "1201", "1202" })
            {
                Assert.Contains("PA55*1*0*150*110*120*0*0*0", Eva(wr, id, "55"));
                Assert.Contains("MA5*PLCD*3*2", Eva(wr, id, "50"));
            }
            // Device 1202 started with List1202, so its row 2 keeps 205/215/225 when only changed
            // rows are sent and gets 1201's 200/210/220 when the whole list is sent.
            Assert.Contains(row2, Eva(wr, "1202", "55"));
        }
    }

    [Fact]
    public void Sent_price_list_choice_is_not_sent_again()
    {
        using (new Platform())
        {
            var wr = Make("1201", List1201);
            Open(wr, "1201", form =>
            {
                Ui.Get<ComboBox>(form, "cmbMA5_PLCD_01").SelectedIndex = 3;
                Ui.Click(form, "cmdWriteChanges_Click");
                // A separate write changes the choice to 0*0 while the window still shows
                // Preisliste 3; the second send must not write the choice again, so 0*0 stays.
                Platform.LogIn().Send_EVA_XX_File("1201", "MA5*PLCD*0*0\r\n");   // someone else's choice meanwhile
                Edit(Grid(form, "dg_EVA55"), 0, "Column4", "150");
                Ui.Click(form, "cmdWriteChanges_Click");
            });
            Assert.Contains("PA55*1*0*150*110*120*0*0*0", Eva(wr, "1201", "55"));
            Assert.Contains("MA5*PLCD*0*0", Eva(wr, "1201", "50"));
        }
    }

    [Fact]
    public void Config_file_read_back_and_created_again()
    {
        string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "eva55_" + Guid.NewGuid().ToString("N"))).FullName;
        string file = Path.Combine(dir, "in.txt"), created = Path.Combine(dir, "out.txt");
        // Each PC1 line gives price number, selection and value, and the grid gathers the three
        // prices of a selection: selection 5 gets 70, 80 and 90.
        File.WriteAllText(file, "PC1*1*5*70*\r\nPC1*2*5*80*\r\nPC1*3*5*90*\r\nPC1*1*6*75*\r\nPC1*2*6*85*\r\nPC1*3*6*95*\r\n");
        using (new Platform())
        {
            Open(Make("1201", List1201), "1201", form =>
            {
                // Ui.Answer queues the path that the next file dialog returns, so one answer is
                // queued before each button that opens a dialog.
                Ui.Answer(file);
                Ui.Click(form, "cmdReadFile_Click");
                Assert.Equal("5|70|80|90\n6|75|85|95", Rows(Grid(form, "dg_EVA55")));

                Ui.Answer(created);
                Ui.Click(form, "cmdCreateConfigFile_Click");
                Assert.Equal("5|70|80|90\n6|75|85|95", Rows(Grid(form, "dg_EVA55")));
            });
        }
        // The created file must equal the read file line for line and in the same order.
        Assert.Equal(File.ReadAllLines(file), File.ReadAllLines(created));
        Directory.Delete(dir, true);
    }

    [Fact]
    public void Initial_price_list_has_100_rows_from_chosen_start()
    {
        using (new Platform())
        {
            Open(Make("1201", List1201), "1201", form =>
            {
                Ui.Answer((Action<Form>)(dlg =>
                {
                    // Start value 200 gives selections 200 to 299, each with 9999 in all three
                    // prices and nothing in the change grid.
                    Ui.Get<NumericUpDown>(dlg, "numStartValue").Value = 200;
                    Ui.Click(dlg, "CmdOK_Click");
                }));
                Ui.Click(form, "cmdInitialize_Click");

                string[] rows = Rows(Grid(form, "dg_EVA55")).Split('\n');
                Assert.Equal(100, rows.Length);
                Assert.Equal("200|9999|9999|9999", rows[0]);
                Assert.Equal("299|9999|9999|9999", rows[99]);
                Assert.Equal("", Rows(Grid(form, "dgCHG_EVA55")));
            });
        }
    }

    [Fact]
    public void Deleted_price_list_is_empty_after_reload()
    {
        using (new Platform())
        {
            var wr = Make("1201", List1201);
            Open(wr, "1201", form =>
            {
                Ui.Click(form, "cmdDeletePricelist_Click");
                Assert.Equal("", Rows(Grid(form, "dg_EVA55")));
            });
            // After the delete, the platform's 55 list holds no PA55 line at all.
            Assert.DoesNotContain("PA55", Eva(wr, "1201", "55"));
        }
    }

    [Fact]
    public void Keypad_designer_marks_duplicates_saves_loads_and_transfers_prices()
    {
        string template = Path.Combine(Path.GetTempPath(), "eva55_template_" + Guid.NewGuid().ToString("N") + ".txt");
        using (new Platform())
        {
            Open(Make("1201", List1201), "1201", form =>
            {
                Modal<frmDesign>(() => Ui.Click(form, "CmdDesign_Click"), d => Design(d, template));
                // The transfer from the designer fills the main grid and the change grid with the
                // same rows.
                Assert.Equal("1|11|12|13\n2|9999|9999|9999", Rows(Grid(form, "dg_EVA55")));
                Assert.Equal("1|11|12|13\n2|9999|9999|9999", Rows(Grid(form, "dgCHG_EVA55")));
            });
        }
        // The saved template holds one line per key.
        Assert.Equal(new[] { "2|1|0|0|1|11|12|13|0", "2|1|1|0|1|0|0|0|1" }, File.ReadAllLines(template));
        File.Delete(template);
    }

    /// <summary>
    /// Two keys side by side: the first gets selection 1 and prices 11/12/13, the second also 1,
    /// which marks both and (automatic mode) disables the second. Then save, load and transfer.
    /// </summary>
    static void Design(frmDesign d, string template)
    {
        Ui.Get<ComboBox>(d, "cmbX").SelectedItem = "2";
        Ui.Get<ComboBox>(d, "cmbY").SelectedItem = "1";
        Ui.Click(d, "CmdCreate_Click");
        // Keys are sorted by X_Value so that index 0 is always the same one of the two keys,
        // whatever the control order.
        var keys = d.Controls.OfType<uctrlButton>().OrderBy(k => k.X_Value).ToArray();
        Assert.Equal(2, keys.Length);
        Type(keys[0], "txtAnwahl", "1");
        Type(keys[0], "txtPreis1", "11");
        Type(keys[0], "txtPreis2", "12");
        Type(keys[0], "txtPreis3", "13");
        Type(keys[1], "txtAnwahl", "1");
        // Giving both keys selection 1 colours both Anwahl boxes Bisque and checks chkDisabled on
        // the second key only.
        Assert.True(keys.All(k => Ui.Get<TextBox>(k, "txtAnwahl").BackColor == Color.Bisque));
        Assert.Equal(new[] { false, true }, keys.Select(k => Ui.Get<CheckBox>(k, "chkDisabled").Checked));

        Ui.Answer(template);
        Ui.Click(d, "CmdTemplate_Click");
        Ui.Answer(template);
        Ui.Click(d, "CmdLoadFile_Click");
        // Loading replaces the key controls, so they are collected again before the checks.
        keys = d.Controls.OfType<uctrlButton>().OrderBy(k => k.X_Value).ToArray();
        Assert.Equal(new[] { "1", "1" }, keys.Select(k => Ui.Get<TextBox>(k, "txtAnwahl").Text));
        Assert.Equal("11", Ui.Get<TextBox>(keys[0], "txtPreis1").Text);
        Assert.Equal(new[] { false, true }, keys.Select(k => Ui.Get<CheckBox>(k, "chkDisabled").Checked));

        Ui.Click(d, "CmdCopyEVA_Click");
    }

    /// <summary>Types a value into one of a key's text boxes and leaves it.</summary>
    static void Type(uctrlButton key, string box, string text)
    {
        var tb = Ui.Get<TextBox>(key, box);
        tb.Text = text;
        // Setting Text raises no Validated event, so the handler is called by name with the box as
        // sender, as leaving the box would do.
        Ui.Call(key, box == "txtAnwahl" ? "TxtAnwahl_Validated" : "TxtPreis_Validated", tb, EventArgs.Empty);
    }

    /// <summary>
    /// Makes the price list (and price-list choice) of a vencube on the platform stand-in: the old
    /// list is deleted, the new lines sent and read back (no read job left pending).
    /// </summary>
    static WebReq Make(string id, string lines)
    {
        var wr = Platform.LogIn();
        // The XDEL line and the new lines go in one send, so the deletion and the new list reach
        // the platform together.
        wr.Send_EVA_XX_File(id, "MA5*XDEL******1\r\n" + lines);
        wr.CreateJobID_For_Read_EVA_XX(id, "55");
        wr.CreateJobID_For_Read_EVA_XX(id, "50");
        wr.Get_LatestEVA55_JobID(id);
        wr.Get_LatestEVA50_JobID(id);
        return wr;
    }

    /// <summary>The vencube's EVA 50 or 55 text as the platform has it now.</summary>
    static string Eva(WebReq wr, string id, string config)
    {
        wr.CreateJobID_For_Read_EVA_XX(id, config);
        // The lines are joined with CRLF, so Contains can match a whole line or part of one.
        return string.Join("\r\n", Platform.LatestEva(id, config, wr));
    }

    /// <summary>
    /// Opens the price list online as the user does: main window, chosen vencube, button
    /// "Preisliste"; the work runs in the open window.
    /// </summary>
    static void Open(WebReq wr, string id, Action<frmEVA55> work)
    {
        Ui.Licence();
        var f = new frmVenToolThin();
        // Online mode is a static flag that is set only while the window runs, and finally resets
        // it even when work fails.
        Globals.isOnlineMode = true;
        try
        {
            // WR and objVenCube are set by name through Ui, which takes the place of login and
            // device choice.
            Ui.Set(f, "WR", wr);
            Ui.Get<ClassVenCube>(f, "objVenCube").id = id;
            Modal(() => Ui.Click(f, "cmdPreisliste_Click"), work);
        }
        finally { Globals.isOnlineMode = false; }
    }

    /// <summary>
    /// Runs work in the modal window that open shows, then closes it; a failed assertion, or an
    /// error box shown, fails here.
    /// </summary>
    static void Modal<T>(Action open, Action<T> work) where T : Form
    {
        ExceptionDispatchInfo error = null;
        bool ran = false;
        // Messages shown before the window opens are skipped, so only error boxes from this work
        // count.
        int shown = Ui.Messages.Count;
        Ui.Answer((Action<Form>)(form =>
        {
            // Exceptions are captured instead of being thrown inside the dialog callback, and the
            // window is always closed so that open() can return.
            try { ran = true; work((T)form); }
            catch (Exception ex) { error = ExceptionDispatchInfo.Capture(ex); }
            finally { form.Close(); }
        }));
        open();
        Assert.True(ran, typeof(T).Name + " was not shown");
        // The captured failure is rethrown here with its original stack trace.
        error?.Throw();
        // no error box (Globals.GetErrorMessageBox: "<class>/<method>: " and the message)
        Assert.DoesNotContain(Ui.Messages.Skip(shown), m => m.Contains(": " + Environment.NewLine));
    }

    static DataGridView Grid(Form form, string name) => Ui.Get<DataGridView>(form, name);

    /// <summary>The visible cells (selection, Preis 1-3) of a grid, one row a line.</summary>
    static string Rows(DataGridView dg) =>
        string.Join("\n", dg.Rows.Cast<DataGridViewRow>().Select(r =>
            string.Join("|", r.Cells.Cast<DataGridViewCell>().Where(c => c.OwningColumn.Visible).Select(c => c.Value))));

    /// <summary>Types a price into a cell of the grid and leaves the cell; false if refused.</summary>
    static bool Edit(DataGridView dg, int row, string column, string text)
    {
        dg.CurrentCell = dg[column, row];
        dg.BeginEdit(true);
        dg.EditingControl.Text = text;
        // EndEdit returns false when validation refuses the value; CancelEdit then restores the
        // old value, so the next edit starts clean.
        if (dg.EndEdit()) return true;
        dg.CancelEdit();
        return false;
    }
}
