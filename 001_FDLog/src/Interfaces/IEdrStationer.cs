/*
 * Declares EDR station lookup: a string-to-bool dictionary, a membership test for a call, marking
 * a contact as worked, and a club name for a call.
 */
using Hamradio.Interfaces;
using System.Collections.Generic;

namespace FDLog.Interfaces
{
    public interface IEdrStationer
    {
        Dictionary<string, bool> EdrStationerDictionary { get; }

        string Deserialize();

        bool ErEdrStation(ICallsign call);

        bool SetWorkedEDRStation(IQSO qso);

        string GetEDRKlub(ICallsign call);
    }
}
