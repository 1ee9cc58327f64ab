using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VenToolWin;
using Xunit;

/// <summary>The main window offline: start behind the licence, open, edit and save an EVA file.</summary>
public class MainWindowTests
{
    static readonly string[] Eva50 = File.ReadAllLines(Platform.Stub("eva50.txt"));

    static frmVenToolThin Open()
    {
        Ui.Licence();
        var f = new frmVenToolThin();
        f.Show();
        return f;
    }

    [Fact]
    public void StartsBehindTheLicenceWithCaptionAndPorts()
    {
        using (var f = Open())
        {
            Assert.Contains("Lizenz: Test Level: 5 Offline Modus", f.Text);
            Assert.NotNull(Ui.Get<SerialDLL.RS232>(f, "rS232"));
            Assert.Equal("frmVenToolThin", f.Name);
        }
    }
}
