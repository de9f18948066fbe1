/*
 * Declares the contact store. It adds and imports contacts, checks duplicates and worked-before,
 * tracks multipliers and totals, raises events for those changes, and creates, loads and saves the
 * log file. MultiplierList reads every contact through GetAllQSOs. QSO uses LogEgenskaber,
 * ErEgenOperator and GetLastQsoNr while scoring and importing.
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
        /// Its Callsign is the own station that BeregnPoint compares continents against and refuses
        /// to score as a contact.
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
        void AddRange(IList<IQSO> listQSO, bool importerDublet, bool opdaterSendtNr);
        bool CheckForDupe(string call);
        bool CheckForDupe(IQSO qso);
        bool ErDublet(string qsoHeaderString);
        /// <summary>
        /// BeregnPoint scores 0 for any call this returns true for.
        /// </summary>
        bool ErEgenOperator(ICallsign call);
        /// <summary>
        /// MultiplierList enumerates this once per construction and keeps only contacts flagged as
        /// multipliers and not as duplicates.
        /// </summary>
        IEnumerable<IQSO> GetAllQSOs();
        IEnumerable<IQSO> GetAllQSOsSorted();
        /// <summary>
        /// The ADIF constructor of QSO stores this value in the settings counter before Init adds
        /// one to it.
        /// </summary>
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

        /// <summary>
        /// Metodens formål er at oprette det aktuelle Log
        /// </summary>
        /// <param name="logEgenskaber"></param>
        /// <param name="filename">Navnet på den nye log</param>
        bool OpretLog(ILogEgenskaber logEgenskaber, string filename);

        void SaveLog(string filename);
        void ShowLand(string call);
        void ShowEDRKlub(string call);

        void ShowTotaler();
        void WorkedEDRKlub(string call);

        #region EDR stationer
        bool ErEdrStation(ICallsign call);
        #endregion EDR stationer
        #region WkrdB4
        List<IQSO> GetQSOB4(string call, BandType band, ModeGroup modeGroup);
        void CheckWkdB4(string text);
        #endregion WkdB4
        #region StregP
        string CheckStregP();
        #endregion StregP

        (int,int,int) SumLog(BandType band, ModeGroup group);
    }
}
