using FDLog.Enums;
using Hamradio.Enums;
using System;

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
        bool IndtastUnderTest { get; set; }
        eKlasse Klasse { get; set; }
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
        DateTime UTC { get; set; }
        int QsoNr { get; set; }

        ModeType Mode { get; set; }
        BandType Band { get; set; }
        string Operatør { get; set; }
        string UDPPort { get; set; }
        bool UDPActive { get; set; }

        /// <summary>
        /// sæt på Form visible/not vises
        /// </summary>
        bool FormCallCheckErSynlig { get; set; }
        bool FormNæsteQSONrErSynlig { get; set; }
        bool FormContestCallErSynlig { get; set; }
        bool FormEDRStationerErSynlig { get; set; }
        bool FormTotalErSynlig { get; set; }
    }
}
