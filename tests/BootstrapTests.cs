/*
 * Tests the startup code and the questionnaire through the shared settings, settings.ini and the
 * UI culture of the current thread, so later steps depend on earlier ones.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using FreeFLACToMP3Converter4dots;
using FreeFLACToMP3Converter4dots.Properties;
using Startup;
using Xunit;

public class BootstrapTests
{
    [Fact]
    public void ApplyLanguageDownloadsTheChosenLanguageOrFallsBack()
    {
        Settings settings = Settings.Default;
        string downloaded = Path.Combine(Application.StartupPath, "de/App.resources.dll");
        File.Delete(downloaded);
        // Points downloads at a local folder through a file URI, which WebClient can also copy
        // from.
        settings["LanguagesUrl"] = new Uri(Path.GetFullPath(Path.Combine(Application.StartupPath, "../../../../stubs/languages/"))).AbsoluteUri;
        settings.Language = "de";
        settings.LastVersion = "0";
        // "fr;" is recorded beforehand, yet "de;" alone is asserted afterwards, so ApplyLanguage
        // is expected to replace the old list and not simply append to it.
        settings.LanguagesDownloaded = "fr;";
        Bootstrap.ApplyLanguage();
        Assert.Equal("de", Thread.CurrentThread.CurrentUICulture.Name);
        Assert.Equal("de;", settings.LanguagesDownloaded);
        Assert.Equal(AppInfo.ProgramVersion, settings.LastVersion);
        Assert.True(File.Exists(downloaded));

        // The second pass expects "fr" to fall back: the setting becomes the first language-list
        // entry and the UI culture becomes invariant, while AppInfo.Language keeps "fr".
        settings.Language = "fr";
        Bootstrap.ApplyLanguage();
        Assert.Equal(StringTable.GetString(8937), settings.Language);
        Assert.Equal("fr", AppInfo.Language);
        Assert.Equal(String.Empty, Thread.CurrentThread.CurrentUICulture.Name);
    }

    [Fact]
    public void RunSetupProcessesClearsTheCleanupKeyAndTheHelperReleasesTheRestartKey()
    {
        string section = StringTable.GetString(23201);
        File.Delete(Path.Combine(Application.StartupPath, "settings.ini"));
        Bootstrap.RunSetupProcesses();
        Assert.Equal(bool.FalseString, IniFile.ReadValue(section, StringTable.GetString(23248)));
        // Waits three seconds because the second value is expected to be written after
        // RunSetupProcesses returns.
        Thread.Sleep(3000);
        Assert.Equal(StringTable.GetString(23514), IniFile.ReadValue(section, StringTable.GetString(23485)));
    }

    [Fact]
    public void QuestionnaireKeepsTheTypedAnswer()
    {
        frmUninstallQuestionnaire questionnaire = new frmUninstallQuestionnaire();
        questionnaire.Shown += (sender, e) =>
        {
            // Runs once the dialog is visible: it fills the text box and clicks OK, whose
            // DialogResult closes the modal dialog and triggers the save.
            questionnaire.Controls[0].Text = "Too slow";
            ((Button)questionnaire.Controls[1]).PerformClick();
        };
        questionnaire.ShowDialog();
        Assert.Equal("Too slow", IniFile.ReadValue("Uninstall", "Reason"));
    }
}
