/*
 * Runs the EVA 99 dialog (frmEVA99) online and checks that it shows, edits, reads, saves and sends
 * the network, module, scanner and token records. WithEva99 opens the main window with a logged-in
 * WebReq and the chosen VenCube already set, lets the main window's menu open the dialog, and
 * passes the dialog to each test body. Ui.Answer sets up the replies that the next forms, message
 * boxes and file dialogs receive, and Ui.Messages collects the texts that were shown.
 * Globals.isOnlineMode and the mass-update list are shared with other tests, so WithEva99 resets
 * both whatever the body does. Changes turns the change grid into EVA records so they can be
 * compared as strings.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VenToolWin;
using VenToolWin.Forms;
using Xunit;

/// <summary>
/// The EVA 99 dialog (network, module, scanner and tokens), online against the platform stand-in,
/// whose VenCube 1201 holds MA5*NET*MODE*2, MA5*NET*IP*1*10.0.0.5*..., MA5*NET*WLAN*0*"Automaten-WLAN"*"Kaffee2024",
/// MA5*NET*PPP*"internet.telekom"*"telekom"*"tm", MA5*VC*MOD*0, MA5*NETCONF*1, MA5*MPOS*0,
/// MA5*SCANNER*SC22310042 and MA5*AUTH*7F3A9C21*B84D0E56.
/// </summary>
public class EVA99Tests
{
    /// <summary>
    /// Opens frmEVA99 for VenCube <paramref name="id"/> through the main window's menu EVA99 (which
    /// reads EVA 99 first). The modal dialog is closed as soon as it shows and worked afterwards,
    /// so that its own message boxes and file dialogs can be answered.
    /// </summary>
    static void WithEva99(string id, Action<frmEVA99, WebReq> work)
    {
        // The licence has to be in place before frmVenToolThin is constructed, because the main
        // window starts behind it.
        Ui.Licence();
        Ui.Answer();   // answers the main window's own start-up messages, if any
        using (new Platform())
        using (var main = new frmVenToolThin())
        {
            // Anything left over from start-up is dropped here, so the empty-message assertions in
            // the bodies see only what the dialog itself shows.
            Ui.Messages.Clear();
            var wr = Platform.LogIn();
            // The private fields are set directly, which skips the log-in dialog and the device
            // list that the online menu would otherwise show.
            Ui.Set(main, "WR", wr);
            // Only the id selects the VenCube whose EVA 99 the platform holds, so the serial
            // number stays empty.
            Ui.Set(main, "objVenCube", new ClassVenCube { id = id, serial_number = "" });
            // This has to be set before the menu click, because the dialog reads and sends through
            // the platform only in online mode. The offline test further down gets the no-port
            // message instead.
            Globals.isOnlineMode = true;
            try
            {
                frmEVA99 eva = null;
                // The answer captures the dialog as it is shown and sets DialogResult OK, which
                // ends the modal loop at once. The form object and its controls keep the values
                // read from EVA 99, so the body can still work them.
                Ui.Answer(new Action<Form>(f => { eva = (frmEVA99)f; f.DialogResult = DialogResult.OK; }));
                Ui.Click(main, "tsmiEVA99_Click");
                // If the menu never showed a form, eva stays null and the body receives null.
                using (eva) work(eva, wr);
            }
            finally
            {
                // These are reset in finally even when an assertion fails, so the next test starts
                // offline with an empty mass-update list.
                Globals.isOnlineMode = false;
                Globals.ListSelectedVencubesForMassUpdate.Clear();
            }
        }
    }

    /// <summary>
    /// Fetches a control or field of the dialog by its name, typed as T.
    /// </summary>
    static T C<T>(frmEVA99 eva, string name) => Ui.Get<T>(eva, name);

    /// <summary>The rows of the change grid as EVA records.</summary>
    static string[] Changes(frmEVA99 eva) =>
        (C<DataGridView>(eva, "dgCHG_EVA99").DataSource as DataTable)?.Rows.Cast<DataRow>()
            .Select(r => string.Join("*", r.ItemArray.Skip(1)).TrimEnd('*')).ToArray() ?? new string[0];

    /// <summary>
    /// The GUID in the name keeps repeated or parallel runs from sharing a file. The files are not
    /// deleted afterwards.
    /// </summary>
    static string Temp(string name) => Path.Combine(Path.GetTempPath(), "eva99_" + Guid.NewGuid().ToString("N") + "_" + name);

    [Fact]
    public void ShowsTheSettingsAndReadsThemAgain()
    {
        WithEva99("1201", (eva, wr) =>
        {
            // Combo boxes show display text rather than the stored value. For example,
            // MA5*NET*MODE*2 shows as "LAN", the IP flag 1 as "Ja", and MA5*VC*MOD*0 as "Gamma".
            Assert.Equal("LAN", C<ComboBox>(eva, "cmbMA5_NET_MODE_01").Text);
            Assert.Equal("Ja", C<ComboBox>(eva, "cmbMA5_NET_IP_01").Text);
            Assert.Equal("255.255.255.0", C<TextBox>(eva, "txtMA5_NET_IP_03").Text);
            // WLAN and PPP values keep their quotes in the text boxes.
            Assert.Equal("\"Automaten-WLAN\"", C<TextBox>(eva, "txtMA5_NET_WLAN_02").Text);
            Assert.Equal("\"tm\"", C<TextBox>(eva, "txtMA5_NET_PPP_03").Text);
            Assert.Equal("Gamma", C<ComboBox>(eva, "cmbMA5_VC_MOD_01").Text);
            Assert.Equal("SC22310042", C<TextBox>(eva, "txtMA5_SCANNER_01").Text);
            Assert.Equal("B84D0E56", C<TextBox>(eva, "txtMA5_AUTH_02").Text);

            // the VenCube's list changes on the platform; "VenCube auslesen" shows it
            wr.Send_EVA_XX_File("1201", "MA5*MPOS*1\r\nMA5*SCANNER*SC99\r\n");
            // The file is sent first and the read job is queued after it, so the read returns the
            // list that holds the sent records.
            wr.CreateJobID_For_Read_EVA_XX("1201", "99");
            // MPOS 1 now shows as "Enabled" and the scanner as SC99.
            Ui.Click(eva, "cmbReadEvaDirect_Click");
            Assert.Equal("Enabled", C<ComboBox>(eva, "cmbMA5_MPOS_01").Text);
            Assert.Equal("SC99", C<TextBox>(eva, "txtMA5_SCANNER_01").Text);
            // A fresh read becomes the new starting point, so none of the newly read values counts
            // as a change.
            Assert.Empty(Changes(eva));
            Assert.Equal(new string[0], Ui.Messages);
        });
    }

    [Fact]
    public void EditsASettingThroughItsControlQuotingWlanAndPppValues()
    {
        WithEva99("1201", (eva, wr) =>
        {
            // The value "2" is set directly; the record becomes MA5*VC*MOD*2.
            C<ComboBox>(eva, "cmbMA5_VC_MOD_01").SelectedValue = "2";
            C<TextBox>(eva, "txtMA5_NET_WLAN_03").Text = "Tee2025";
            // A value that has only its leading quote is completed, and "\"mobil" becomes
            // "\"mobil\"".
            C<TextBox>(eva, "txtMA5_NET_PPP_02").Text = "\"mobil";

            // A WLAN value typed without quotes gets them added in the text box itself.
            Assert.Equal("\"Tee2025\"", C<TextBox>(eva, "txtMA5_NET_WLAN_03").Text);
            // Each change row is the whole record, with its other fields as they were read. The
            // rows come in record order (PPP, WLAN, VC*MOD), not in the order the edits were made.
            Assert.Equal(new[] { "MA5*NET*PPP*\"internet.telekom\"*\"mobil\"*\"tm\"",
                                 "MA5*NET*WLAN*0*\"Automaten-WLAN\"*\"Tee2025\"",
                                 "MA5*VC*MOD*2" }, Changes(eva));
        });
    }

    [Fact]
    public void SendsTheChangesToEachVenCubeOfTheMassUpdateList()
    {
        WithEva99("1201", (eva, wr) =>
        {
            // The current VenCube 1201 is on the list as well, so the write goes to both ids.
            Globals.ListSelectedVencubesForMassUpdate.Add(new ClassVenCube { id = "1201", serial_number = "10023145" });
            Globals.ListSelectedVencubesForMassUpdate.Add(new ClassVenCube { id = "1202", serial_number = "10023188" });
            // Only the second IP field is edited. The record that is sent keeps the mask and the
            // two addresses as they were read.
            C<TextBox>(eva, "txtMA5_NET_IP_02").Text = "10.0.0.9";
            C<TextBox>(eva, "txtMA5_NET_WLAN_02").Text = "Gast-WLAN";

            Ui.Click(eva, "cmbWriteChanges_Click");

            Assert.Equal(new string[0], Ui.Messages);
            foreach (var id in new[] { "1201", "1202" })
            {
                // VenCube 1202 receives the whole records built from 1201's values, including the
                // unedited fields.
                var eva99 = Platform.LatestEva(id, "99", wr);
                Assert.Contains("MA5*NET*IP*1*10.0.0.9*255.255.255.0*10.0.0.1*10.0.0.1", eva99);
                Assert.Contains("MA5*NET*WLAN*0*\"Gast-WLAN\"*\"Kaffee2024\"", eva99);
            }
        });
    }

    [Fact]
    public void TypingAValueBackToItsStartTakesItsRowOutOfTheChangeGrid()
    {
        WithEva99("1201", (eva, wr) =>
        {
            var scanner = C<TextBox>(eva, "txtMA5_SCANNER_01");
            var wlan = C<TextBox>(eva, "txtMA5_NET_WLAN_02");
            scanner.Text = "SC1";
            wlan.Text = "x";
            // Two controls were edited, so there are two rows.
            Assert.Equal(2, Changes(eva).Length);

            // The change grid compares against the starting values, so typing a value back removes
            // its row.
            scanner.Text = "SC22310042";
            // The WLAN name is typed without quotes but still matches the quoted starting value,
            // because the text box adds the quotes.
            wlan.Text = "Automaten-WLAN";
            Assert.Empty(Changes(eva));
        });
    }

    [Fact]
    public void CreatesTheConfigurationFileThenTheChangeFileOfLaterEdits()
    {
        WithEva99("1201", (eva, wr) =>
        {
            string config = Temp("config.txt"), changes = Temp("changes.txt");
            Ui.Answer(config);
            // The configuration file holds every record of the dialog, in ordinal sort order.
            // MA5*NET*... sorts before MA5*NETCONF because '*' comes before 'C'.
            Ui.Click(eva, "btnCreateConfigFile_Click");
            Assert.Equal(new[] { "MA5*AUTH*7F3A9C21*B84D0E56", "MA5*MPOS*0",
                "MA5*NET*IP*1*10.0.0.5*255.255.255.0*10.0.0.1*10.0.0.1", "MA5*NET*MODE*2",
                "MA5*NET*PPP*\"internet.telekom\"*\"telekom\"*\"tm\"", "MA5*NET*WLAN*0*\"Automaten-WLAN\"*\"Kaffee2024\"",
                "MA5*NETCONF*1", "MA5*SCANNER*SC22310042", "MA5*VC*MOD*0" }, File.ReadAllLines(config));

            // edits after that still go into the table the dialog shows, and only they are changes
            C<TextBox>(eva, "txtMA5_AUTH_01").Text = "11111111";
            // dg_EVA99 shows the dialog's whole table. Column3 holds the first AUTH value.
            var shown = (DataTable)C<DataGridView>(eva, "dg_EVA99").DataSource;
            Assert.Contains(shown.Rows.Cast<DataRow>(), r => (string)r["Column3"] == "11111111");
            // After the configuration file was written, only the edit made since then is a change.
            Assert.Equal(new[] { "MA5*AUTH*11111111*B84D0E56" }, Changes(eva));
            Ui.Answer(changes);
            Ui.Click(eva, "cmbSaveChanges_Click");
            // The trailing '*' is trimmed because saved lines may end with empty separators.
            Assert.Equal(new[] { "MA5*AUTH*11111111*B84D0E56" }, File.ReadAllLines(changes).Select(l => l.TrimEnd('*')));
        });
    }

    [Fact]
    public void ReadsAConfigurationFileIntoTheControls()
    {
        WithEva99("1201", (eva, wr) =>
        {
            string file = Temp("read.txt");
            // The quoted WLAN name contains '*' and still stays one field. The PPP record has no
            // quotes, and MODE 3 should show as "Router".
            File.WriteAllText(file, "MA5*NET*MODE*3\r\nMA5*NET*WLAN*0*\"Haus*Netz\"*\"pw\"\r\nMA5*NET*PPP*web*user*geheim\r\nMA5*MPOS*1\r\nMA5*SCANNER*SC7\r\n");
            Ui.Answer(file);
            Ui.Click(eva, "btnReadFile_Click");

            Assert.Equal("Router", C<ComboBox>(eva, "cmbMA5_NET_MODE_01").Text);
            Assert.Equal("\"Haus*Netz\"", C<TextBox>(eva, "txtMA5_NET_WLAN_02").Text);
            // The second PPP field is the user name; quotes are added to the unquoted value when
            // it is read in.
            Assert.Equal("\"user\"", C<TextBox>(eva, "txtMA5_NET_PPP_02").Text);   // a line without quotes
            Assert.Equal("Enabled", C<ComboBox>(eva, "cmbMA5_MPOS_01").Text);
            Assert.Equal("SC7", C<TextBox>(eva, "txtMA5_SCANNER_01").Text);
            // Values read from a file become the starting point rather than changes, and no
            // message is shown.
            Assert.Empty(Changes(eva));
            Assert.Equal(new string[0], Ui.Messages);
        });
    }

    [Fact]
    public void ReadsAndSavesTheVenCubeListAndSendsAFile()
    {
        WithEva99("1201", (eva, wr) =>
        {
            string saved = Temp("saved.txt"), send = Temp("send.txt");
            Ui.Answer(saved);
            // This reads the VenCube's list and writes it to the chosen file, line by line,
            // exactly as the platform's newest EVA 99 holds it.
            Ui.Click(eva, "cmbReadEVA_2_Click");
            Assert.Equal(Platform.LatestEva("1201", "99", wr), File.ReadAllLines(saved));

            File.WriteAllText(send, "MA5*VC*MOD*1\r\nMA5*AUTH*AAAA0001*BBBB0002\r\n");
            Ui.Answer(send);
            // The chosen file is sent to VenCube 1201, and both of its records appear in the
            // newest EVA 99.
            Ui.Click(eva, "cmdWriteEVA_Click");
            var eva99 = Platform.LatestEva("1201", "99", wr);
            Assert.Contains("MA5*VC*MOD*1", eva99);
            Assert.Contains("MA5*AUTH*AAAA0001*BBBB0002", eva99);
            Assert.Equal(new string[0], Ui.Messages);
        });
    }

    [Fact]
    public void FileSendButtonsSayNoPortOnlyWhenAFileWasChosenOffline()
    {
        WithEva99("1201", (eva, wr) =>
        {
            // Both file dialogs are cancelled. Without a file neither button does anything, and
            // neither shows a message.
            Ui.Answer(null, null);
            Ui.Click(eva, "cmdWriteEVA_Click");
            Ui.Click(eva, "btnSubmitChanges_Click");
            Assert.Equal(new string[0], Ui.Messages);

            // offline, with no port open
            string file = Temp("send.txt");
            File.WriteAllText(file, "MA5*MPOS*1\r\n");
            Globals.isOnlineMode = false;
            // A second dialog is built directly on the first one's dt_EVA99 while offline mode is
            // on.
            using (var offline = new frmEVA99(Ui.Get<DataTable>(eva, "dt_EVA99"), "", null))
            {
                Ui.Answer(file);
                Ui.Click(offline, "cmdWriteEVA_Click");
                Ui.Answer(file);
                Ui.Click(offline, "btnSubmitChanges_Click");
            }
            // With a file chosen and offline mode on, each button shows the no-port message
            // exactly once.
            Assert.Equal(new[] { "Es wurde kein Port ausgewählt.", "Es wurde kein Port ausgewählt." }, Ui.Messages);
        });
    }
}
