/*
 * Reads and writes single values in settings.ini beside the executable, parsing the whole file
 * again on every call. A missing file reads as an empty string, and a write creates the file.
 * Write failures are logged and reported as false instead of being thrown.
 */
using System;
using System.IO;
using System.Windows.Forms;
using IniParser;
using IniParser.Model;

namespace FreeFLACToMP3Converter4dots
{
    public static class IniFile
    {
        private static readonly string FilePath = Path.Combine(Application.StartupPath, "settings.ini");

        public static string ReadValue(string section, string key)
        {
            if (!File.Exists(FilePath))
            {
                return String.Empty;
            }
            return new FileIniDataParser().ReadFile(FilePath)[section][key] ?? String.Empty;
        }

        public static bool WriteValue(string section, string key, string value)
        {
            try
            {
                FileIniDataParser parser = new FileIniDataParser();
                IniData data = File.Exists(FilePath) ? parser.ReadFile(FilePath) : new IniData();
                // Makes sure the section exists so the indexer on the next line has somewhere to
                // store the key.
                data.Sections.AddSection(section);
                data[section][key] = value;
                parser.WriteFile(FilePath, data);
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
