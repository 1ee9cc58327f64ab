/*
 * Runs the main window online against the platform: it logs in with the licence's user data, picks
 * a VenCube from the device list, reads its EVA 50 again, sends changes, configurations and files
 * to one or more devices, keeps a mass-update list and logs out. The log-in dialog and the device
 * lists are modal and are worked through Ui.Answer callbacks that receive each form as it is
 * shown. Filter, Tick and DoubleClick work the list's grid by serial number, so the row order does
 * not matter. Dispose resets the shared globals and stops the platform after every test.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VenToolWin;
using Xunit;

/// <summary>
/// The main window online against the platform stand-in: log in, choose a device, read its EVA 50
/// again, send changes/configuration/files, pick devices for a mass update, log out.
/// </summary>
public class OnlineTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets its own Platform, and Dispose
    /// ends it.
    /// </summary>
    readonly Platform platform = new Platform();

    public void Dispose()
    {
        // These are reset even after a failure, because other test classes expect offline mode and
        // an empty mass-update list.
        Globals.isOnlineMode = false;
        Globals.ListSelectedVencubesForMassUpdate.Clear();
        platform.Dispose();
    }

    static frmVenToolThin Open()
    {
        // The licence text carries the platform user and password, which the log-in dialog then
        // shows (see the first test).
        Ui.Licence("5 Test", Platform.User + "|||||" + Platform.Password);
        var f = new frmVenToolThin();
        f.Show();
        return f;
    }

    /// <summary>Switches online through the menu, logs in with the licence's data and picks a device by serial number.</summary>
    static frmVenToolThin Online(string serial)
    {
        var f = Open();
        // The first answer confirms the log-in dialog. The second double-clicks the row of the
        // wanted serial number in the device list.
        Ui.Answer(LogInOk, new Action<Form>(d =>
        {
            var grid = Ui.Get<DataGridView>(d, "dg_VenCubes");
            // The row is found by serial number rather than by position.
            DoubleClick(d, grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["vencube_serial_number"].Value.ToString() == serial).Index);
        }));
        Ui.Click(f, "TsmiOnline_Click");
        return f;
    }

    static readonly Action<Form> LogInOk = d => Ui.Click(d, "CmdOK_Click");

    static void DoubleClick(Form list, int row) => Ui.ClickCell(Ui.Get<DataGridView>(list, "dg_VenCubes"), 1, row, 2);

    /// <summary>Chooses a column in a device list's filter box and types the text.</summary>
    static void Filter(Form list, string column, string text)
    {
        var cmb = Ui.Get<ComboBox>(list, "cmbColumn");
        // FindStringExact returns -1 for an unknown column, which leaves no column chosen.
        cmb.SelectedIndex = cmb.FindStringExact(column);
        Ui.Type(Ui.Get<TextBox>(list, "txtSearch"), text);
    }

    /// <summary>Clicks the check box of a device in the mass-update list.</summary>
    static void Tick(Form list, string serial)
    {
        var grid = Ui.Get<DataGridView>(list, "dg_VenCubes");
        // Column 0 holds the check box. Clicking an already ticked row unticks it.
        Ui.ClickCell(grid, 0, grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["vencube_serial_number"].Value.ToString() == serial).Index);
    }

    /// <summary>
    /// The prefix of the question shown when the platform still has an unfinished request for the
    /// device.
    /// </summary>
    static bool PendingQuestion(string m) => m.StartsWith("There is already a pending request");

    [Fact]
    public void LogInShowsTheLicenceDataAsksAgainAfterAWrongPasswordAndCancelStaysOffline()
    {
        Ui.Messages.Clear();
        string shown = null;
        using (var f = Open())
        {
            // The first log-in is sent with a wrong password that contains a quote and a
            // backslash. OK confirms the failure message, and the log-in dialog that opens again
            // is cancelled.
            Ui.Answer(new Action<Form>(d =>
            {
                shown = Ui.Get<TextBox>(d, "txtEMail").Text + " " + Ui.Get<TextBox>(d, "txtPassword").Text;
                Ui.Get<TextBox>(d, "txtPassword").Text = "fal\"sch\\";
                Ui.Click(d, "CmdOK_Click");
            }), DialogResult.OK, new Action<Form>(d => d.DialogResult = DialogResult.Cancel));
            Ui.Click(f, "TsmiOnline_Click");

            // The dialog was filled in from the licence's user and password.
            Assert.Equal(Platform.User + " " + Platform.Password, shown);
            Assert.Equal(new[] { "Überprüfung der Anmeldedaten fehlgeschlagen." }, Ui.Messages);
            // After the cancel, the window stays offline, keeps its port box and hides the device
            // choice.
            Assert.False(Globals.isOnlineMode);
            Assert.Equal("Online Modus", Ui.Get<ToolStripMenuItem>(f, "tsmiOnline").Text);
            Assert.True(Ui.Get<ComboBox>(f, "cmbPorts").Visible);
            Assert.False(Ui.Get<Button>(f, "cmdChooseVenCube").Visible);
        }
    }

    [Fact]
    public void DeviceListFiltersAndADoubleClickLoadsTheDevicesLatestEva50()
    {
        string[] listed = null;
        int filtered = -1;
        using (var f = Open())
        {
            Ui.Answer(LogInOk, new Action<Form>(d =>
            {
                // The list is read before filtering, so it holds all three devices.
                listed = Ui.Get<DataGridView>(d, "dg_VenCubes").Rows.Cast<DataGridViewRow>()
                    .Select(r => r.Cells["vencube_id"].Value + " " + r.Cells["vencube_serial_number"].Value).ToArray();
                // Filtering on one serial number leaves one row, and row 0 of the filtered grid is
                // that device.
                Filter(d, "vencube_serial_number", "10031007");
                filtered = Ui.Get<DataGridView>(d, "dg_VenCubes").RowCount;
                DoubleClick(d, 0);
            }));
            Ui.Click(f, "TsmiOnline_Click");

            Assert.Equal(new[] { "1201 10023145", "1202 10023188", "1305 10031007" }, listed);
            Assert.Equal(1, filtered);
            // The caption names the chosen device and the time of the EVA 50 that was loaded.
            Assert.EndsWith("Online Modus    VenCube S/N: 10031007       VenCube ID: 1305 EVA: 28.04.2024 06:40", f.Text);
            Assert.Equal("CB1*10031007*VENCUBE*2.38", Ui.Row(f, "CB1"));
            Assert.True(Ui.Get<CheckBox>(f, "chkMA5_OTRA_01").Checked);   // MA5*OTRA*1 only on this device
        }
    }

    [Fact]
    public void ReadAgainAsksAboutAPendingRequestAndThenLoadsTheNewestEva50()
    {
        using (var f = Online("10023188"))
        {
            // The second session leaves a pending request on VenCube 1202, which the next read
            // runs into.
            var other = Platform.LogIn();    // another session queues a change and a read of it
            other.Send_EVA_XX_File("1202", "MA5*DST*0\r\n");
            other.CreateJobID_For_Read_EVA_XX("1202", "50");
            Ui.Messages.Clear();

            // The first read meets the pending request and asks. Answered No, it loads nothing
            // new, so DST is still 1.
            Ui.Answer(DialogResult.No);
            Ui.Click(f, "cmdReadEvaDirect_Click");
            Assert.Equal("MA5*DST*1", Ui.Row(f, "MA5*DST"));

            // The second read asks nothing more, since the assertion counts one question over both
            // clicks, and it loads DST 0.
            Ui.Click(f, "cmdReadEvaDirect_Click");   // the platform ran the read once it was listed
            Assert.Single(Ui.Messages, m => PendingQuestion(m) && m.Contains("Vencube: 1202   10023188"));
            Assert.Equal("MA5*DST*0", Ui.Row(f, "MA5*DST"));
            Assert.False(Ui.Get<CheckBox>(f, "chkMA5_DST_01").Checked);
        }
    }

    [Theory]
    [InlineData("cmdWriteChanges_Click")]
    [InlineData("TsmiKonfigurationSenden_Click")]
    public void SentChangesShowWhenTheDeviceIsReadAgain(string handler)
    {
        using (var f = Online("10023145"))
        {
            Ui.Get<CheckBox>(f, "chkMA5_DST_01").Checked = false;
            Ui.Messages.Clear();
            // The change goes out as a request, so the read that follows meets it as pending. Yes
            // lets the read go on and load the new EVA 50.
            Ui.Click(f, handler);
            Ui.Answer(DialogResult.Yes);
            Ui.Click(f, "cmdReadEvaDirect_Click");

            Assert.Single(Ui.Messages, PendingQuestion);
            Assert.Equal("MA5*DST*0", Ui.Row(f, "MA5*DST"));
            Assert.False(Ui.Get<CheckBox>(f, "chkMA5_DST_01").Checked);
            // The sent change is now part of the loaded values, so the change grid is empty again.
            Assert.Null(Ui.Get<DataGridView>(f, "dg_c").DataSource);
            Assert.Equal("Zu übertragende Änderungen: 0", Ui.Get<Label>(f, "lblChanges").Text);
        }
    }

    [Theory]
    [InlineData("cmdWriteEVA_Click")]
    [InlineData("TsmiAenderungsdateiSenden_Click")]
    public void AFileGoesToEachDeviceOfTheMassUpdate(string handler)
    {
        string file = Path.Combine(Globals.TempPath, "online_send.txt");
        // The file has a fixed name, so any earlier copy is removed first.
        File.Delete(file);
        using (var f = Online("10023145"))
        {
            // The file is the one "Änderungen speichern" writes.
            Ui.Get<MaskedTextBox>(f, "txtMaxKredit").Text = "25";
            Ui.Get<CheckBox>(f, "chkMA5_DST_01").Checked = false;
            Ui.Answer(file);
            Ui.Click(f, "cmdSaveChanges_Click");
            // Only 1202 and 1305 are on the list; the current device 1201 is not.
            Globals.ListSelectedVencubesForMassUpdate.Add(new ClassVenCube { id = "1202", serial_number = "10023188" });
            Globals.ListSelectedVencubesForMassUpdate.Add(new ClassVenCube { id = "1305", serial_number = "10031007" });
            Ui.Answer(file);
            Ui.Click(f, handler);

            // Both devices hold the two records of the file, in that order.
            foreach (string id in new[] { "1202", "1305" })
                Assert.Equal(new[] { "MA5*GW2*2500", "MA5*DST*0" },
                    Platform.LatestEva(id, "50").Where(l => l.StartsWith("MA5*GW2*") || l.StartsWith("MA5*DST*")));
            // VenCube 1201 was not on the list and keeps its amount.
            Assert.Contains("MA5*GW2*1000", Platform.LatestEva("1201", "50"));
        }
    }

    [Fact]
    public void AFileWithBackslashesReachesThePlatformUnchanged()
    {
        string file = Path.Combine(Globals.TempPath, "online_backslash.txt");
        // In the C# literal, "\\\\" is two backslash characters in the file. The assertion looks
        // for the same two on the platform, so the send must not escape or collapse them.
        File.WriteAllText(file, "MA5*NET*WLAN*0*\"Haus\\\\Netz\"*\"pw\"\r\n");
        using (var f = Online("10023145"))
        {
            Ui.Answer(file);
            Ui.Click(f, "cmdWriteEVA_Click");
            var wr = Platform.LogIn();
            // A read job is queued so that LatestEva returns the EVA 99 that holds the sent
            // record.
            wr.CreateJobID_For_Read_EVA_XX("1201", "99");
            Assert.Contains("MA5*NET*WLAN*0*\"Haus\\\\Netz\"*\"pw\"", Platform.LatestEva("1201", "99", wr));
        }
    }

    [Fact]
    public void MassUpdateListKeepsTicksMadeUnderAFilterAndIsClearedAgain()
    {
        bool[] ticked = null;
        int filtered = -1;
        using (var f = Online("10023145"))
        {
            Ui.Answer(new Action<Form>(d =>
            {
                // Filtering by city leaves one row, and the tick on 10031007 is made under that
                // filter.
                Filter(d, "site_city", "Hamburg");
                filtered = Ui.Get<DataGridView>(d, "dg_VenCubes").RowCount;
                Tick(d, "10031007");
                // Index 0 turns the filter off, and the tick made under the filter is kept.
                Ui.Get<ComboBox>(d, "cmbColumn").SelectedIndex = 0;   // filter off
                Tick(d, "10023188");
                // The second click unticks 10023188 again, so it does not end up on the list.
                Tick(d, "10023188");
                d.Close();
            }));
            Ui.Click(f, "tsmiMassenUpdate_Click");
            Assert.Equal(1, filtered);
            var label = Ui.Get<Label>(f, "lblMassUpdate");
            // The ticked device comes first, and the current device 1201 follows it.
            Assert.Equal(new[] { "1305 10031007", "1201 10023145" },
                Globals.ListSelectedVencubesForMassUpdate.Select(v => v.id + " " + v.serial_number));
            Assert.Equal("2 VenCubes für Massenupdate ausgewählt.", label.Text);
            // The label turns red while devices are selected and black when none are.
            Assert.Equal(Color.Red, label.ForeColor);

            Ui.Answer(new Action<Form>(d =>
            {
                // On reopening, the ticks of 1201, 1202 and 1305 are read in grid order; 1201 and
                // 1305 are still ticked.
                ticked = Ui.Get<DataGridView>(d, "dg_VenCubes").Rows.Cast<DataGridViewRow>().Select(r => (bool)r.Cells[0].Value).ToArray();
                // Clearing empties the shared list that the main window reads.
                Ui.Click(d, "cmdClear_Click");
                d.Close();
            }));
            Ui.Click(f, "tsmiMassenUpdate_Click");
            Assert.Equal(new[] { true, false, true }, ticked);
            Assert.Empty(Globals.ListSelectedVencubesForMassUpdate);
            Assert.Equal("0 VenCubes für Massenupdate ausgewählt.", label.Text);
            Assert.Equal(Color.Black, label.ForeColor);
        }
    }

    [Fact]
    public void SwitchingOfflineLogsOutAndShowsThePortsAgain()
    {
        using (var f = Online("10023145"))
        {
            var wr = Ui.Get<WebReq>(f, "WR");
            // The token is kept so that it can be put back after logging out.
            string token = wr.objLogIn.SessionToken;
            Ui.Click(f, "TsmiOnline_Click");

            Assert.False(Globals.isOnlineMode);
            Assert.Contains("Offline Modus", f.Text);
            Assert.True(Ui.Get<ComboBox>(f, "cmbPorts").Visible);
            Assert.False(Ui.Get<Label>(f, "lblMassUpdate").Visible);
            // Logging out empties the session token in the WebReq.
            Assert.Equal("", wr.objLogIn.SessionToken);
            wr.objLogIn.SessionToken = token;
            // With the old token put back, the platform rejects it, which proves the session was
            // ended there and not only locally.
            Assert.False(wr.Get_ValidUntil());   // the platform no longer knows the session
        }
    }

    /// <summary>
    /// The mass-update list opened as ShowAssignedVencubeListWithCheckbox opens it, for devices
    /// 305 and 1305 with 305 as the current device: each is added and unticked by its own id.
    /// </summary>
    [Fact]
    public void MassUpdateListTellsApartDevicesWhoseIdsContainEachOther()
    {
        // Only the WebReq's device list is filled, without any log-in; the device list below is
        // built from it.
        var wr = new WebReq();
        wr.List_VenCube_2.Add(new VenCubes_2 { vencube_id = "305", vencube_serial_number = "10030305" });
        wr.List_VenCube_2.Add(new VenCubes_2 { vencube_id = "1305", vencube_serial_number = "10031007" });
        var current = new ClassVenCube { id = "305", serial_number = "10030305" };
        var list = Globals.ListSelectedVencubesForMassUpdate;
        Action<string> tickAndClose = serial =>
        {
            // The DataTable is passed by reference. MethodInfo.Invoke writes the new value back
            // into args, which is why args[0] is read afterwards.
            var args = new object[] { new DataTable(), wr, true };
            Ui.Call(Activator.CreateInstance(typeof(Globals).Assembly.GetType("VenToolWin.DataTableCS")), "DefineDataTableVENCUBE_2", args);
            var dt = (DataTable)args[0];
            Ui.Answer(new Action<Form>(d => { Tick(d, serial); d.Close(); }));
            // list is the Globals list itself, passed by ref, so ticks made in the form show in
            // Globals.ListSelectedVencubesForMassUpdate.
            new VenToolWin.Forms.frmVenCubesListWithCheckBox(ref dt, ref current, ref list, () => { }).ShowDialog();
        };

        tickAndClose("10031007");
        // Ticking 1305 adds it, and the current device 305 is on the list after it.
        Assert.Equal(new[] { "1305", "305" }, list.Select(v => v.id));
        // Unticking 305 removes only 305, even though "1305" contains "305".
        tickAndClose("10030305");   // unticks 305
        Assert.Equal(new[] { "1305" }, list.Select(v => v.id));
    }
}
