/*
 * Appends one error record to the file at Globals.MessageLogFilePath with the time, the message
 * and the calling method, line and source path that the compiler supplies through the caller-info
 * attributes. Callers pass only the message, and the other arguments are filled in at each call
 * site. GetLineNumber and GetFileName return the same caller information on their own.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace VenToolWin
{
    public static class Logger
    {
        public static void WriteToErrorLog(string msg,
            [CallerLineNumber] int lineNumber = 0,
            [CallerMemberName] string caller = null,
            [CallerFilePath] string sourceFilePath = "")
        {
            try
            {
                // FileMode.Append creates the file when it does not exist and starts writing at
                // its end, so earlier records are kept.
                using (FileStream TraceFileStream = new FileStream(Globals.MessageLogFilePath, FileMode.Append, FileAccess.Write))
                using (StreamWriter TraceFileStreamWriter = new StreamWriter(TraceFileStream))
                {
                    TraceFileStreamWriter.Write("Timestamp: " + System.DateTime.Now.ToString() + System.Environment.NewLine);
                    TraceFileStreamWriter.Write("Message: " + msg + System.Environment.NewLine);
                    TraceFileStreamWriter.Write("Methode: " + caller + System.Environment.NewLine);
                    TraceFileStreamWriter.Write("Zeile: " + lineNumber.ToString() + System.Environment.NewLine);
                    TraceFileStreamWriter.Write("Pfad: " + sourceFilePath + System.Environment.NewLine);
                    TraceFileStreamWriter.Write("===========================================================================================" + System.Environment.NewLine);
                    TraceFileStreamWriter.Close();
                    TraceFileStream.Close();
                }
            }
            catch (Exception ex)
            {
                // A failure to write the log is shown in a message box instead of being logged, so
                // a broken log path does not lead back into this method.
                Globals.GetErrorMessageBox(ex, "Logger", "WriteToErrorLog", "");
            }

        }

        /// <summary>
        /// line number of the caller, as WriteToErrorLog gets it
        /// </summary>
        public static int GetLineNumber([CallerLineNumber] int lineNumber = 0)
        {
            return lineNumber;
        }

        /// <summary>
        /// source file of the caller, as WriteToErrorLog gets it
        /// </summary>
        public static string GetFileName([CallerFilePath] string sourceFilePath = "")
        {
            return sourceFilePath;
        }
    }
}
