/*
 * Builds, strips and validates callsigns, with the country data store passed in through
 * SetCtyDataStore.
 */
using CTY.Interfaces;

namespace Hamradio.Interfaces {
    public interface ICallsignFactory {
        bool FørsteTegnErNul(string call);
        ICallsign GetCallsign(string call);
        string StripCall(string call);
        bool Valider(string call, ref string fejltekst);
        void SetCtyDataStore(ICtyDataStore ctyDataStore);
    }
}
