using FDLog.Entities;
using Hamradio.Enums;
using System;

namespace FDLog.Interfaces
{
    public interface ILogTotaler
    {
        event LogTotalEventHandler LogTotalEvent;

        void OnLogTotal(EventArgs e);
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
