using Hamradio.Enums;

namespace FDLog.Events
{
    public class BandMode
    {
        public event BandModeChangedHandler BandModeChanged; // declare the event

        public BandMode()
        {
        }
        public void OnBandMode(BandModeEventArgs e)
        {
            if (BandModeChanged != null)
            {
                BandModeChanged(this, e);
            }
        }
    }
}
