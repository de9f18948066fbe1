/*
 * Declares the handler signature for multiplier notifications carrying MultiplierEventArgs.
 * MultiplierEventArgs carries the country that is a new multiplier.
 */
using CTY.Interfaces;

namespace FDLog.Entities
{
    public delegate void MultiplierHandler(object sender, MultiplierEventArgs e);

    public class MultiplierEventArgs : System.EventArgs
    {
        public MultiplierEventArgs(ILand land)
        {
            Land = land;
        }

        public ILand Land { get; }
    }
}
