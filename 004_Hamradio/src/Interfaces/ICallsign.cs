/*
 * A read-only view of a parsed callsign: its entered and stripped forms, validity with error text,
 * WPX prefix, country, and portable and QRP flags. It also carries the comparison members that
 * Callsign implements.
 */
using CTY.Interfaces;

namespace Hamradio.Interfaces
{
    public interface ICallsign
    {
        string Call { get; }
        ILand Land { get; }
        bool ErPortabel { get; }
        bool ErQrp { get; }
        bool ErValid { get; }
        string Fejltekst { get; }
        string StrippedCall { get; }
        string WpxPfx { get; }

        int CompareTo(object obj);
        bool Equals(object obj);
        int GetHashCode();
        string ToString();
    }
}
