/*
 * Starts the application: it sets up Windows Forms rendering and makes sure the log, temp and
 * transfer folders and the message log file exist. It then logs the start and runs the main
 * window. Any exception during start-up is shown in a message box, and the process ends when Main
 * returns.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;


namespace VenToolWin
{
    static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread, for example for the
        /// clipboard and common dialogs.
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                // Both settings must be made before the first window is created.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                var mySApplicationContext = new MyApplicationContext();
                Globals.Get45or451FromRegistry();
                
                if (!Directory.Exists(Globals.LogPath))
                {
                    Directory.CreateDirectory(Globals.LogPath);
                }
                if (!Directory.Exists(Globals.TempPath))
                {
                    Directory.CreateDirectory(Globals.TempPath);
                }
                if (!Directory.Exists(Globals.TransferPath))
                {
                    Directory.CreateDirectory(Globals.TransferPath);
                }
                if (!File.Exists(Globals.MessageLogFilePath))
                {
                    // Opening and closing the stream only creates an empty file for later log
                    // writes.
                    FileStream fs2 = new FileStream(Globals.MessageLogFilePath, FileMode.OpenOrCreate, FileAccess.ReadWrite);
                    StreamWriter sw2 = new StreamWriter(fs2);
                    sw2.Close();
                    fs2.Close();
                }

                Logger.WriteToErrorLog("Application started");

                // A failed licence check closes, and so disposes, the window in its constructor;
                // it is not run then.
                var frm = new frmVenToolThin();
                if (!frm.IsDisposed) Application.Run(frm);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message.ToString());
            }
        }

        /// <summary>
        /// Supplies an assembly from an embedded resource: the resource stream is read into a byte
        /// array of its full length and loaded with Assembly.Load.
        /// </summary>
        private static System.Reflection.Assembly
            CurrentDomain_AssemblyResolve(object sender,
            ResolveEventArgs args)
        {
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("EmbedAssembly.Newtonsoft.Json.dll"))
            {
                byte[] assemblyData = new byte[stream.Length];
                stream.Read(assemblyData, 0, assemblyData.Length);
                return Assembly.Load(assemblyData);
            }
        }
    }



}
