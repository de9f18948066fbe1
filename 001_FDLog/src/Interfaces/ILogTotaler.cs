/*
 * Declares the running score keeper. It takes whole contacts or raw band, mode group, point and
 * multiplier values, and returns points, multipliers and totals per band/mode pair, per band and
 * for all bands.
 */
using Hamradio.Enums;
using FDLog.Entities;
using System;

namespace FDLog.Interfaces
{
    public interface ILogTotaler
    {
        event LogTotalEventHandler LogTotalEvent;

        void OnLogTotal(EventArgs e);

        /// <summary>
        /// Adds raw values directly, without a QSO instance.
        /// </summary>
        void Add(BandType band, ModeGroup modegroup, int point, bool multiplier);

        void Add(IQSO qso);

        int GetAllBandsTotalMultipliers();

        int GetAllBandsTotalPoints();

        int GetBandModeMultipliers(BandType band, ModeGroup modeGroup);

        int GetBandModePoints(BandType band, ModeGroup modeGroup);

        int GetBandModeTotal(BandType band, ModeGroup modeGroup);

        int GetTotalSum();

        void Init();

        int GetBandTotal(BandType band);
    }
}
