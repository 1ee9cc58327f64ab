using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VenToolWin;
using VenToolWin.Forms;
using Xunit;

/// <summary>
/// The main window's configuration dialogs (Sperrmaske, Tubenkonfiguration, Tokenmaske, MA5*IO):
/// each edits rows of dt_EVA, the edits show in the main window's change list and are sent.
/// Sends go online to the platform stand-in (the serial port cannot receive under Mono).
/// </summary>
public class DialogTests
{
    static readonly string[] Eva50 = File.ReadAllLines(Platform.Stub("eva50.txt"));

    /// <summary>Main window with EVA lines loaded, online on VenCube 1201 as frmVenCubesList leaves it.</summary>
    static frmVenToolThin OpenOnline(string[] eva)
    {
        Ui.Licence();
        var f = new frmVenToolThin();
        f.Show();
        Ui.Call(f, "LoadString", new object[] { eva });
        Globals.isOnlineMode = true;
        Ui.Set(f, "WR", Platform.LogIn());
        var vc = Ui.Get<ClassVenCube>(f, "objVenCube");
        vc.id = "1201";
        vc.serial_number = "10023145";
        return f;
    }

    static string[] ChangeKeys(frmVenToolThin f) =>
        Ui.Get<DataTable>(f, "dt_CHG").Rows.Cast<DataRow>().Select(r => r[1] + "*" + r[2]).ToArray();

    /// <summary>
    /// Clicks a main-window button whose dialog is worked by act and then closed with OK; a
    /// failure inside the dialog is thrown here, after the dialog has closed.
    /// </summary>
    static void Dialog(frmVenToolThin f, string handler, Action<Form> act)
    {
        Exception failed = null;
        Ui.Answer((Action<Form>)(d => d.BeginInvoke((Action)(() =>
        {
            try { act(d); }
            catch (Exception ex) { failed = ex; }
            finally { d.DialogResult = DialogResult.OK; }
        }))));
        Ui.Click(f, handler);
        if (failed != null) throw failed;
    }

    static string Counter(frmVenToolThin f) => Ui.Get<Label>(f, "lblChanges").Text;

    [Fact]
    public void Sperrmaske_BlocksAndEscrowChangeTheMasksAndAreSent()
    {
        using (new Platform())
        using (var f = OpenOnline(Eva50))
        try
        {
            // An edit in the main window before the dialog opens stays pending and is sent too.
            Ui.Get<Control>(f, "txtMA5_GW95_02").Text = "9";
            Dialog(f, "cmdTubes_Click", d =>
            {
                Ui.ClickCell(Ui.Get<DataGridView>(d, "dg_Tubes"), 5, 0);  // 5 ct: Annahme sperren
                var notes = Ui.Get<DataGridView>(d, "dg_Notes");
                Ui.ClickCell(notes, 5, 0);                                 // 5 EUR: Annahme sperren
                Ui.ClickCell(notes, 7, 1);                                 // 10 EUR: parken bei Escrow
            });

            Assert.Equal("MA5*GW1*0000000000000001" + "0000000000110000", Ui.Row(f, "MA5*GW1"));
            Assert.Equal("MA5*BI1*0000000000000101" + "0000000000000000", Ui.Row(f, "MA5*BI1"));
            Assert.Equal("MA5*GW121*1*1*0000000000000001", Ui.Row(f, "MA5*GW121"));
            Assert.Equal(new[] { "MA5*GW95", "MA5*GW121", "MA5*GW1", "MA5*BI1" }, ChangeKeys(f));
            Assert.Equal("Zu übertragende Änderungen: 4", Counter(f));

            Ui.Click(f, "cmdWriteChanges_Click");
            var sent = Platform.LatestEva("1201", "50");
            Assert.Contains("MA5*GW1*00000000000000010000000000110000", sent);
            Assert.Contains("MA5*BI1*00000000000001010000000000000000", sent);
            Assert.Contains("MA5*GW121*1*1*0000000000000001", sent);
            Assert.Contains("MA5*GW95*1*9", sent);
        }
        finally { Globals.isOnlineMode = false; }
    }

    [Fact]
    public void Tubenkonfiguration_CountIsEditedRangeCheckedAndSent()
    {
        using (new Platform())
        using (var f = OpenOnline(Eva50))
        try
        {
            Ui.Messages.Clear();
            Dialog(f, "CmdTubeConfig_Click", d =>
            {
                var dg = Ui.Get<DataGridView>(d, "dg_Tubes");
                dg[2, 1].Value = "70";
                dg[2, 2].Value = "300";
                Assert.Equal("38", dg[2, 2].Value);
                Ui.Click(d, "cmdWriteChanges_Click");
            });

            Assert.Contains("Der Wert muss im Bereich von 0 - 255 liegen.", Ui.Messages);
            Assert.Equal("CA17*01*10*70*0", Ui.Row(f, "CA17*01"));
            Assert.Equal("CA17*02*20*38*0", Ui.Row(f, "CA17*02"));
            Assert.Equal(new[] { "CA17*01" }, ChangeKeys(f));
            Assert.Equal("Zu übertragende Änderungen: 1", Counter(f));
            Assert.Contains("CA17*01*10*70*0", Platform.LatestEva("1201", "50"));
        }
        finally { Globals.isOnlineMode = false; }
    }

    [Fact]
    public void Tokenmaske_TickedCoinSetsTheMaskAndIsSent()
    {
        using (new Platform())
        using (var f = OpenOnline(Eva50))
        try
        {
            Dialog(f, "CmdToken_Click", d =>
            {
                var dg = Ui.Get<DataGridView>(d, "dg_Token");
                Ui.ClickCell(dg, 2, 1);                             // 10 ct is a token
                Ui.Click(d, "cmdWriteChanges_Click");
            });

            Assert.Equal("MA5*GW5*0000000000000010", Ui.Row(f, "MA5*GW5"));
            Assert.Equal(new[] { "MA5*GW5" }, ChangeKeys(f));
            Assert.Contains("MA5*GW5*0000000000000010", Platform.LatestEva("1201", "50"));
        }
        finally { Globals.isOnlineMode = false; }
    }

    static string[] IoLabels(DataGridView dg) =>
        dg.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[3].Value.ToString()).ToArray();

    [Fact]
    public void MA5IO_RowFunctionAndActionsAreSavedIntoTheChangeList()
    {
        Ui.Licence();
        using (var f = new frmVenToolThin())
        {
            f.Show();
            Ui.Call(f, "LoadString", new object[] { Eva50 });
            Ui.Messages.Clear();
            string[] labels = null, pending = null;
            Dialog(f, "cmdMA5_IO_Click", d =>
            {
                var dg = Ui.Get<DataGridView>(d, "dgvMA5");
                labels = IoLabels(dg);
                Ui.ClickCell(dg, 3, Array.IndexOf(labels, "I2"));
                Ui.Get<ComboBox>(d, "cmb_MA5_IO_2").SelectedValue = "5";    // Probeverkäufe
                Ui.Get<ComboBox>(d, "cmb_MA5_IO_3").SelectedValue = "9";    // Probeverkauf an
                Ui.Get<ComboBox>(d, "cmb_MA5_IO_4").SelectedValue = "10";   // Probeverkauf aus
                pending = Ui.Get<DataGridView>(d, "dgv_Changes").Rows.Cast<DataGridViewRow>()
                    .Select(r => string.Join("*", r.Cells.Cast<DataGridViewCell>().Skip(3).Take(4).Select(c => c.Value))).ToArray();
                Ui.Click(d, "cmdSave_Click");
            });

            // The file has I1..I4, O1, O2; the dialog pads to 10 rows, at most 3 per input.
            Assert.Equal(new[] { "I1", "I2", "I3", "I3", "I3", "I4", "I4", "I4", "O1", "O2" }, labels);
            Assert.DoesNotContain(Ui.Messages, m => m.Contains("frmMA5_IO"));
            // Before the save the dialog's change list shows the row as edited.
            Assert.Equal(new[] { "I2*5*9*10" }, pending);
            var eva = Ui.Get<DataTable>(f, "dt_EVA");
            var i2 = eva.Select("Column1 = 'MA5' AND Column2 = 'IO' AND Column3 = 'I2'")[0];
            Assert.Equal("MA5*IO*I2*5*9*10*0*0*1*0", string.Join("*", i2.ItemArray.Skip(1)));
            // dt_CHG is what "Änderungen senden" sends; this is its text for the platform.
            Assert.Contains("MA5*IO*I2*5*9*10*0*0*1*0" + Environment.NewLine, (string)Ui.Call(f, "GetDataTableContent"));
        }
    }

    /// <summary>Writes a template into the folder the dialog lists them from.</summary>
    static string Template(params string[] rows)
    {
        Directory.CreateDirectory(Templates);
        string path = Path.Combine(Templates, "Standard.txt");
        File.WriteAllLines(path, rows);
        return Directory.GetFiles(Templates).First(p => p.EndsWith("Standard.txt"));
    }

    /// <summary>The folder as the dialog names it (the program's backslash, mapped by MONO_IOMAP).</summary>
    static readonly string Templates = Application.StartupPath + @"\MA5_IO_Templates";

    [Fact]
    public void MA5IO_WithNoDataStartsEmptyAndLoadsATemplate()
    {
        Ui.Licence();
        string[] rows = { "MA5*IO*I1*1*1*6*0*0*0*0", "MA5*IO*I1*1*2*0*0*0*0*0", "MA5*IO*I2*2*2*7*0*0*1*0",
            "MA5*IO*I2*2*0*0*0*0*0*0", "MA5*IO*I3*4*3*0*0*2*0*0", "MA5*IO*I3*0*0*0*0*0*0*0",
            "MA5*IO*I4*7*13*14*0*0*3*0", "MA5*IO*I4*0*0*0*0*0*0*0", "MA5*IO*O1*3*8*0*0*1*0*0", "MA5*IO*O2*0*0*0*0*0*0*0" };
        string template = Template(rows);
        using (var f = new frmVenToolThin())
        {
            f.Show();
            object before = "x";
            Dialog(f, "cmdMA5_IO_Click", d =>
            {
                before = Ui.Get<DataGridView>(d, "dgvMA5").DataSource;
                Ui.Get<ComboBox>(d, "cmbTemplates").SelectedValue = template;
                Ui.Click(d, "cmdSave_Click");
            });

            Assert.Null(before);
            var eva = Ui.Get<DataTable>(f, "dt_EVA");
            Assert.Equal(rows, eva.Rows.Cast<DataRow>().Select(r => string.Join("*", r.ItemArray.Skip(1).Take(10))));
            Assert.Equal(10, Ui.Get<DataTable>(f, "dt_CHG").Rows.Count);
            Assert.Equal("Zu übertragende Änderungen: 10", Counter(f));
        }
    }

    /// <summary>A template chosen over a loaded file replaces its MA5*IO rows, padded afresh to 10.</summary>
    [Fact]
    public void MA5IO_TemplateReplacesTheLoadedRows()
    {
        Ui.Licence();
        string template = Template("MA5*IO*I1*1*1*6*0*0*0*0", "MA5*IO*I2*2*2*7*0*0*1*0", "MA5*IO*I3*4*3*0*0*2*0*0",
            "MA5*IO*I4*7*13*14*0*0*3*0", "MA5*IO*O1*3*8*0*0*1*0*0", "MA5*IO*O2*0*0*0*0*0*0*0");
        using (var f = new frmVenToolThin())
        {
            f.Show();
            Ui.Call(f, "LoadString", new object[] { Eva50 });
            Ui.Messages.Clear();
            string[] labels = null;
            object action = null;
            Dialog(f, "cmdMA5_IO_Click", d =>
            {
                Ui.Get<ComboBox>(d, "cmbTemplates").SelectedValue = template;
                labels = IoLabels(Ui.Get<DataGridView>(d, "dgvMA5"));
                action = Ui.Get<ComboBox>(d, "cmb_MA5_IO_4").SelectedValue;   // first row (I1): Melde Aktion 2
                Ui.Click(d, "cmdSave_Click");
            });

            Assert.Empty(Ui.Messages);
            Assert.Equal(new[] { "I1", "I2", "I3", "I3", "I3", "I4", "I4", "I4", "O1", "O2" }, labels);
            Assert.Equal("6", action);
            var io = Ui.Get<DataTable>(f, "dt_EVA").Select("Column1 = 'MA5' AND Column2 = 'IO'");
            Assert.Contains("MA5*IO*I4*7*13*14*0*0*3*0", io.Select(r => string.Join("*", r.ItemArray.Skip(1).Take(10))));
            Assert.Equal(10, io.Length);
            Assert.Equal("Zu übertragende Änderungen: 10", Counter(f));
        }
    }

    /// <summary>Types into a key's box of the keypad designer and leaves the box.</summary>
    static void Key(uctrlButton key, string box, string text)
    {
        var tb = Ui.Get<TextBox>(key, box);
        tb.Text = text;
        Ui.Call(key, box == "txtAnwahl" ? "TxtAnwahl_Validated" : "TxtPreis_Validated", tb, EventArgs.Empty);
    }

    static void Press(Control c) => Ui.MouseClick(c, new Point(c.Width / 2, c.Height / 2));

    /// <summary>
    /// Keypad designer (frmDesign over frmEVA55's price list) in manual mode: the keys the user
    /// sets inactive stay inactive when he switches to manual or edits a number, and copying works.
    /// </summary>
    [Fact]
    public void Design_ManualModeKeepsTheInactiveKeys()
    {
        Ui.Licence();
        var prices = new DataTable();
        for (int c = 0; c < 7; c++) prices.Columns.Add();
        prices.Rows.Add("1", "PA55", "1", "0", "100", "110", "120");
        using (var d = new frmDesign(prices))
        {
            d.Show();
            Ui.Get<ComboBox>(d, "cmbX").SelectedItem = "3";
            Ui.Get<ComboBox>(d, "cmbY").SelectedItem = "1";
            Ui.Click(d, "CmdCreate_Click");
            var keys = d.Controls.OfType<uctrlButton>().OrderBy(k => k.X_Value).ToArray();
            Func<CheckBox[]> inactive = () => keys.Select(k => Ui.Get<CheckBox>(k, "chkDisabled")).ToArray();
            Key(keys[0], "txtAnwahl", "1");
            Key(keys[1], "txtAnwahl", "1");
            Key(keys[2], "txtAnwahl", "2");
            Press(Ui.Get<RadioButton>(d, "optMan"));
            Assert.Equal(new[] { false, true, false }, inactive().Select(c => c.Checked));

            // The user makes the second key the active 1, then edits another key's number.
            Press(inactive()[0]);
            Press(inactive()[1]);
            Key(keys[1], "txtPreis1", "150");
            Key(keys[2], "txtAnwahl", "3");
            Assert.Equal(new[] { true, false, false }, inactive().Select(c => c.Checked));

            Ui.Messages.Clear();
            Ui.Click(d, "CmdCopyEVA_Click");
            Assert.Empty(Ui.Messages);
            Assert.Equal("150", prices.Rows[0][4]);
        }
    }
}
