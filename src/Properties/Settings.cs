/*
 * Declares per-user settings and one application-wide setting, all strings kept in the
 * ApplicationSettingsBase indexer. Changed user values persist only when Save is called.
 */
using System.Configuration;

namespace FreeFLACToMP3Converter4dots.Properties
{
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// The single synchronized instance that the forms and the tests all read and write.
        /// </summary>
        public static readonly Settings Default = (Settings)Synchronized(new Settings());

        [UserScopedSetting, DefaultSettingValue("")]
        public string Language
        {
            get
            {
                return (string)this["Language"];
            }
            set
            {
                this["Language"] = value;
            }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string LastVersion
        {
            get
            {
                return (string)this["LastVersion"];
            }
            set
            {
                this["LastVersion"] = value;
            }
        }

        /// <summary>
        /// A list of codes that have already been fetched, each followed by a semicolon, for
        /// example "fr;de;". DownloadLanguage's whole-code match depends on that trailing
        /// semicolon.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string LanguagesDownloaded
        {
            get
            {
                return (string)this["LanguagesDownloaded"];
            }
            set
            {
                this["LanguagesDownloaded"] = value;
            }
        }

        /// <summary>
        /// Language paths are appended directly to this value, so it must end with a slash. It has
        /// no setter, so the tests assign it through the indexer.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("http://127.0.0.1:8000/")]
        public string LanguagesUrl
        {
            get
            {
                return (string)this["LanguagesUrl"];
            }
        }
    }
}
