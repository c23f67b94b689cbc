/*
 * Sends both UI-thread exceptions and unhandled exceptions from any thread to AppInfo.LogError, so
 * each one is written to error.log.
 */
using System;
using System.Windows.Forms;

namespace FreeFLACToMP3Converter4dots
{
    public static class AppInitializer
    {
        public static void Initialize()
        {
            Application.ThreadException += (sender, e) => AppInfo.LogError(e.Exception);
            AppDomain.CurrentDomain.UnhandledException += (sender, e) => AppInfo.LogError((Exception)e.ExceptionObject);
        }
    }
}
