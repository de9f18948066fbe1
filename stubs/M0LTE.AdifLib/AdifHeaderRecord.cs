/*
 * Stand-in for M0LTE.AdifLib's AdifHeaderRecord, which the NuGet registry here does not serve.
 * Own code, written from its one caller (QSO's ADIF constructor): it reads the text of one ADIF
 * record, <name:length>value fields up to <eor>, into Fields, keyed by the field name in any case.
 * Fields before an <eoh> belong to the file header and are dropped.
 */
using System;
using System.Collections.Generic;

namespace M0LTE.AdifLib
{
    public class AdifHeaderRecord
    {
        public AdifHeaderRecord(string adif)
        {
            int i = adif.IndexOf('<');
            while (i >= 0)
            {
                int slut = adif.IndexOf('>', i);
                if (slut < 0) break;
                string[] tag = adif.Substring(i + 1, slut - i - 1).Split(':');
                string navn = tag[0].Trim();
                if (navn.Equals("eor", StringComparison.OrdinalIgnoreCase)) break;
                if (navn.Equals("eoh", StringComparison.OrdinalIgnoreCase)) Fields.Clear();
                int længde = 0;
                if (tag.Length > 1 && int.TryParse(tag[1], out længde))
                {
                    længde = Math.Min(længde, adif.Length - slut - 1);
                    Fields[navn] = adif.Substring(slut + 1, længde);
                }
                i = adif.IndexOf('<', slut + 1 + længde);
            }
        }

        public Dictionary<string, string> Fields { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
    }
}
