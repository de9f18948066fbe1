/*
 * Raises BandModeChanged with this object as sender whenever OnBandMode is called; with no
 * subscribers the call does nothing.
 */
using FDLog.Entities;
using FDLog.Interfaces;
using Hamradio;

namespace FDLog.Events
{
    public class BandMode
    {

        public BandMode()
        {
        }
        public event BandModeChangedHandler BandModeChanged;

        public void OnBandMode( BandModeEventArgs e )
        {
            BandModeChanged?.Invoke( this, e );
        }
    }
}
