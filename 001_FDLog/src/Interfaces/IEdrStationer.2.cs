using Hamradio.Interfaces;
using System.Collections.Generic;

namespace FDLog.Interfaces
{
    public interface IEdrStationer
    {
        Dictionary<string,bool> EdrStationerDictionary { get; }

        string Deserialize();
        bool ErEdrStation(ICallsign call);
        bool SetWorkedEDRStation(IQSO qso);
        string GetEDRKlub(ICallsign call);
    }
}
