/*
 * Writes the score summary as plain text. It starts with a header of call, club, class and
 * operators, then one line per band and mode group with QSOs, multipliers, points and score, then
 * a grand-total line. It ends with a table of the radio and antennas used on each band, taken from
 * the settings. StyrDanSummary creates the builder and DanTekstSummary runs the steps in order,
 * each appending to the same StringBuilder. Row figures come from ILog.SumLog, band totals from
 * ILogTotaler, and the operator list from Utils.GetOperatørListe.
 */
using System;
using System.Text;
using Hamradio;
using Hamradio.Enums;
using FDLog.Entities;
using FDLog.Interfaces;

namespace FDLog.IO
{
    public class DanSummaryTekst
    {
        private ILog m_log = null;
        private IFDLogSettings m_fDLogSettings = null;
        private IEdrStationer m_edrStationer = null;
        private ILogEgenskaber m_logEgenskaber = null;
        private ILogTotaler m_logTotaler = null;

        public DanSummaryTekst(ILog log, IFDLogSettings fDLogSettings, IEdrStationer edrStationer, ILogEgenskaber logEgenskaber, ILogTotaler logTotaler)
        {
            m_log = log;
            m_fDLogSettings = fDLogSettings;
            m_edrStationer = edrStationer;
            m_logEgenskaber = logEgenskaber;
            m_logTotaler = logTotaler;
        }

        public StringBuilder StyrDanSummary()
        {
            StringBuilder sb = new StringBuilder();
            sb.Length = 0;
            string Mycall = m_fDLogSettings.Call;

            DanTekstSummary(ref sb);
            return sb;
        }

        public void DanTekstSummary(ref StringBuilder sb)
        {
            int sumAntal = 0, sumPoint = 0, sumMult = 0;
            string klasse = m_fDLogSettings.Klasse.ToString();
            StringBuilder operatørListe = Utils.GetOperatørListe(m_log);

            DanSummaryHeader(ref sb, klasse, operatørListe);

            // Rows follow BandList order and ModeGroup enum order; only the CW row carries the
            // band label, so CW must come first for the label to head each band's rows.
            foreach (BandType bt in BandList.bandTypeList)
            {
                foreach (ModeGroup mt in Enum.GetValues(typeof(ModeGroup)))
                {
                    (int antal, int mult, int point) = DanSummaryRow(bt, mt, ref sb);
                    sumAntal += antal;
                    sumPoint += mult;
                    sumMult += point;
                }
            }
            DanSummaryFooter(sumAntal, sumPoint, sumMult, ref sb);
            Udstyr(ref sb);
        }

        private void DanSummaryHeader(ref StringBuilder sb, string klasse, StringBuilder operatørListe)
        {
            // The club text is looked up from the callsign in the log properties, while the
            // printed call comes from the settings.
            string EDRKlub = m_edrStationer.GetEDRKlub(m_logEgenskaber.Callsign).ToString();

            sb.Append(" ".PadRight(margen));
            sb.AppendLine("Summary for " + m_fDLogSettings.Call + " "+ EDRKlub);
            sb.AppendLine();
            sb.Append(" ".PadRight(margen));
            // The call label is padded to 26 characters so the class starts in a fixed column; a
            // longer label pushes it right.
            sb.Append(("Kaldesignal: "+m_fDLogSettings.Call).PadRight(26));
            sb.AppendLine("Kategori: " + klasse);
            sb.AppendLine();
            sb.Append(" ".PadRight(margen));
            sb.Append("Operatører: ");
            sb.AppendLine(string.Format("{0}",operatørListe));
            sb.AppendLine();
            sb.Append(" ".PadRight(margen));
            sb.AppendLine("Bånd Mode          QSO'er   Multipliers   Points      Score   Bånd Score");
            sb.AppendLine();
        }

        /// <summary>
        /// Writes one row in fixed-width fields: band label and mode, then the QSO count, two
        /// counters and the score right-aligned in fields 10, 12, 12 and 12 wide. The CW row
        /// carries the band label right-aligned in m_margen characters, while other rows start with
        /// that many blanks, so the mode always lands in the same column.
        /// </summary>
        private (int, int, int) DanSummaryRow(BandType band, ModeGroup group, ref StringBuilder sb)
        {
            (int antalQSOs, int points, int multis) = m_log.SumLog(band, group);

            if (group == ModeGroup.CW)
            {
                // The ?? fallback gives PadLeft an empty string when Utils.GetBandTekst returns null.
                sb.Append((Utils.GetBandTekst(band) ?? "").PadLeft(m_margen));
                sb.Append(string.Format(" {0}", group).PadRight(8));
            }
            else
            {
                sb.Append(" ".PadLeft(m_margen));
                sb.Append(string.Format(" {0}", group).PadRight(8));
            }
            // The row score is the product of the two counters; for example, 40 points with 5
            // multipliers gives 200.
            int score = multis * points;
            int Totals = m_logTotaler.GetBandTotal(band);

            sb.Append(string.Format("{0}", antalQSOs).PadLeft(10));
            sb.Append(string.Format("{0}", multis).PadLeft(12));
            sb.Append(string.Format("{0}", points).PadLeft(12));
            sb.Append(string.Format("{0}", score).PadLeft(12));
            // The band total from ILogTotaler is printed only on the CW line, once per band.
            if (group == ModeGroup.CW)
            {
                sb.Append(string.Format("{0}", Totals).PadLeft(11));
            }
            sb.AppendLine();

            return (antalQSOs, points, multis);
        }

        /// <summary>
        /// The widths line up with the row columns. The 11-character indent, the 19-character label
        /// and the 4-wide count end the QSO total at column 34, as 16 + 8 + 10 does in a row. The
        /// two 12-wide fields end at 46 and 58, and the 23-wide product ends at column 81, under
        /// the band score column.
        /// </summary>
        private static void DanSummaryFooter(int sumAntal, int sumPoint, int sumMult, ref StringBuilder sb)
        {
            sb.AppendLine();
            sb.Append(" ".PadLeft(margen));
            sb.Append("Alle bånd og modes ");
            sb.Append(string.Format("{0}", sumAntal).PadLeft(4));
            sb.Append(string.Format("{0}", sumMult).PadLeft(12));
            sb.Append(string.Format("{0}", sumPoint).PadLeft(12));
            sb.Append(string.Format("{0}", sumPoint * sumMult).PadLeft(23));
            sb.AppendLine();
        }

        /// <summary>
        /// Appends the equipment table after four blank lines, with one line per band from 10m to
        /// 80m. The Radio+PA text is padded to 32 characters and followed by the antenna text; a
        /// null setting prints as blanks through the ?? fallback.
        /// </summary>
        private void Udstyr(ref StringBuilder sb)
        {
            sb.AppendLine();
            sb.AppendLine();
            sb.AppendLine();
            sb.AppendLine();
            int b = 32;
            sb.Append(" ".PadRight(margen));
            sb.Append("Bånd ");
            sb.Append("Radio+PA".PadRight(b));
            sb.Append("Antenner".PadRight(10));
            sb.AppendLine();
            sb.AppendLine();
            sb.Append(" ".PadRight(margen));
            sb.Append("10m  ");
            sb.Append((m_fDLogSettings.RadioPA10m??"").PadRight(b));
            sb.Append((m_fDLogSettings.Antenne10m??""));
            sb.AppendLine();
            sb.AppendLine();
            sb.Append(" ".PadRight(margen));
            sb.Append("15m  ");
            sb.Append((m_fDLogSettings.RadioPA15m??"").PadRight(b));
            sb.Append((m_fDLogSettings.Antenne15m??""));
            sb.AppendLine();
            sb.AppendLine();
            sb.Append(" ".PadRight(margen));
            sb.Append("20m  ");
            sb.Append((m_fDLogSettings.RadioPA20m??"").PadRight(b));
            sb.Append((m_fDLogSettings.Antenne20m??""));
            sb.AppendLine();
            sb.AppendLine();
            sb.Append(" ".PadRight(margen));
            sb.Append("40m  ");
            sb.Append((m_fDLogSettings.RadioPA40m??"").PadRight(b));
            sb.Append((m_fDLogSettings.Antenne40m??""));
            sb.AppendLine();
            sb.AppendLine();
            sb.Append(" ".PadRight(margen));
            sb.Append("80m  ");
            sb.Append((m_fDLogSettings.RadioPA80m??"").PadRight(b));
            sb.Append((m_fDLogSettings.Antenne80m??""));
            sb.AppendLine();
        }
        /// <summary>
        /// m_margen (16) indents the per-band rows, and margen (11) indents the headings, footer
        /// and equipment lines. m_margen is a mutable static, so changing it affects every
        /// instance.
        /// </summary>
        private static int m_margen = 16;
        private const int margen = 11;
    }
}
