/*
 * Declares the user settings shared across the program. They cover the station call and class,
 * per-band antenna and radio text, log and backup file locations and UDP options. They also hold
 * which windows are visible and the current band, mode, operator, time and serial counter.
 */
using Hamradio.Enums;

namespace FDLog.Interfaces
{
    public interface IFDLogSettings
    {
        string Antenne10m { get; set; }
        string Antenne15m { get; set; }
        string Antenne20m { get; set; }
        string Antenne40m { get; set; }
        string Antenne80m { get; set; }
        string Call { get; set; }
        bool StopUr { get; set; }
        /// <summary>
        /// When true, QSO.Init stamps new contacts with the current UTC time; otherwise it uses the
        /// UTC property below.
        /// </summary>
        bool IndtastUnderTest { get; set; }
        FDLog.Enums.eKlasse Klasse { get; set; }
        string KontaktTlf { get; set; }
        int Offset { get; set; }
        string RadioPA10m { get; set; }
        string RadioPA15m { get; set; }
        string RadioPA20m { get; set; }
        string RadioPA40m { get; set; }
        string RadioPA80m { get; set; }
        int StationsNr { get; set; }
        string LogBibliotek { get; set; }
        string LogFil { get; set; }
        string BackupFil { get; set; }
        System.DateTime UTC { get; set; }
        /// <summary>
        /// The shared serial counter. QSO.Init pre-increments it, the log-line constructor sets it
        /// to each parsed sent number, and the ADIF constructor sets it to the log's last number
        /// for the band and mode group.
        /// </summary>
        int QsoNr { get; set; }
        ModeType Mode { get; set; }
        BandType Band { get; set; }
        string Operatør { get; set; }
        string UDPPort { get; set; }
        bool UDPActive { get; set; }

        bool FormCallCheckErSynlig { get; set; }
        bool FormNæsteQSONrErSynlig { get; set; }
        bool FormContestCallErSynlig { get; set; }
        bool FormEDRStationerErSynlig { get; set; }
        bool FormTotalErSynlig { get; set; }

        bool VisStartInfo { get; set; }
    }
}
