/*
 * Offers a choice of language and fetches that language's satellite resource assembly.
 * SetLanguages must fill the static list before the form is built, and it adds duplicates if
 * called twice. The form preselects the first entry and, on closing, copies the chosen item to
 * SelectedLanguageCode. DownloadLanguage skips codes already recorded; otherwise it downloads into
 * a per-language folder and records the code in the saved settings.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace FreeFLACToMP3Converter4dots
{
    public class frmLanguage : Form
    {
        public static string SelectedLanguageCode = String.Empty;
        private static List<string> languageCodes = new List<string>();
        private ListBox lstLanguages = new ListBox { Dock = DockStyle.Fill };

        public frmLanguage()
        {
            Text = "Language";
            lstLanguages.Items.AddRange(languageCodes.ToArray());
            lstLanguages.SelectedIndex = 0;
            Controls.Add(lstLanguages);
            Controls.Add(new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK });
        }

        public static void SetLanguages()
        {
            languageCodes.Add(StringTable.GetString(8937));
            foreach (CultureInfo culture in CultureInfo.GetCultures(CultureTypes.NeutralCultures))
            {
                if (culture.Name != String.Empty)
                {
                    languageCodes.Add(culture.Name);
                }
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            SelectedLanguageCode = (string)lstLanguages.SelectedItem;
            base.OnFormClosed(e);
        }

        public static bool DownloadLanguage(string languageCode)
        {
            Properties.Settings settings = Properties.Settings.Default;
            try
            {
                // Semicolons on both sides make only whole codes match: for "fr;de;" and the code
                // "de", this tests whether ";fr;de;" contains ";de;".
                if ((";" + settings.LanguagesDownloaded).Contains(";" + languageCode + ";"))
                {
                    return true;
                }
                // For "de" this gives "de/" followed by the assembly name and ".resources.dll",
                // which is the folder layout used for satellite assemblies.
                string relativePath = languageCode + "/" + typeof(frmLanguage).Assembly.GetName().Name + ".resources.dll";
                string localPath = Path.Combine(Application.StartupPath, relativePath);
                Directory.CreateDirectory(Path.GetDirectoryName(localPath));
                new WebClient().DownloadFile(settings.LanguagesUrl + relativePath, localPath);
                // This line runs only after the download succeeds; any failure is logged and
                // returns false, leaving the list unchanged.
                settings.LanguagesDownloaded += languageCode + ";";
                settings.Save();
                return true;
            }
            catch (Exception ex)
            {
                AppInfo.LogError(ex);
                return false;
            }
        }
    }
}
