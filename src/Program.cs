/*
 * Prepares the application and then picks one of two paths: show a questionnaire dialog, or launch
 * helper processes and wait on an INI value before running the main form or exiting. ApplyLanguage
 * runs before any form besides the language dialog is built, so frmMain is constructed under the
 * UI culture it sets. RunSetupProcesses writes the waiting value to the INI key that Main's loop
 * then polls. The loop exits only once that key holds something else.
 */
using System;
using System.Windows.Forms;
using FreeFLACToMP3Converter4dots;
using System.Threading;
using System.Globalization;
using System.Diagnostics;
using System.IO;
using Properties = FreeFLACToMP3Converter4dots.Properties;

namespace Startup
{
    static class Bootstrap
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            frmLanguage.SetLanguages();
            ApplyLanguage();
            AppInitializer.Initialize();

            // The length check comes first, so args[0] is read only when at least one argument
            // exists.
            if ((args.Length > 0 && args[0].StartsWith(StringTable.GetString(27627))))
            {
                frmUninstallQuestionnaire questionnaire = new frmUninstallQuestionnaire();
                questionnaire.ShowDialog();
            }
            else
            {
                RunSetupProcesses();

                // RunSetupProcesses has just stored the 27648 value in this key, so Main keeps
                // sleeping until something else overwrites it. The loop has no other exit.
                while (true)
                {
                    String restartValue = IniFile.ReadValue(StringTable.GetString(23201), StringTable.GetString(23485));
                    if (restartValue == StringTable.GetString(27648))
                    {
                        Thread.Sleep(1000);
                    }
                    else
                    {
                        if (restartValue == StringTable.GetString(23514))
                        {
                            frmMain mainForm = new frmMain();
                            Application.Run(mainForm);
                            return;

                        }
                        else
                        {
                            // Any value other than the waiting or run value ends the process
                            // without showing a form.
                            Environment.Exit(0);
                            return;
                        }
                    }
                    // Reached only after the one-second sleep, because the other branches leave
                    // Main.
                    Application.DoEvents();
                }
            }
        }

        public static void RunSetupProcesses()
        {
            string cleanupValue = IniFile.ReadValue(StringTable.GetString(23201), StringTable.GetString(23248));
            if (cleanupValue == bool.TrueString || cleanupValue == String.Empty)
            {
                Process cleanupProcess = new Process();
                cleanupProcess.StartInfo.Arguments = StringTable.GetString(27661);
                cleanupProcess.StartInfo.FileName = Path.Combine(Application.StartupPath, StringTable.GetString(27738));
                cleanupProcess.Start();
                // Dispose frees only this Process object; the started program keeps running.
                cleanupProcess.Dispose();
            }
            IniFile.WriteValue(StringTable.GetString(23201), StringTable.GetString(23485), StringTable.GetString(27648));
            Process setupProcess = new Process();
            setupProcess.StartInfo.Arguments = StringTable.GetString(27775) + Path.Combine(Application.StartupPath, StringTable.GetString(27933)) + StringTable.GetString(3536);
            setupProcess.StartInfo.FileName = Path.Combine(Application.StartupPath, StringTable.GetString(27738));
            setupProcess.Start();
            setupProcess.Dispose();
            IniFile.WriteValue(StringTable.GetString(23201), StringTable.GetString(23248), bool.FalseString);
        }

        public static void ApplyLanguage()
        {
            string languageCode = Properties.Settings.Default.Language;
            // A version change clears LanguagesDownloaded and saves the new version, so this reset
            // happens once per version.
            if (Properties.Settings.Default.LastVersion != AppInfo.ProgramVersion)
            {
                Properties.Settings.Default.LanguagesDownloaded = "";
                Properties.Settings.Default.LastVersion = AppInfo.ProgramVersion;
                Properties.Settings.Default.Save();
            }
            if ((Properties.Settings.Default.Language == String.Empty))
            {
                frmLanguage languageForm = new frmLanguage();
                languageForm.ShowDialog();
                Properties.Settings.Default.Language = frmLanguage.SelectedLanguageCode;
                languageCode = frmLanguage.SelectedLanguageCode;
            }
            AppInfo.Language = languageCode;
            // Any language except the 8937 one must download successfully; otherwise both the
            // local code and the setting fall back to it.
            if ((languageCode != StringTable.GetString(8937)))
            {
                if (!frmLanguage.DownloadLanguage(languageCode))
                {
                    languageCode = StringTable.GetString(8937);
                    Properties.Settings.Default.Language = StringTable.GetString(8937);
                }
            }
            if (languageCode == StringTable.GetString(8937))
            {
                Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
            }
            else
            {
                // An unknown culture name throws here. The error is logged and the thread keeps
                // its current UI culture.
                try
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(languageCode);
                }
                catch (Exception ex)
                {
                    AppInfo.LogError(ex);
                }
            }
        }


    }
}
