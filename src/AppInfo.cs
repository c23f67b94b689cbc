/*
 * Exposes the running assembly's version, a shared language code, and a logger that appends errors
 * to error.log beside the executable.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace FreeFLACToMP3Converter4dots
{
    public static class AppInfo
    {
        public static readonly string ProgramVersion = typeof(AppInfo).Assembly.GetName().Version.ToString();
        public static string Language = String.Empty;

        /// <summary>
        /// Each call appends one line: the local time, then the exception's full text, including
        /// its stack trace.
        /// </summary>
        public static void LogError(Exception ex)
        {
            File.AppendAllText(Path.Combine(Application.StartupPath, "error.log"), DateTime.Now + " " + ex + Environment.NewLine);
        }
    }
}
