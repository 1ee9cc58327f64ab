/*
 * Drives the firmware software-list dialog through the main window's Firmware button and checks
 * which update jobs and job groups it leaves behind. Each test opens a new Platform in a using
 * block and builds a logged-in online main window with Online. It then registers a callback with
 * Ui.Answer that receives the dialog opened by the following CmdFirmware_Click; the callback
 * clicks rows, sets controls and either submits or closes with Abort. ListedBack reopens the
 * dialog to read stored results. Dispose resets the shared Globals and captured messages, which
 * all tests touch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VenToolWin;
using Xunit;

/// <summary>
/// Online firmware update: the main window's Firmware button opens the software list
/// (frmSoftwareList) and creates the update jobs on the platform stand-in.
/// </summary>
public class SoftwareListTests : IDisposable
{
    /// <summary>The main window online, logged in, with the device chosen as frmVenCubesList does.</summary>
    static frmVenToolThin Online(string vencubeId, string serial)
    {
        Ui.Licence();
        var f = new frmVenToolThin();
        var wr = Platform.LogIn();
        wr.GetAllAssignedVenCubes_2();
        Ui.Set(f, "WR", wr);
        Globals.isOnlineMode = true;
        // The device is chosen by writing id and serial onto the form's existing objVenCube
        // instead of replacing it, and later assertions expect jobs for this serial.
        var vc = Ui.Get<ClassVenCube>(f, "objVenCube");
        vc.id = vencubeId;
        vc.serial_number = serial;
        return f;
    }

    /// <summary>Clicks a row of one of the dialog's grids.</summary>
    static void ClickRow(Form d, string grid, string column, string text)
    {
        var dg = Ui.Get<DataGridView>(d, grid);
        // First throws when no row shows the text, so a missing entry or wrong column name fails
        // the test here rather than clicking a wrong row.
        var row = dg.Rows.Cast<DataGridViewRow>().First(r => r.Cells[column].Value.ToString() == text);
        Ui.ClickCell(dg, row.Cells[column].ColumnIndex, row.Index);
    }

    static List<string> Column(Form d, string grid, string column) =>
        Ui.Get<DataGridView>(d, grid).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].Value.ToString()).ToList();

    /// <summary>Opens the software list again: the groups of a version and the devices ("serial start") of one group.</summary>
    static (List<string> groups, List<string> devices) ListedBack(frmVenToolThin f, string software, string group)
    {
        // Results are written from inside the callback, so they stay null if the dialog never
        // opens.
        List<string> groups = null, devices = null;
        Ui.Answer((Action<Form>)(d =>
        {
            ClickRow(d, "dg_SoftwareList", "Software", software);
            groups = Column(d, "dg_JobGroupList", "Job Gruppe");
            // The append box is checked before the group row is clicked, the same order the
            // mass-update test uses to pick a group.
            Ui.Get<CheckBox>(d, "chkAppendJobGroup").Checked = true;
            ClickRow(d, "dg_JobGroupList", "Job Gruppe", group);
            // Zip pairs each ID with its start time by row position, giving the serial, a space,
            // then the time; the mass-update test splits on the first space to keep only the
            // serial.
            devices = Column(d, "dg_Ass_VenCubes", "VenCube ID").Zip(Column(d, "dg_Ass_VenCubes", "Startzeit"), (a, b) => a + " " + b).ToList();
            // Abort closes the dialog without submitting, so reading back creates no job.
            d.DialogResult = DialogResult.Abort;
        }));
        Ui.Click(f, "CmdFirmware_Click");
        return (groups, devices);
    }

    [Fact]
    public void FirmwareUpdate_NewJobGroup_CreatesJobForCurrentVenCube()
    {
        using (new Platform())
        {
            var f = Online("1305", "10031007");
            bool nameEnabled = false;
            string start = null;
            Ui.Answer((Action<Form>)(d =>
            {
                ClickRow(d, "dg_SoftwareList", "Software", "VenCube FW 2.41");
                var date = Ui.Get<DateTimePicker>(d, "dtpStartDate");
                date.Checked = true;
                Ui.Call(d, "dtpStartDate_MouseUp", date, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                // The expected start joins the date picker's day with the time picker's time of
                // day, in the format the Startzeit column must show for the final comparison to
                // match.
                start = (date.Value.Date + Ui.Get<DateTimePicker>(d, "dtpStartTime").Value.TimeOfDay).ToString("yyyy-MM-dd HH:mm:ss");
                Ui.Get<CheckBox>(d, "chkCreateJobGroup").Checked = true;
                var name = Ui.Get<TextBox>(d, "txtComment_JobGroup");
                // Enabled is read after chkCreateJobGroup is checked, so the assertion proves the
                // name box opens once a new group is requested.
                nameEnabled = name.Enabled;
                name.Text = "Rollout 2.41 Hamburg";
                Ui.Click(d, "cmdFirmWareUpdate_Click");
                if (d.Visible) d.DialogResult = DialogResult.Abort;   // refused: no job made
            }));
            Ui.Click(f, "CmdFirmware_Click");

            Assert.True(nameEnabled);
            var jobs = Ui.Get<WebReq>(f, "WR").List_JobID_SoftwareUpdate;
            // Single fails unless exactly one job exists, and it must carry the serial set in
            // Online.
            Assert.Equal("10031007", Assert.Single(jobs).VC_SerialNumber);
            var (groups, devices) = ListedBack(f, "VenCube FW 2.41", "Rollout 2.41 Hamburg");
            Assert.Equal(new[] { "Rollout 2.41 Bremen", "Rollout 2.41 Hamburg" }, groups);
            Assert.Equal(new[] { "10031007 " + start }, devices);
        }
    }

    [Fact]
    public void FirmwareUpdate_MassUpdateIntoJobGroup_RefusesVenCubeAlreadyInGroup()
    {
        using (new Platform())
        {
            var f = Online("1305", "10031007");
            // The mass-update list holds 10023145 and the current device 10031007; the later
            // assertion expects a message naming 10023145 as already present.
            Globals.ListSelectedVencubesForMassUpdate.Add(new ClassVenCube { id = "1201", serial_number = "10023145" });
            Globals.ListSelectedVencubesForMassUpdate.Add(new ClassVenCube { id = "1305", serial_number = "10031007" });
            Ui.Answer((Action<Form>)(d =>
            {
                ClickRow(d, "dg_SoftwareList", "Software", "VenCube FW 2.41");
                Ui.Get<CheckBox>(d, "chkAppendJobGroup").Checked = true;
                ClickRow(d, "dg_JobGroupList", "Job Gruppe", "Rollout 2.41 Bremen");
                Ui.Click(d, "cmdFirmWareUpdate_Click");
                if (d.Visible) d.DialogResult = DialogResult.Abort;   // refused: no job made
            }));
            Ui.Click(f, "CmdFirmware_Click");

            Assert.Contains(Ui.Messages, m => m.Contains("10023145") && m.Contains("bereits vorhanden"));
            var (_, devices) = ListedBack(f, "VenCube FW 2.41", "Rollout 2.41 Bremen");
            // The group must still list exactly these three serials in order, so the refused
            // device appears only once.
            Assert.Equal(new[] { "10023145", "10023188", "10031007" }, devices.Select(x => x.Split(' ')[0]));
        }
    }

    [Fact]
    public void SoftwareListFiltersByTheChosenColumn()
    {
        using (new Platform())
        {
            // Cleared first because the final assertion demands that opening and filtering produce
            // no messages.
            Ui.Messages.Clear();
            var f = Online("1305", "10031007");
            List<string> shown = null;
            Ui.Answer((Action<Form>)(d =>
            {
                var cmb = Ui.Get<ComboBox>(d, "cmbColumn");
                cmb.SelectedIndex = cmb.FindStringExact("Software");
                // Filtering on "2.4" in the Software column must leave only the two names
                // containing it, in grid order.
                Ui.Type(Ui.Get<TextBox>(d, "txtSearch"), "2.4");
                shown = Column(d, "dg_SoftwareList", "Software");
                d.DialogResult = DialogResult.Abort;
            }));
            Ui.Click(f, "CmdFirmware_Click");

            Assert.Equal(new[] { "VenCube FW 2.41", "VenCube FW 2.42 beta" }, shown);
            Assert.Empty(Ui.Messages);
        }
    }

    /// <summary>
    /// xUnit calls this after each test, and the statics it resets would otherwise carry online
    /// mode and selected devices into the next test.
    /// </summary>
    public void Dispose()
    {
        Globals.isOnlineMode = false;
        Globals.ListSelectedVencubesForMassUpdate.Clear();
        Ui.Messages.Clear();
    }
}
