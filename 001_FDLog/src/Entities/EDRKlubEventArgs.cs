/*
 * Declares handler signatures for EDR club display and worked-club change notifications.
 * EDRKlubEventArgs carries the call whose EDR club is shown or worked.
 */
using Hamradio.Interfaces;

namespace FDLog.Entities
{
    public delegate void ShowEDRKlubChangedHandler(object sender, EDRKlubEventArgs e);
    public delegate void WorkedEDRKlubChangedHandler(object sender, EDRKlubEventArgs e);

    public class EDRKlubEventArgs : System.EventArgs
    {
        public EDRKlubEventArgs(ICallsign callsign)
        {
            Callsign = callsign;
        }

        public ICallsign Callsign { get; }
    }
}
