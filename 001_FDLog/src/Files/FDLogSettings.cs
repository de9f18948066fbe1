/*
 * The program's settings as they are saved in FDLogSettings.xml. Every property of IFDLogSettings
 * is a public read-write property, so XmlSerializer writes and reads them all; a property missing
 * from the file keeps the default given here.
 */
using System;
using FDLog.Enums;
using FDLog.Interfaces;
using Hamradio.Enums;

namespace FDLog.Files
{
    /// <summary>
    /// XmlSerializer does not need this attribute; it does need the public parameterless
    /// constructor below.
    /// </summary>
    [Serializable()]
    public class FDLogSettings : IFDLogSettings
    {
        /// <summary>
        /// XmlSerializer creates the object here, so the initializers act as defaults; values read
        /// from the file then overwrite them.
        /// </summary>
        public FDLogSettings()
        {
        }

        public string Antenne10m { get; set; } = string.Empty;
        public string Antenne15m { get; set; } = string.Empty;
        public string Antenne20m { get; set; } = string.Empty;
        public string Antenne40m { get; set; } = string.Empty;
        public string Antenne80m { get; set; } = string.Empty;
        public string Call { get; set; } = string.Empty;
        public bool StopUr { get; set; } = false;
        public bool IndtastUnderTest { get; set; } = true;
        /// <summary>
        /// The enum is stored by member name in the XML. An unknown name makes reading throw, and
        /// FDLogSettingsHandler then falls back to all defaults.
        /// </summary>
        public eKlasse Klasse { get; set; } = eKlasse.A;
        public string KontaktTlf { get; set; } = string.Empty;
        public int Offset { get; set; } = 0;
        public string RadioPA10m { get; set; } = string.Empty;
        public string RadioPA15m { get; set; } = string.Empty;
        public string RadioPA20m { get; set; } = string.Empty;
        public string RadioPA40m { get; set; } = string.Empty;
        public string RadioPA80m { get; set; } = string.Empty;
        public int StationsNr { get; set; } = 1;
        public string LogBibliotek { get; set; } = string.Empty;
        public string LogFil { get; set; } = string.Empty;
        public string BackupFil { get; set; } = string.Empty;
        /// <summary>
        /// Defaults to the moment the object is created, so a file without this element gets the
        /// load time.
        /// </summary>
        public DateTime UTC { get; set; } = DateTime.UtcNow;
        public int QsoNr { get; set; } = 0;
        public ModeType Mode { get; set; } = ModeType.CW;
        public BandType Band { get; set; } = BandType.b80m;
        public string Operatør { get; set; } = string.Empty;
        /// <summary>
        /// Kept as text. FormFDLog parses it with int.TryParse and starts UDP only if parsing
        /// succeeds and UDPActive is true.
        /// </summary>
        public string UDPPort { get; set; } = "2237";
        public bool UDPActive { get; set; } = false;

        /// <summary>
        /// These flags record which extra windows are shown. FormContestCallErSynlig is kept in
        /// step by a VisibleChanged handler in FormFDLog and read at startup to reopen that window.
        /// </summary>
        public bool FormCallCheckErSynlig { get; set; } = false;
        public bool FormNæsteQSONrErSynlig { get; set; } = false;
        public bool FormContestCallErSynlig { get; set; } = false;
        public bool FormEDRStationerErSynlig { get; set; } = false;
        public bool FormTotalErSynlig { get; set; } = false;

        /// <summary>
        /// True by default, so a missing file or element turns this on.
        /// </summary>
        public bool VisStartInfo { get; set; } = true;
    }
}
