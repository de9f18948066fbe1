/*
 * Declares the handler signature for notifications that the shown country changed.
 * LandEventArgs carries the country of the call.
 */
using CTY.Interfaces;

namespace FDLog.Entities
{
    public delegate void LandChangedHandler(object sender, LandEventArgs e);

    public class LandEventArgs : System.EventArgs
    {
        public LandEventArgs(ILand land)
        {
            Land = land;
        }

        public ILand Land { get; }
    }
}
