/*
 * Declares the contract for a contest log of QSOs: adding and importing them, dupe and multiplier
 * checks, totals, loading and saving, and events for dupes, country changes, multipliers and new
 * QSOs. QSO.BeregnPoint relies on it through LogEgenskaber and ErEgenOperator.
 */
using FDLog.Entities;
using Hamradio.Enums;
using Hamradio.Interfaces;
using System;
using System.Collections.Generic;

namespace FDLog.Interfaces
{
    public interface ILog
    {
        /// <summary>
        /// QSO.BeregnPoint compares each contact's continent with
        /// LogEgenskaber.Callsign.Land.Kontinent, so this must hold a callsign with a resolved land
        /// before points are computed.
        /// </summary>
        ILogEgenskaber LogEgenskaber { get; set; }
        bool SaveQsos { get; set; }
        int BandMultipliers { get; }
        int BandModePoints { get; }
        int TotalSum { get; }

        event DupeHandler Dupe;
        event LandChangedHandler LandChanged;
        event WorkedEDRKlubChangedHandler WorkedEDRKlubChanged;
        event ShowEDRKlubChangedHandler ShowEDRKlubChanged;
        event MultiplierHandler Multiplier;
        event NyQsoHandler NyQso;
        event WkdB4ChangedHandler WkdB4Changed;

        void Add(IQSO qso);
        void AddRange(IList<IQSO> listQSO, bool importerDublet);
        bool CheckForDupe(string call);
        bool CheckForDupe(IQSO qso);
        /// <summary>
        /// Takes a key shaped like QSO.Header or QSO.HeaderString: band, mode group and stripped
        /// call, each followed by a semicolon.
        /// </summary>
        bool ErDublet(string qsoHeaderString);
        /// <summary>
        /// When this returns true for a contact's call, QSO.BeregnPoint scores that contact as 0
        /// points.
        /// </summary>
        bool ErEgenOperator(ICallsign call);
        IEnumerable<IQSO> GetAllQSOs();
        int GetLastQsoNr(BandType band, ModeGroup modeGroup);
        IQSO GetNextQSOTilUdskrift(int printQsoNr);
        int MakeSortedLogList();
        string GetNextQSOText(BandType band, ModeType mode);
        void Clear();
        bool LoadLog(string filnavn);
        void OnDupe(DubletEventArgs e);
        void OnLandChanged(LandEventArgs e);
        void OnMultiplier(MultiplierEventArgs e);
        void OnNyQso(NyQsoEventArgs e);
        void OnLogTotal(EventArgs e);
        List<string> Operatører();
        bool OpdaterMultipliers(IQSO qso);
        bool OpretLog(ILogEgenskaber logEgenskaber, string filename);
        void SaveLog(string filename);
        void ShowLand(string call);
        void ShowEDRKlub(string call);
        void WorkedEDRKlub(string call);
        bool ErEdrStation(ICallsign m_call);
        List<IQSO> GetQSOB4(string call, BandType band, ModeGroup modeGroup);
        void CheckWkdB4(string text);
        string CheckStregP();
    }
}
