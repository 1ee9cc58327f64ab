/*
 * Checks the permission file, the licence dialog and the licence check at start. Each form writes
 * a row for every control when it starts, and frmPermissions changes levels that take effect in
 * the next window. frmLizenz writes licence files that Globals.GetLicense accepts, and it offers
 * only levels below the user's own. The built program, started from a scratch folder, ends after
 * its licence message when the licence file is missing or malformed. The constructor deletes the
 * permission file so that each test starts from freshly written rows, and Dispose puts the old
 * file back and reloads the default licence.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using VenToolWin;
using Xunit;

/// <summary>
/// PERM.TXT (written at each form's start, edited in frmPermissions), the licence file written by
/// frmLizenz, and the licence check at the start. PERM.TXT is put back as it was after each test,
/// so other tests' controls keep the rights they had.
/// </summary>
public class PermissionTests : IDisposable
{
    /// <summary>
    /// The path is resolved against the current directory, as the program resolves it.
    /// </summary>
    static string PermPath => Path.GetFullPath(Globals.FileNamePermission);
    /// <summary>
    /// Field initializers run before the constructor, so the old content is saved before it is
    /// deleted.
    /// </summary>
    readonly string savedPerm = File.Exists(PermPath) ? File.ReadAllText(PermPath) : null;

    public PermissionTests()
    {
        if (File.Exists(PermPath)) File.Delete(PermPath);
    }

    public void Dispose()
    {
        // If there was no file before the test, none is left behind.
        if (savedPerm == null) File.Delete(PermPath);
        else File.WriteAllText(PermPath, savedPerm);
        // The default licence is restored for the following tests.
        Ui.Licence();
        Globals.GetLicense();
    }

    static frmVenToolThin OpenMain(string licence)
    {
        Ui.Licence(licence);
        var f = new frmVenToolThin();
        f.Show();
        return f;
    }

    /// <summary>
    /// The file is decrypted as text and split into one line per control.
    /// </summary>
    static string[] PermLines() => Globals.Decrypt(File.ReadAllText(PermPath), false).Split(new[] { Environment.NewLine }, StringSplitOptions.None);

    [Fact]
    public void NewControlsGetRowsAndEditedLevelsApplyAfterRestart()
    {
        bool twoAccepted = true;
        using (var main = OpenMain("5 Test"))
        {
            // Starting the window writes the row for a new control. Its last value is the one for
            // level 5, which is 1 here, so the button is enabled.
            Assert.Contains("frmVenToolThin|cmdReadEvaDirect|0|0|0|0|1", PermLines());
            Assert.True(Ui.Get<Button>(main, "cmdReadEvaDirect").Enabled);
            Ui.Answer((Action<Form>)(f =>
            {
                var dgv = Ui.Get<DataGridView>(f, "dgvPermissions");
                var row = dgv.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value.ToString() == "frmVenToolThin" && r.Cells[1].Value.ToString() == "cmdReadEvaDirect");
                // The cell in the "Level 5" column of that row is edited. The value 2 is refused,
                // and 0 is accepted.
                dgv.CurrentCell = row.Cells["Level 5"];
                dgv.BeginEdit(true);
                dgv.EditingControl.Text = "2";
                twoAccepted = dgv.EndEdit();
                dgv.EditingControl.Text = "0";
                dgv.EndEdit();
                f.Close();
            }));
            Ui.Click(main, "tsmiBerechtigung_Click");
        }

        // The dialog has been closed, and the window disposed, before the file is read.
        Assert.False(twoAccepted, "2 angenommen");
        Assert.Contains("frmVenToolThin|cmdReadEvaDirect|0|0|0|0|0", PermLines());
        // A new window reads level 0 for level 5 and disables the button.
        using (var main = OpenMain("5 Test"))
            Assert.False(Ui.Get<Button>(main, "cmdReadEvaDirect").Enabled);
    }

    [Fact]
    public void LicenceFileFromDialogIsAccepted()
    {
        // The file goes to the temp folder first and is copied into the program folder only after
        // the dialog has closed.
        string target = Path.Combine(Path.GetTempPath(), "LICENSE.TXT_Max_Muster");
        using (var main = OpenMain("5 Test"))
        {
            Ui.Answer((Action<Form>)(f =>
            {
                // Level 3 is chosen. The two spaces in the user name come back as one underscore.
                Ui.Get<ComboBox>(f, "cmbLevel").SelectedValue = "3";
                Ui.Get<TextBox>(f, "txtUserName").Text = "Max  Muster";
                Ui.Answer(target);
                // Clicked after this answer returns, so the save dialog's own loop gets answered.
                f.BeginInvoke((Action)(() => { Ui.Get<Button>(f, "btnSave").PerformClick(); f.Close(); }));
            }));
            // Opens the licence dialog that is worked by the callback above.
            Ui.Click(main, "tsmiLizenz_Click");
        }

        // GetLicense reads the licence file from the program folder, so the saved file is copied
        // there under the licence file name.
        File.Copy(target, Path.Combine(Application.StartupPath, Globals.FileNameLicense), true);
        File.Delete(target);
        // GetLicense returns the level and name joined by a space, and it sets License_Value and
        // License_Name as well.
        Assert.Equal("3 Max_Muster", Globals.GetLicense());
        Assert.Equal("3", Globals.License_Value);
        Assert.Equal("Max_Muster", Globals.License_Name);
    }

    [Fact]
    public void LicenceDialogOffersOnlyLevelsBelowOwn()
    {
        IEnumerable<string> levels = null;
        using (var main = OpenMain("4 Chef"))
        {
            Ui.Answer((Action<Form>)(f =>
            {
                levels = ((List<UserLevel>)Ui.Get<ComboBox>(f, "cmbLevel").DataSource).Select(l => l.Value).ToList();
                f.Close();
            }));
            Ui.Click(main, "tsmiLizenz_Click");
        }
        // A level-4 licence offers levels 1 to 3 only, which are below its own.
        Assert.Equal(new[] { "1", "2", "3" }, levels);
    }

    /// <summary>
    /// Starts the built program from a scratch copy of its folder holding only the given licence
    /// file (none for null), waits for its licence message box and closes that with Return.
    /// Returns whether the program had ended within ten seconds after that. Needs xdotool.
    /// </summary>
    static bool RunUntilLicenceMessageClosed(string licenceText, out bool blockedOnMessage)
    {
        // A fresh folder per run, so no licence or permission file of other tests is present.
        string dir = Path.Combine(Path.GetTempPath(), "VenToolWinStart_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        // Only the program and its DLLs are copied.
        foreach (var file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory).Where(p => p.EndsWith(".dll") || p.Contains("VenToolWin.exe")))
            File.Copy(file, Path.Combine(dir, Path.GetFileName(file)));
        // This is encrypted with the same false argument that PermLines uses to decrypt.
        if (licenceText != null) File.WriteAllText(Path.Combine(dir, Globals.FileNameLicense), Globals.Encrypt(licenceText, false));

        var psi = new ProcessStartInfo("mono", "VenToolWin.exe") { WorkingDirectory = dir, UseShellExecute = false };
        // MONO_IOMAP=all makes file names case-insensitive under Mono.
        psi.EnvironmentVariables["MONO_IOMAP"] = "all";
        using (var program = Process.Start(psi))
        {
            try
            {
                string window = "";
                // Polls every 200 ms, up to 100 times (about 20 s), for the window with exactly
                // this title. The loop stops early if the program has already ended.
                for (int i = 0; i < 100 && window == "" && !program.HasExited; i++)
                {
                    Thread.Sleep(200);
                    window = Ui.Xdotool("search --name \"^Lizenz File Fehler$\"").Trim();
                }
                // The program counts as blocked only if the message was found while it was still
                // running.
                blockedOnMessage = window != "" && !program.HasExited;
                // Return goes to the first matching window.
                Ui.Xdotool("key --window " + window.Split('\n')[0] + " Return");
                // Waits up to 10000 ms for the program to end after the message was closed.
                return program.WaitForExit(10000);
            }
            finally
            {
                // A program still running is killed, and the wait makes sure it has ended before
                // its folder is deleted.
                if (!program.HasExited) program.Kill();
                program.WaitForExit();
                Directory.Delete(dir, true);
            }
        }
    }

    [Fact]
    public void WithoutLicenceFileTheProgramEndsAfterTheMessage()
    {
        // null writes no licence file at all.
        bool ended = RunUntilLicenceMessageClosed(null, out bool blocked);
        Assert.True(blocked, "keine Lizenz-Meldung, vor der das Programm wartet");
        Assert.True(ended, "Programm läuft nach der Meldung weiter");
    }

    [Fact]
    public void LicenceFileInWrongFormatEndsAfterTheMessageWithoutWindow()
    {
        // "X Test" has a level that is not a number.
        bool ended = RunUntilLicenceMessageClosed("X Test", out bool blocked);
        Assert.True(blocked, "keine Lizenz-Meldung, vor der das Programm wartet");
        Assert.True(ended, "Programm läuft nach der Meldung weiter (Fenster oder weitere Meldung)");
    }
}
