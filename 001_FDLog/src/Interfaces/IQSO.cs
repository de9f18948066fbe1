/*
 * Declares the contact contract, implemented by QSO and read by the log and MultiplierList. It
 * covers the logged fields, the derived mode group and header strings, scoring through BeregnPoint
 * and resetting through Init.
 */
using Hamradio;
using Hamradio.Enums;
using Hamradio.Interfaces;
using System;

namespace FDLog.Interfaces
{
    public interface IQSO
    {
        BandType Band { get; set; }
        ICallsign Call { get; set; }
        bool ErDublet { get; set; }
        bool ErMultiplier { get; set; }
        ModeType Mode { get; set; }
        ModeGroup ModeGroup { get; }
        int ModtNr { get; set; }
        RST ModtRST { get; set; }
        string Operatør { get; set; }
        int Point { get; set; }
        string Header { get; }
        int SendtNr { get; set; }
        RST SendtRST { get; set; }
        DateTime UTC { get; set; }


        /// <summary>
        /// Returns the points; QSO also stores them in Point, so both stay in step.
        /// </summary>
        int BeregnPoint(ILog log);

        void Init(string operatør, BandType band, ModeType mode, IFDLogSettings fDLogSettings);

        string ToString();

        bool ErPortabel { get; }

        string StregPHeader { get; }

        string FejlHeader { get; }
    }
}
