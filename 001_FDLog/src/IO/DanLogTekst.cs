/*
 * Produces the QSO log as plain text with the same layout as the HTML listing but without markup.
 * It writes a title, then for every band and mode group a heading, the column header, one
 * fixed-width line per QSO and a total line. StyrDanTekst loops bands in BandList order and mode
 * groups in enum order, and each section scans the whole log for its own QSOs. All steps append to
 * one StringBuilder in sequence.
 */
using System;
using System.Text;
using Hamradio;
using Hamradio.Enums;
using FDLog.Entities;
using FDLog.Interfaces;

namespace FDLog.IO
{
    public class DanLogTekst
    {
        private ILog m_log = null;
        private IFDLogSettings m_fDLogSettings = null;
        private IEdrStationer m_edrStationer = null;
        private ILogEgenskaber m_logEgenskaber = null;
        private ILogTotaler m_logTotaler = null;

        public DanLogTekst(ILog log, IFDLogSettings fDLogSettings, IEdrStationer edrStationer, ILogEgenskaber logEgenskaber, ILogTotaler logTotaler)
        {
            m_log = log;
            m_fDLogSettings = fDLogSettings;
            m_edrStationer = edrStationer;
            m_logEgenskaber = logEgenskaber;
            m_logTotaler = logTotaler;
        }

        public StringBuilder StyrDanTekst()
        {
            StringBuilder sb = new StringBuilder();
            sb.Length = 0;
            string Mycall = m_fDLogSettings.Call;

            DanTekstHeader(ref sb, Mycall);
            foreach (BandType bt in BandList.bandTypeList)
            {
                foreach (ModeGroup mt in Enum.GetValues(typeof(ModeGroup)))
                {
                    DanTekst(bt, mt, ref sb);
                }
            }
            return sb;
        }

        public void DanTekst(BandType band, ModeGroup group, ref StringBuilder sb)
        {
            DanTekstHoved(band, group, ref sb);
            DanTekstKrop(band, group, ref sb);
        }

        private static void DanTekstHeader(ref StringBuilder sb, string Mycall)
        {
            sb.Append("".PadLeft(7));
            // The year comes from the clock when the text is built, not from the QSOs.
            sb.AppendLine(string.Format("(foreløbig) Fieldday log for {0} {1}", Mycall, DateTime.Now.Year));
            sb.AppendLine();
        }

        public void DanTekstHoved(BandType band, ModeGroup group, ref StringBuilder sb)
        {
            sb.Append("".PadLeft(7));
            // Utils.GetBandTekst supplies the band label used in the section heading.
            sb.AppendLine(string.Format("{0} {1}", Utils.GetBandTekst(band), group));
            sb.AppendLine();
        }

        public void DanTekstKrop(BandType band, ModeGroup group, ref StringBuilder sb)
        {
            // The Sum variables start at zero on each call, so the footer shows points, multiplier
            // count and their product for this band and mode group only.
            long AkkuPoint = 0; //Akkumuleret point i denne bandmode
            long AkkuMult = 0; //Akkumuleret mult i denne bandmode
            long AkkuMultPoint = 0; //Akkumuleret mult*point.
            long SumAkkuPoint = 0; //Akkumuleret point i hele bandet
            long SumAkkuMult = 0; //Akkumuleret mult i hele bandet
            long SumAkkuSum = 0; //Akkumuleret point*mult i hele bandet

            sb.AppendLine("         Dato    UTC  Call            Sendt    Modt.    Pt Præfix     Oper.  QSL Mode");
            // Keeps only QSOs whose band and mode group both match, so each QSO appears in exactly
            // one section.
            foreach (IQSO iqso in m_log.GetAllQSOs())
            {
                if (iqso.ModeGroup != group)
                { continue; }
                if (iqso.Band != band)
                { continue; }

                // Fields are padded so they sit under the column header: a 7-space margin, a
                // 15-character date and time, the call in 16, then the sent and received exchange
                // as RST text padded to 3, a dash and a zero-filled four-digit serial (12 prints
                // as 0012).
                sb.Append("".PadLeft(7));
                sb.Append(iqso.UTC.ToString("yy-MM-dd HH-mm "));
                sb.Append(iqso.Call.Call.PadRight(16));
                sb.Append(iqso.SendtRST.ToString().PadRight(3));
                sb.Append('-');
                sb.Append(iqso.SendtNr.ToString("0000"));
                sb.Append(" ");
                sb.Append(iqso.ModtRST.ToString().PadRight(3));
                sb.Append('-');
                sb.Append(iqso.ModtNr.ToString("0000"));
                sb.Append(" ");
                // The ## format prints 0 as nothing, so a zero-point QSO leaves its two-character
                // column blank.
                sb.Append(iqso.Point.ToString("##").PadLeft(2,' '));
                sb.Append(" ");
                // The WPX prefix appears only for multiplier QSOs; blanks of the same width keep
                // the operator and mode columns aligned.
                if (iqso.ErMultiplier) sb.Append(iqso.Call.WpxPfx.PadRight(10));
                else sb.Append(" ".PadRight(10));
                sb.Append(" ");
                sb.Append(iqso.Operatør.ToString().PadRight(10));
                sb.Append(" ");
                sb.Append(iqso.Mode.ToString().PadRight(8));
                sb.AppendLine();
                if (iqso.ErMultiplier)
                {
                    AkkuMult++;
                }
                AkkuPoint = AkkuPoint + iqso.Point;                                 // Akkumulér point i bandet
            }
            AkkuMultPoint = AkkuPoint * AkkuMult;               // Beregn række-score
            SumAkkuPoint = SumAkkuPoint + AkkuPoint;            // Akkumulér point i hele bandet
            SumAkkuMult = SumAkkuMult + AkkuMult;               // Akkumulér mult i hele bandet
            // For example, five QSOs of 2 points each, two of them multipliers, give 10 points, 2
            // multipliers and a score of 20.
            SumAkkuSum = SumAkkuPoint * SumAkkuMult;            // Beregn score for hele bandet (ikke i margin beregning)
            AkkuPoint = 0;
            AkkuMult = 0;
            AkkuMultPoint = 0;
            DanTekstFooter(sb, SumAkkuPoint, SumAkkuMult, SumAkkuSum);
        }

        /// <summary>
        /// The # formats drop zeros, so an empty section prints the label with blank numbers.
        /// Widths 6, 5 and 7 right-align the totals, and larger values widen the line rather than
        /// being cut.
        /// </summary>
        private static void DanTekstFooter(
            StringBuilder sb,
            long AkkuPoint,
            long AkkuMult,
            long AkkuSum)
        {
            sb.AppendLine();
            sb.Append("".PadRight(7));
            sb.Append("Ialt akkumuleret:");
            sb.Append(" ".PadRight(28));
            sb.Append(AkkuPoint.ToString("######").PadLeft(6));
            sb.Append(AkkuMult.ToString("#####").PadLeft(5));
            sb.Append("".PadRight(5));
            sb.AppendLine(AkkuSum.ToString("#######").PadLeft(7));
            sb.AppendLine();
        }
    }
}
