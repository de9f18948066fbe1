/*
 * Declares the handler signature for band or mode changes carrying BandModeEventArgs.
 * BandModeEventArgs carries the band and mode picked.
 */
using Hamradio.Enums;

namespace FDLog.Events
{
    public delegate void BandModeChangedHandler(object sender, BandModeEventArgs e);

    public class BandModeEventArgs : System.EventArgs
    {
        public BandType Band { get; set; }
        public ModeType Mode { get; set; }
    }
}
