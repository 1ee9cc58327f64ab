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
