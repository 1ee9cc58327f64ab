using System;
using System.Diagnostics;
using System.IO;
using VenToolWin;

/// <summary>
/// Starts the platform stand-in (stubs/platform.py) on a free loopback port with its start data,
/// points the program's PlatformBaseUrl at it, and stops it again.
/// </summary>
sealed class Platform : IDisposable
{
    public const string User = "service@example.com", Password = "Test1234";
    readonly Process process;

    public Platform()
    {
        process = Process.Start(new ProcessStartInfo("python3", "\"" + Stub("platform.py") + "\" --port 0")
        {
            UseShellExecute = false,
            RedirectStandardOutput = true
        });
        string line = process.StandardOutput.ReadLine();
        Ui.PlatformBase(line.Substring(line.IndexOf("http")).Trim());
    }

    /// <summary>A WebReq logged in as the stand-in's user, as SetOnlineMode leaves it.</summary>
    public static WebReq LogIn()
    {
        var wr = new WebReq();
        wr.Login(User, Password, "22:44:66:88");
        return wr;
    }

    /// <summary>The newest EVA 50, 55 or 99 file of a device on the platform, line by line.</summary>
    public static string[] LatestEva(string id, string config, WebReq wr = null)
    {
        wr = wr ?? LogIn();
        string text;
        if (config == "55")
        {
            wr.Get_LatestEVA55_JobID(id);
            wr.Get_EVA_XX_File(wr.objLatestEVA55.LatestEVA55_jobID, config);
            text = wr.objGetEva_55.EVA_55_File;
        }
        else if (config == "99")
        {
            wr.Get_LatestEVA99_JobID(id);
            wr.Get_EVA_XX_File(wr.objLatestEVA99.LatestEVA99_jobID, config);
            text = wr.objGetEva_99.EVA_99_File;
        }
        else
        {
            wr.Get_LatestEVA50_JobID(id);
            wr.Get_EVA_XX_File(wr.objLatestEVA50.LatestEVA50_jobID, config);
            text = wr.objGetEva_50.EVA_50_File;
        }
        return text.Split(new[] { "\r\n" }, StringSplitOptions.None);
    }

    /// <summary>Path of a file in the repository's stubs/ folder.</summary>
    public static string Stub(string name)
    {
        var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
        while (!File.Exists(Path.Combine(dir.FullName, "stubs", name))) dir = dir.Parent;
        return Path.Combine(dir.FullName, "stubs", name);
    }

    public void Dispose()
    {
        process.Kill();
        process.WaitForExit();
    }
}
