using CTY.Interfaces;

namespace Hamradio.Interfaces {
    public interface ICallsignFactory {
        bool FørsteTegnErNul(string call);
        ICallsign GetCallsign(string call);
        string StripCall(string m_call);
        bool Valider(string m_call, ref string fejltekst);
        void SetCtyDataStore(ICtyDataStore ctyDataStore);
    }
}
