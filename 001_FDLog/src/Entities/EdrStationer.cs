/*
 * The EDR club stations from edr.txt in the files folder, one a line as call;club name.
 * EdrStationerDictionary holds each station's call and whether it has been worked.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Hamradio.Interfaces;
using FDLog.Interfaces;
using FDLog.Properties;

namespace FDLog.Entities
{
    /// <summary>
    /// Keeps two dictionaries under the same keys, each call trimmed and upper-cased:
    /// EdrStationerDictionary holds a worked flag per call and m_klubber holds a club name per
    /// call. Deserialize fills both, and the lookups use ICallsign.StrippedCall.
    /// </summary>
    public class EdrStationer : IEdrStationer
    {
        /// <summary>
        /// Holds the club name for each call in EdrStationerDictionary; an empty string if the line
        /// had no ';'.
        /// </summary>
        private Dictionary<string, string> m_klubber = new Dictionary<string, string>();

        public Dictionary<string, bool> EdrStationerDictionary { get; } = new Dictionary<string, bool>();

        /// <summary>
        /// Indlæser edr.txt
        /// </summary>
        /// <returns>Fejlteksten, tom når filen er læst</returns>
        public string Deserialize()
        {
            // Both dictionaries are cleared first, so a reload replaces the old list instead of
            // merging with it. If reading fails, the dictionaries stay empty.
            EdrStationerDictionary.Clear();
            m_klubber.Clear();
            try
            {
                foreach (string linje in File.ReadAllLines(Path.Combine(Settings.Default.FilesDirectory, Settings.Default.EdrFilename)))
                {
                    // The count of 2 splits only at the first ';', so a line "X;Y;Z" gives call
                    // "X" and club "Y;Z".
                    string[] felter = linje.Split(new char[] { ';' }, 2);
                    string call = felter[0].Trim().ToUpper();
                    // Skips blank lines and lines that start with ';'.
                    if (call.Length == 0) continue;
                    // If a call appears twice, the later line wins for the club name, and the
                    // worked flag is set back to false.
                    EdrStationerDictionary[call] = false;
                    m_klubber[call] = felter.Length > 1 ? felter[1].Trim() : string.Empty;
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                return "Kunne ikke læse EDR stationer: " + ex.Message;
            }
        }

        public bool ErEdrStation(ICallsign call)
        {
            // Keys were upper-cased at load, and the default comparer is case-sensitive, so a
            // StrippedCall in lower case would not match.
            return EdrStationerDictionary.ContainsKey(call.StrippedCall);
        }

        public bool SetWorkedEDRStation(IQSO qso)
        {
            // A call that is not an EDR station leaves the flags untouched and returns false.
            if (!ErEdrStation(qso.Call)) return false;
            EdrStationerDictionary[qso.Call.StrippedCall] = true;
            return true;
        }

        public string GetEDRKlub(ICallsign call)
        {
            return ErEdrStation(call) ? m_klubber[call.StrippedCall] : string.Empty;
        }
    }
}
