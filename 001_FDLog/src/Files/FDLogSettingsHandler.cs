/*
 * Reads and writes the settings as FDLogSettings.xml in the files folder
 * (Settings.FilesDirectory). A missing file gives the default settings.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using FDLog.Interfaces;
using FDLog.Properties;

namespace FDLog.Files
{
    public class FDLogSettingsHandler : IFDLogSettingsHandler
    {
        private string Filnavn
        {
            // The path is rebuilt from the application Settings on each access, so a changed
            // folder or file name takes effect at once.
            get { return Path.Combine(Settings.Default.FilesDirectory, Settings.Default.FDLogSettings); }
        }

        public IFDLogSettings Deserialize()
        {
            // A missing file is not an error: it gives defaults without a message.
            if (!File.Exists(Filnavn)) return new FDLogSettings();

            try
            {
                using (FileStream fs = new FileStream(Filnavn, FileMode.Open))
                {
                    // Malformed XML makes XmlSerializer throw InvalidOperationException, which the
                    // catch below handles.
                    return (FDLogSettings)new XmlSerializer(typeof(FDLogSettings)).Deserialize(fs);
                }
            }
            catch (Exception ex)
            {
                // After the message, defaults are returned, and the next Serialize overwrites the
                // unreadable file with them.
                MessageBox.Show("Kunne ikke læse " + Filnavn + ". Grund: " + ex.Message, "Indstillinger");
                return new FDLogSettings();
            }
        }

        public bool Serialize(IFDLogSettings fdLogSettings, ref string errorMessage)
        {
            try
            {
                // FileMode.Create truncates any existing file before writing.
                using (FileStream fs = new FileStream(Filnavn, FileMode.Create))
                {
                    // The serializer is built for FDLogSettings, so any other IFDLogSettings
                    // implementation throws here and the method returns false.
                    new XmlSerializer(typeof(FDLogSettings)).Serialize(fs, fdLogSettings);
                }
                return true;
            }
            catch (Exception ex)
            {
                // errorMessage is written only on failure; on success the caller's value is left
                // as it was.
                errorMessage = ex.Message;
                return false;
            }
        }
    }
}
