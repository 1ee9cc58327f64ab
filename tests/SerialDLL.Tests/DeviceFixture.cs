using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using SerialDLL;
using Xunit;

// RS232 keeps its spin flags and the expected byte count in static fields and raises static
// events, so no two tests may talk to a device at the same time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SerialDLL.Tests
{
    /// <summary>
    /// Starts VenCube stand-ins (stubs/vencube_device.py), each on its own pty linked into a temp
    /// folder, and drives one RS232 through them the way the main window does. Records every
    /// reply RS232 raises through its static events.
    /// </summary>
    public sealed class DeviceFixture : IDisposable
    {
        public readonly RS232 Rs = new RS232();
        public readonly string Dir = Directory.CreateTempSubdirectory("vencube").FullName;
        public string FirmwareOut => Path.Combine(Dir, "firmware.bin");
        private readonly Dictionary<string, Process> devices = new Dictionary<string, Process>();
        private readonly List<(State State, byte[] Bytes)> replies = new List<(State, byte[])>();
        private List<byte> lastList;

        public DeviceFixture()
        {
            RS232.OnClientByteListReady += OnReply;
            RS232.OnClientError += OnError;
        }

        private void OnReply(List<byte> list, State state)
        {
            lock (replies) { replies.Add((state, list.ToArray())); lastList = list; }
        }

        public void OnError(Exception ex) => Console.Error.WriteLine("RS232: " + ex.Message);

        public State LastState { get { lock (replies) return replies[^1].State; } }
        /// <summary>The list RS232 raised last (its own buffer, as the program's handlers keep it).</summary>
        public List<byte> LastList { get { lock (replies) return lastList; } }
        public List<(State State, byte[] Bytes)> Replies { get { lock (replies) return new List<(State, byte[])>(replies); } }

        /// <summary>
        /// Opens the port of a stand-in, starting it on first use: "device" keeps the firmware it
        /// gets, "writes" takes the write tests, "bad" answers reads with a wrong checksum,
        /// "silent" never answers, "late" answers reads after RS232's 10 s timeout.
        /// </summary>
        public void Use(string name)
        {
            string link = Path.Combine(Dir, name);
            if (!devices.ContainsKey(name))
                devices[name] = Start(link, name switch
                {
                    "device" => new[] { "--firmware-out", FirmwareOut },
                    "bad" => new[] { "--bad-checksum" },
                    "silent" => new[] { "--silent" },
                    "late" => new[] { "--late", "10.5" },
                    _ => new string[0]
                });
            if (Rs.port == null || !Rs.port.IsOpen || Rs.port.PortName != link)
                Rs.OpenPort(link);
            lock (replies) replies.Clear();
        }

        private static Process Start(string link, string[] options)
        {
            var psi = new ProcessStartInfo("python3") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            psi.ArgumentList.Add(Script());
            psi.ArgumentList.Add("--link");
            psi.ArgumentList.Add(link);
            foreach (string o in options) psi.ArgumentList.Add(o);
            Process p = Process.Start(psi);
            p.OutputDataReceived += (s, e) => { };
            p.ErrorDataReceived += (s, e) => { if (e.Data != null) Console.Error.WriteLine("device: " + e.Data); };
            p.BeginOutputReadLine();
            p.BeginErrorReadLine();
            for (int i = 0; i < 200 && !File.Exists(link); i++)
                Thread.Sleep(50);
            if (!File.Exists(link))
                throw new InvalidOperationException("stand-in did not publish " + link);
            return p;
        }

        private static string Script()
        {
            for (var d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
            {
                string s = Path.Combine(d.FullName, "stubs", "vencube_device.py");
                if (File.Exists(s)) return s;
            }
            throw new FileNotFoundException("stubs/vencube_device.py");
        }

        public void Dispose()
        {
            Rs.ClosePort();
            RS232.OnClientByteListReady -= OnReply;
            RS232.OnClientError -= OnError;
            foreach (Process p in devices.Values)
            {
                if (!p.HasExited) p.Kill();
                p.WaitForExit();
                p.Dispose();
            }
            Directory.Delete(Dir, true);
        }
    }
}
