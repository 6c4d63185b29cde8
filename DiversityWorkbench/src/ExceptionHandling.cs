/*
 * Appends exception reports, optionally with the SQL that failed, to a text log in the resources
 * directory, and can empty that log.
 */
using System;
using System.IO;

namespace DiversityWorkbench
{
    public static class ExceptionHandling
    {
        public static string ErrorLogFile
        {
            get { return Path.Combine(Settings.ResourcesDirectory, "ErrorLog.txt"); }
        }

        public static void WriteToErrorLogFile(Exception ex)
        {
            WriteToErrorLogFile(ex, "");
        }

        public static void WriteToErrorLogFile(Exception ex, string SQL)
        {
            try
            {
                // Each entry holds a timestamp, a tab, the exception type and message, an optional
                // SQL line and the stack trace, and ends with a blank line that separates it from
                // the next.
                string Entry = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t" + ex.GetType().Name + ": " + ex.Message + "\r\n";
                if (SQL != null && SQL.Length > 0) Entry += "SQL: " + SQL + "\r\n";
                Entry += ex.StackTrace + "\r\n\r\n";
                // Only I/O and access errors while writing are swallowed, so logging inside a
                // caller's catch block does not throw for those causes.
                File.AppendAllText(ErrorLogFile, Entry);
            }
            catch (IOException) { }
            catch (UnauthorizedAccessException) { }
        }

        public static void ClearErrorLogFile()
        {
            // Empties the file rather than deleting it, and does nothing when no log exists yet.
            if (File.Exists(ErrorLogFile)) File.WriteAllText(ErrorLogFile, "");
        }
    }
}
