/*
 * Static helpers that keep a data file in a shared application-data folder, map bands to fixed
 * frequencies, and parse band and mode names. GetCommonPathFile creates the folder when needed
 * and, the first time a file is asked for, copies it there from the program's startup folder. It
 * sets sti to that folder in every case.
 */
using System.Windows.Forms;
using System;
using System.IO;
using Hamradio.Enums;

namespace Hamradio.Common
{
    public class Utils
    {
        public Utils()
        {
        }

        public static bool GetCommonPathFile(string filnavn, ref string sti)
        {
            // Kopier fra Program Files til Common..\Hamradio, hvis filen ikke allerede findes i .\Hamradio
            sti = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\OZ1IVAs Hamradio Programs\\Hamradio";
            if (!Directory.Exists(sti)) {
                Directory.CreateDirectory(sti);
            }

            // filnavn is joined by plain concatenation, so it must carry its own leading backslash
            // to land inside the folder.
            var filename = sti + filnavn;
            if (!File.Exists(filename)) {
                string source = Application.StartupPath + filnavn;
                // When the startup path contains "\IDE\COMMON", nothing is copied: a message is
                // shown and false is returned.
                if (Application.StartupPath.Contains("\\IDE\\COMMON")) {
                    // Sti\Ged fil mangler
                    MessageBox.Show("Filen " + source + " findes ikke. Kopier fra Documents");
                    return false;
                }
                // File.Copy does not overwrite, which is fine here because the target was just
                // found to be absent.
                File.Copy(source, filename);
            }
            return true;
        }

        #region Bands

        /// <summary>
        /// Each listed band gives a fixed kHz value, e.g. b20m gives 14000; UNKNOWN and anything
        /// unlisted give 0.
        /// </summary>
        public static int GetkHz(Enums.BandType band) {
            switch (band) {
                case BandType.b160m: return 1810;
                case BandType.b80m: return 3500;
                case BandType.b60m: return 5250;
                case BandType.b40m: return 7000;
                case BandType.b30m: return 10100;
                case BandType.b20m: return 14000;
                case BandType.b17m: return 18068;
                case BandType.b15m: return 21000;
                case BandType.b12m: return 24890;
                case BandType.b10m: return 28000;
                case BandType.b6m: return 50000;
                case BandType.b4m: return 70000;
                default: return 0;
            }
        }

        public static float GetMHz(Enums.BandType band) {
            // Casting to float before dividing avoids integer division: b17m gives 18068 / 1000 =
            // 18.068.
            return (float)GetkHz(band) / 1000;
        }

        public static Enums.BandType GetBandType(string band) {
            // Enum.Parse is case-sensitive and throws ArgumentException for unknown names, so
            // "b20m" parses and "20m" does not.
            return (Enums.BandType)Enum.Parse(typeof(Enums.BandType), band);
        }

        #endregion Bands

        #region Modes

        public static Enums.ModeType GetModeType(string mode) {
            // Same parsing rule as GetBandType; note that the enum holds lowercase names such as
            // "qrs".
            return (Enums.ModeType)Enum.Parse(typeof(Enums.ModeType), mode);
        }

        #endregion Modes
    }
}
