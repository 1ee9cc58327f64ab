/*
 * Checks the main window in offline mode on the sample EVA 50 file: the start behind the licence,
 * opening the file into controls and the raw grid, recording and removing changes, range checks,
 * saving a configuration or only the changes, sorting, expanding, and asking before closing. Open
 * sets a German culture and the licence before the window is built. OpenWithFile answers the open
 * dialog with the sample file. Rows counts the sample's records as the window's table should hold
 * them. Changes reads the change grid, whose DataSource is null while nothing has changed.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using VenToolWin;
using Xunit;

/// <summary>The main window offline: start behind the licence, open, edit and save an EVA file.</summary>
public class MainWindowTests
{
    /// <summary>
    /// The path of the sample EVA 50 file that the open dialog is answered with.
    /// </summary>
    static readonly string Eva50 = Platform.Stub("eva50.txt");

    /// <summary>The main window's table holds every record but the price-list choice MA5*PLCD (frmEVA55's).</summary>
    static readonly int Rows = File.ReadAllLines(Eva50).Count(l => !l.StartsWith("MA5*PLCD"));

    static frmVenToolThin Open()
    {
        // The German culture makes amounts use a decimal comma, such as "20,00", as the assertions
        // expect.
        Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
        Ui.Licence();
        var f = new frmVenToolThin();
        // The window is shown so that Visible and the closing logic behave as they do on screen.
        f.Show();
        return f;
    }

    static frmVenToolThin OpenWithFile()
    {
        var f = Open();
        Ui.Answer(Eva50);
        Ui.Click(f, "TsmiOeffnen_Click");
        return f;
    }

    /// <summary>
    /// This is null when no change has been recorded.
    /// </summary>
    static DataTable Changes(frmVenToolThin f) => Ui.Get<DataGridView>(f, "dg_c").DataSource as DataTable;

    [Fact]
    public void StartsBehindTheLicenceWithCaptionAndPorts()
    {
        using (var f = Open())
        {
            Assert.Contains("Lizenz: Test Level: 5 Offline Modus", f.Text);
            Assert.NotNull(Ui.Get<SerialDLL.RS232>(f, "rS232"));
            Assert.NotNull(Ui.Get<ComboBox>(f, "cmbPorts").DataSource);
        }
    }

    [Fact]
    public void OpenFillsEverySettingControlAndTheRawGrid()
    {
        Ui.Messages.Clear();
        using (var f = OpenWithFile())
        {
            Assert.Equal(Rows, Ui.Get<DataTable>(f, "dt_EVA").Rows.Count);
            // Opening a file records nothing as a change.
            Assert.Null(Changes(f));
            Assert.DoesNotContain(Ui.Messages, m => m.Contains("InitializeControls"));
            // Every visible setting control inside a group box must be enabled, and every combo
            // box must have a selection. This proves that each control found its record in the
            // file.
            foreach (var box in f.Controls.OfType<GroupBox>())
                foreach (Control c in box.Controls)
                    if (c.Visible && (c is ComboBox || c is CheckBox || c is MaskedTextBox))
                        Assert.True(c.Enabled && !(c is ComboBox cb && cb.SelectedIndex < 0), c.Name);
            Assert.Equal("2", Ui.Get<ComboBox>(f, "cmbMaxKreditAnz").SelectedValue.ToString());
            Assert.Equal("20,00", Ui.Get<MaskedTextBox>(f, "txtMaxKredit").Text);
        }
    }

    [Fact]
    public void EditsAreRecordedAndSettingBackRemovesThem()
    {
        using (var f = OpenWithFile())
        {
            var count = Ui.Get<ComboBox>(f, "cmbMaxKreditAnz");
            // Moves to the next item, wrapping to the first, so that the value is sure to differ.
            count.SelectedIndex = (count.SelectedIndex + 1) % count.Items.Count;
            Ui.Get<CheckBox>(f, "chkMA5_DST_01").Checked = false;
            // Amounts are stored in hundredths: "25,5" becomes MA5*GW2*2550, and "5" becomes 500
            // further down.
            Ui.Get<MaskedTextBox>(f, "txtMaxKredit").Text = "25,5";
            Assert.Equal(3, Changes(f).Rows.Count);
            Assert.Equal("MA5*GW2*2550", Ui.Row(f, "MA5*GW2"));
            Assert.Equal("Zu übertragende Änderungen: 3", Ui.Get<Label>(f, "lblChanges").Text);

            // Setting each control back to its starting value removes its row. The grid's
            // DataSource may become null, hence the ?? 0.
            count.SelectedValue = "2";
            Ui.Get<CheckBox>(f, "chkMA5_DST_01").Checked = true;
            Ui.Get<MaskedTextBox>(f, "txtMaxKredit").Text = "20";
            Assert.Equal(0, Changes(f)?.Rows.Count ?? 0);
            Assert.Equal("Zu übertragende Änderungen: 0", Ui.Get<Label>(f, "lblChanges").Text);
        }
    }

    /// <summary>Form.Close sends the window the close message its close box sends.</summary>
    [Fact]
    public void CloseRightAfterTheStartClosesTheWindowWithoutAMessage()
    {
        Ui.Messages.Clear();
        var f = Open();
        // Nothing is unsent right after the start, so Close ends the window without asking.
        f.Close();
        Assert.False(f.Visible);
        Assert.Empty(Ui.Messages);
    }

    [Fact]
    public void WrongAmountIsRefusedWithTheRangeMessage()
    {
        using (var f = OpenWithFile())
        {
            // A letter typed into the amount box is swallowed.
            var e = new KeyPressEventArgs('x');
            Ui.Call(f, "TxtMaxKredit_KeyPress", Ui.Get<MaskedTextBox>(f, "txtMaxKredit"), e);
            Assert.True(e.Handled);
            Ui.Messages.Clear();
            Ui.Get<MaskedTextBox>(f, "txtMA5_KSK_02").Text = "999999";
            var v = new System.ComponentModel.CancelEventArgs();
            // 999999 lies outside the allowed range, so validation is cancelled and the range
            // message is shown.
            Ui.Call(f, "TxtMA5_KSK_02_Validating", Ui.Get<MaskedTextBox>(f, "txtMA5_KSK_02"), v);
            Assert.True(v.Cancel);
            Assert.Contains(Ui.Messages, m => m.StartsWith("Der Wert muss im Bereich von"));
        }
    }

    [Fact]
    public void SavedConfigurationReadsBackAndKeepsTheChangeState()
    {
        string path = Path.GetTempFileName();
        using (var f = OpenWithFile())
        {
            Ui.Get<CheckBox>(f, "chkMA5_DST_01").Checked = false;
            // The path answers the save dialog, and Yes answers the question that follows it.
            Ui.Answer(path, DialogResult.Yes);
            Ui.Click(f, "cmdCreateConfigFile_Click");
            var saved = File.ReadAllLines(path);
            // The file holds all of the table's records, so its line count equals Rows.
            Assert.Equal(Rows, saved.Length);
            Assert.Contains("MA5*DST*0", saved);

            // The check box is set back before the file is reopened, so the unchecked state below
            // can only come from the saved file.
            Ui.Get<CheckBox>(f, "chkMA5_DST_01").Checked = true;
            Assert.Equal(0, Changes(f)?.Rows.Count ?? 0);

            Ui.Answer(path);
            Ui.Click(f, "TsmiOeffnen_Click");
            // Reopening the saved configuration shows its DST 0 as an unchecked box.
            Assert.Equal(saved.Length, Ui.Get<DataTable>(f, "dt_EVA").Rows.Count);
            Assert.False(Ui.Get<CheckBox>(f, "chkMA5_DST_01").Checked);
        }
    }

    [Fact]
    public void SaveChangesWritesOnlyTheChangedRows()
    {
        string path = Path.GetTempFileName();
        using (var f = OpenWithFile())
        {
            Ui.Get<CheckBox>(f, "chkMA5_DST_01").Checked = false;
            Ui.Get<MaskedTextBox>(f, "txtMaxKredit").Text = "5";
            Ui.Answer(path, DialogResult.Yes);
            Ui.Click(f, "cmdSaveChanges_Click");
            // Only the two changed records are written. They are sorted here because the order in
            // the file is not asserted.
            Assert.Equal(new[] { "MA5*DST*0", "MA5*GW2*500" }, File.ReadAllLines(path).Select(l => l.TrimEnd('*')).OrderBy(l => l));
        }
    }

    [Fact]
    public void SortExpandAndCloseWithUnsentChanges()
    {
        var f = OpenWithFile();
        Ui.Click(f, "cmdSort_Click");
        var view = (DataView)Ui.Get<DataGridView>(f, "dg").DataSource;
        // After sorting, BA1 is the first record.
        Assert.Equal("BA1", view[0]["Column1"]);

        int height = f.Height;
        // The first click makes the window taller and the second restores the exact height.
        Ui.Click(f, "CmdExpand_Click");
        Assert.True(f.Height > height);
        Ui.Click(f, "CmdExpand_Click");
        Assert.Equal(height, f.Height);

        Ui.Get<CheckBox>(f, "chkMA5_DST_01").Checked = false;
        // With an unsent change, closing asks first. No keeps the window open; Yes closes it.
        Ui.Answer(DialogResult.No);
        f.Close();
        Assert.True(f.Visible);
        Ui.Answer(DialogResult.Yes);
        f.Close();
        Assert.False(f.Visible);
    }

    /// <summary>
    /// Mono's SerialPort opens no pseudo-terminal, so here the device jobs run up to the port; each
    /// one is joined to it and stops with the program's hint while no port is open.
    /// </summary>
    [Fact]
    public void DeviceJobsStopAtTheClosedPort()
    {
        // One change is recorded so that the jobs which send changes have something to send.
        using (var f = OpenWithFile())
        {
            Ui.Get<CheckBox>(f, "chkMA5_DST_01").Checked = false;
            foreach (var job in new[] { "cmdReadEvaDirect_Click", "cmdReadEVA_2_Click", "cmdWriteEVA_Click", "cmdWriteChanges_Click",
                "TsmiAenderungsdateiSenden_Click", "TsmiKonfigurationSenden_Click", "TsmiReadTransactions_Click", "CmdFirmware_Click" })
            {
                Ui.Messages.Clear();
                Ui.Click(f, job);
                // Each job shows the no-port hint exactly once and nothing else.
                Assert.Equal(new[] { "Es wurde kein Port ausgewählt." }, Ui.Messages);
            }
        }
    }
}
