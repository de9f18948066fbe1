/*
 * Produces a plain-text multiplier checksheet: a title, two heading lines of band and mode labels,
 * then rows that place the multipliers of every band/mode pair side by side in fixed columns.
 * MultiplierList, built from the log, supplies the band and mode order and a dictionary from each
 * band/mode pair to its multiplier strings. Each column reads downward through its list, one entry
 * per row.
 */
using System;
using System.Collections.Generic;
using System.Text;
using FDLog.Entities;
using FDLog.Interfaces;
using Hamradio.Enums;

namespace FDLog.IO
{
    public class DanMultiplierTekst
    {
        private ILog m_log = null;
        private IFDLogSettings m_fDLogSettings = null;

        public DanMultiplierTekst(ILog log, IFDLogSettings fDLogSettings)
        {
            m_log = log;
            m_fDLogSettings = fDLogSettings;
        }

        public StringBuilder StyrDanMultiplierTekst()
        {
            StringBuilder sb = new StringBuilder();
            sb.Length = 0;
            string Mycall = m_fDLogSettings.Call;

            DanMultTekst(ref sb, Mycall);
            return sb;
        }

        private void DanMultTekst(ref StringBuilder sb, string Mycall)
        {
            // Every column is 5 characters wide behind a 7-space margin. A multiplier longer than
            // 5 characters is not cut and pushes the rest of its row to the right.
            int margin = 7;
            int colums = 5;
            DanHeader(sb, Mycall, margin, colums);
            MultiplierList multilist = new MultiplierList(m_log);
            DanMultiplierList(sb, margin, colums, MultiplierList.Bands, MultiplierList.Modes, multilist.MultiplierDictionary, multilist.Kvp);
        }

        private static void DanHeader(StringBuilder sb, string Mycall, int margin, int colums)
        {
            sb.Append("".PadLeft(margin));
            sb.AppendLine(string.Format("Fieldday log for {0} {1}", Mycall, DateTime.Now.Year));
            sb.Append("".PadLeft(margin));
            sb.AppendLine("Multiplier Checksheet");
            sb.AppendLine();
            // The heading labels are fixed here as five bands times three modes, 15 columns. They
            // sit over the right data only when MultiplierList orders its bands and modes the same
            // way.
            List<string> bands = new List<string>() { "10m", "10m", "10m", "15m", "15m", "15m", "20m", "20m", "20m", "40m", "40m", "40m", "80m", "80m", "80m" };
            List<string> modes = new List<string>() { "CW", "SSB", "DIGI" };
            sb.Append("".PadLeft(margin));
            foreach (string s1 in bands)
            {
                sb.Append(s1.PadRight(colums));
            }
            sb.AppendLine();
            sb.Append("".PadLeft(margin));
            // Five repeats of the three mode labels give the 15 columns under the band line.
            for (int i = 0; i < 5; i++)
            {
                foreach (string s1 in modes)
                {
                    sb.Append(s1.PadRight(colums));
                }
            }
            sb.AppendLine();
        }

        private static void DanMultiplierList(
            StringBuilder sb,
            int margin,
            int colums,
            List<BandType> band1,
            List<ModeGroup> mode1,
            Dictionary<KeyValuePair<BandType, ModeGroup>, List<string>> multiplierList,
            KeyValuePair<BandType, ModeGroup> kvp)
        {
            // Row i shows the i-th multiplier of every band/mode list, with blanks where a list is
            // shorter. Every pair built below must exist as a dictionary key, or the indexer
            // throws.
            int i = 0;
            bool existsData = false;
            // The loop always writes at least one row and stops after the first row in which no
            // list had an entry, so the sheet ends with a blank row. For example, lists of lengths
            // 3, 0 and 1 give rows 0 to 2 with data, then a blank row 3.
            do
            {
                existsData = false; // StartForloop
                sb.Append("".PadLeft(margin));
                foreach (BandType bt in band1)
                {
                    foreach (ModeGroup mt in mode1)
                    {
                        kvp = new KeyValuePair<BandType, ModeGroup>(bt, mt);
                        if (multiplierList[kvp].Count > i)
                        {
                            sb.Append(multiplierList[kvp][i].PadRight(colums));
                            existsData = true;
                        }
                        else
                        {
                            sb.Append("".PadRight(colums));
                        }
                    }
                }
                sb.AppendLine();
                i++; // Next record
                // Stops after row index 500 (501 rows) even if some list is longer.
                if (i > 500)
                {
                    existsData = false;
                }
            } while (existsData);
        }
    }
}
