/*
 * Contract for the sub-prefix to main-prefix list: editing, XML persistence, an index by first
 * character, and lookup of a main prefix from a callsign.
 */
using System.Collections.Generic;
using CTY;
using CTY.Interfaces;

namespace CTY.Interfaces
{
    public interface IRefPrefixes
    {
        List<RefPrefix> RefPrefixList { get; set; }

        void Add(RefPrefix refPrefix);

        void Clear();

        void Deserialize();

        int GetAntal();
        RefPrefix GetIndex(int index);
        string GetMainPrefix(string callsign);

        string GetMainPrefix(string callStart, int dummy);

        string GetPrefix(string prefix);
        void OpbygAlfabetIndex();
        void Serialize();
    }
}
