/*
 * Core contact data: time, callsign, band, mode and both signal reports. MHz and kHz expose the
 * frequency read-only.
 */
using Hamradio.Enums;
using System;

namespace Hamradio.Interfaces
{
    public interface IQsoBase
    {
        DateTime Tidspunkt { get; set; }
        ICallsign Callsign { get; set; }
        BandType Band { get; set; }
        ModeType Mode { get; set; }
        IRST RcvdRST { get; set; }
        IRST SentRST { get; set; }
        float MHz { get; }
        int kHz { get; }
    }
}
