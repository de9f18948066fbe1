/*
 * Builds one HTML page of the contest log. The page has a header, a row of anchor links, one
 * preformatted QSO listing per band and mode group, and a score summary table. StyrDanHtml fixes
 * the order, and every helper appends to the same StringBuilder passed by ref, so the steps must
 * run in sequence: header, links, each band/mode section, summary, then the closing body and html
 * tags. Both the links and the sections loop bands in BandList.bandTypeList order and mode groups
 * in ModeGroup enum order, so each link lands on a section written later. QSOs come from ILog, the
 * call and class from IFDLogSettings, the club text from IEdrStationer and the band totals from
 * ILogTotaler.
 */
using System;
using System.Text;
using Hamradio;
using Hamradio.Enums;
using FDLog.Entities;
using FDLog.Interfaces;

namespace FDLog.IO
{
    public class DanHtml
    {
        private ILog m_log = null;
        private IFDLogSettings m_fDLogSettings = null;
        private IEdrStationer m_edrStationer = null;
        private ILogEgenskaber m_logEgenskaber = null;
        private ILogTotaler m_logTotaler = null;

        public DanHtml(ILog log, IFDLogSettings fDLogSettings, IEdrStationer edrStationer, ILogEgenskaber logEgenskaber, ILogTotaler logTotaler)
        {
            m_log = log;
            m_fDLogSettings = fDLogSettings;
            m_edrStationer = edrStationer;
            m_logEgenskaber = logEgenskaber;
            m_logTotaler = logTotaler;
        }

        /// <summary>
        /// Gives the band's display label by dropping the first character of the enum name. The
        /// same label forms the anchor name, the link target and the heading, so these three always
        /// agree.
        /// </summary>
        private string GetBandTekst(BandType b)
        {
            return b.ToString().Substring(1);
        }

        public StringBuilder StyrDanHtml()
        {
            StringBuilder sb = new StringBuilder();
            sb.Length = 0;
            string Mycall = m_fDLogSettings.Call;

            DanHtmlHeader(ref sb, Mycall);
            DanPageLinks(ref sb);
            // Outer loop by band and inner loop by mode group, so all sections of one band appear
            // together, in the same order as the links written by DanPageLinks.
            foreach (BandType bt in BandList.bandTypeList)
            {
                foreach (ModeGroup mt in Enum.GetValues(typeof(ModeGroup)))
                {
                    DanHtm(bt, mt, ref sb);
                }
            }
            DanHtmSummary(ref sb);
            sb.Append("</body>");
            sb.Append("</html>");
            return sb;
        }

        /// <summary>
        /// Writes one section: DanHtmHoved opens a pre block, the rows fill it and DanHtmFooter
        /// closes it, so the two calls must run together and in this order.
        /// </summary>
        public void DanHtm(BandType band, ModeGroup group, ref StringBuilder sb)
        {
            DanHtmHoved(band, group, ref sb);
            DanHtmKrop(band, group, ref sb);
        }

        private void DanPageLinks(ref StringBuilder sb)
        {
            sb.Append("<p>");
            foreach (BandType bt in BandList.bandTypeList)
            {
                foreach (ModeGroup mt in Enum.GetValues(typeof(ModeGroup)))
                {
                    // The href is the band label followed directly by the mode group with no
                    // separator, which matches the anchor name written by DanHtmHoved. The
                    // trailing comma and space leave a separator before the final Summary link.
                    sb.Append(string.Format("<a href=\"#{0}{1}\"> {2} {3}</a>, ", GetBandTekst(bt), mt, GetBandTekst(bt), mt));
                    // The newline only breaks the HTML source after each band's Digi link; inside
                    // the paragraph a browser renders it as a space.
                    if (mt == ModeGroup.DIGI)
                    {
                        sb.AppendLine();
                    }
                }
            }
            sb.Append("<a href=\"#Summary\">Summary</a>");
            sb.Append("</p>");
        }

        private static void DanHtmlHeader(ref StringBuilder sb, string Mycall)
        {
            sb.Append("<html>");
            // The year comes from the clock when the report is built, not from any QSO date.
            sb.Append(string.Format("<head><title>Fieldday log for {0} {1} </title></head>", Mycall, DateTime.Now.Year));
            sb.Append("<body>");
            sb.Append(string.Format("<a name=\"Top\"></a><h1 align=\"Center\">(foreløbig) Fieldday log for {0} {1} </h1>", Mycall, DateTime.Now.Year));
        }

        public void DanHtmHoved(BandType band, ModeGroup group, ref StringBuilder sb)
        {
            // The anchor name is written unquoted as band label plus group name, the target of the
            // matching link in the link list.
            sb.Append(string.Format("<a name={0}{1}></a><a href=\"#top\">Top</a>", GetBandTekst(band), group));
            sb.Append(string.Format("<h3 align=\"center\">{0} {1}</h3>", GetBandTekst(band), group));
            // The pre block makes the browser keep the fixed-width padding of the rows below, so
            // the fields line up as columns.
            sb.Append("<pre>");
            sb.AppendLine();
        }

        public void DanHtmKrop(BandType band, ModeGroup group, ref StringBuilder sb)
        {
            // The Sum variables start at zero on every call, so the footer totals cover only this
            // one band and mode group.
            long AkkuPoint = 0; //Akkumuleret point i denne bandmode
            long AkkuMult = 0; //Akkumuleret mult i denne bandmode
            long AkkuMultPoint = 0; //Akkumuleret multiplieret point.
            long SumAkkuPoint = 0; //Akkumuleret point i hele bandet
            long SumAkkuMult = 0; //Akkumuleret mult i hele bandet
            long SumAkkuSum = 0; //Akkumuleret produktsum i hele bandet

            sb.AppendLine("<B>         Dato    UTC  Call            Sendt    Modt.    Pt Præfix     Oper.  QSL Mode</B>");
            // Each section scans the whole log and keeps only QSOs of its band and mode group, so
            // the full report walks the log once per band/mode pair.
            foreach (IQSO iqso in m_log.GetAllQSOs())
            {
                if (iqso.ModeGroup != group)
                { continue; }
                if (iqso.Band != band)
                { continue; }

                // Each row is fixed width: a 7-space margin, date and time as yy-MM-dd HH-mm, the
                // call padded to 16, then the sent and received exchange as RST text padded to 3,
                // a dash and a zero-filled four-digit serial (12 prints as 0012). PadRight only
                // pads, so a longer value shifts the rest of the row.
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
                // The ## format prints 0 as an empty string, so a zero-point QSO leaves the
                // two-character column blank; PadLeft right-aligns one-digit points.
                sb.Append(iqso.Point.ToString("##").PadLeft(2, ' '));
                sb.Append(" ");
                // The WPX prefix is shown only on QSOs flagged as multipliers; the others get
                // blanks so the later columns stay aligned.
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
            // The section score is points times multiplier count. For example, twelve QSOs worth
            // 30 points in all, four of them multipliers, give 30 × 4 = 120.
            SumAkkuSum = SumAkkuPoint * SumAkkuMult;            // Beregn score for hele bandet (ikke i margin beregning)
            AkkuPoint = 0;
            AkkuMult = 0;
            AkkuMultPoint = 0;
            DanHtmFooter(sb, SumAkkuPoint, SumAkkuMult, SumAkkuSum);
        }

        /// <summary>
        /// Writes the total line and closes the pre block that DanHtmHoved opened. The # formats
        /// print zero as nothing, so an empty section shows the label with blank numbers. Values
        /// wider than the pad widths of 6, 5 and 7 are not cut and push the line out.
        /// </summary>
        private static void DanHtmFooter(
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
            sb.Append("</pre>");
            sb.AppendLine();
        }

        /// <summary>
        /// Builds the summary table. It writes a header with call, class, club and operators, then
        /// one row per band and mode in the same order as the sections, then a grand-total row from
        /// the running sums.
        /// </summary>
        public void DanHtmSummary(ref StringBuilder sb)
        {
            int sumAntal = 0, sumPoint = 0, sumMult = 0;
            string klasse = m_fDLogSettings.Klasse.ToString();
            StringBuilder operatørListe = GetOperatørListe();

            DanSummaryHeader(ref sb, klasse, operatørListe);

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
        }

        /// <summary>
        /// Joins the names from m_log.Operatører() with comma and space, then removes the last
        /// separator. With no operators the builder stays empty, and the length check keeps the
        /// length from going negative.
        /// </summary>
        private StringBuilder GetOperatørListe()
        {
            StringBuilder operatørListe = new StringBuilder();
            foreach (string s in m_log.Operatører())
            {
                operatørListe.Append(s + ", ");
            }
            if (operatørListe.Length >= 2)
            {
                operatørListe.Length -= 2;
            }
            return operatørListe;
        }

        private void DanSummaryHeader(ref StringBuilder sb, string klasse, StringBuilder operatørListe)
        {
            // The club text is looked up from the callsign in the log properties, while the
            // headings use the call from the settings.
            string EDRKlub = m_edrStationer.GetEDRKlub(m_logEgenskaber.Callsign).ToString();
            sb.AppendLine("<a name=\"Summary\"></a><a href=\"#top\">Top</a>");
            sb.AppendLine("<h3 align=\"center\">Summary for " + m_fDLogSettings.Call + "</a></h3>");
            sb.AppendLine();
            sb.AppendLine("<table width=90% border=1 align=\"center\" bgcolor=\"#F1F1F1\">");
            sb.AppendLine("<tr align=\"center\"><td>Kaldesignal: <b>" + m_fDLogSettings.Call + "</B><td>Kategori: " + klasse);
            sb.AppendLine("<tr align=\"center\"><td colspan=2>" + EDRKlub);
            sb.AppendLine("<tr align=\"center\"><td colspan=2><b>Operatører:</B>");
            sb.AppendLine(string.Format("<tr align=\"center\"><td colspan=2>{0}</tr>", operatørListe));
            sb.AppendLine("</table>");
            sb.AppendLine();
            sb.AppendLine("<table width=90% border=1 align=\"center\">");
            sb.AppendLine("<TABLE BORDER WIDTH=\"90%\" Align = \"Center\" BGCOLOR = \"#F0F0F0\"> ");
            sb.AppendLine("<TR BGCOLOR=\"#E0E0E0\">           <TH>B&aring;nd<TH>Mode<TH>QSO'er            <TH>Multiplier          <TH>Points               <TH>Score  <TH>B&aring;nd Score");
            sb.AppendLine();
        }

        /// <summary>
        /// Writes one summary row. The CW row opens the band cell and the band-total cell, each
        /// with ROWSPAN 3, and the other mode rows omit both cells. The table therefore lines up
        /// only when CW comes first among three mode groups per band.
        /// </summary>
        private (int, int, int) DanSummaryRow(BandType band, ModeGroup group, ref StringBuilder sb)
        {
            (int antalQSOs, int multis, int points) = SumLog(band, group);
            sb.Append("<TR ALIGN=\"Center\">");
            if (group == ModeGroup.CW)
            {
                sb.AppendLine(string.Format("<TD ROWSPAN=\"3\">{0}<TD>{1}<TD>", GetBandTekst(band), group));
            }
            else
            {
                sb.AppendLine(string.Format("<TD>{0}<TD>", group));
            }
            int score = multis * points;
            // The band total comes from ILogTotaler, not from the rows, and is written once per
            // band in the CW row's spanning cell.
            int Totals = m_logTotaler.GetBandTotal(band);
            
            if (group == ModeGroup.CW)
            {
                sb.AppendLine(string.Format("{0}<TD>{1}<TD>{2}<TD>{3}<TD ROWSPAN=\"3\">{4}<BR>", antalQSOs, points, multis, score, Totals));
            }
            else
            {
                sb.AppendLine(string.Format("{0}<TD>{1}<TD>{2}<TD>{3}<BR>", antalQSOs, points, multis, score));
            }
            return (antalQSOs, multis, points);
        }

        private static void DanSummaryFooter(int sumAntal, int sumPoint, int sumMult, ref StringBuilder sb)
        {
            sb.AppendLine("<TR ALIGN=\"Center\" BGCOLOR=\"#E0E0E0\"> ");
            // The grand score is the product of the summed columns, not the sum of the row scores.
            // For example, rows of 10 points × 2 multipliers and 20 points × 3 multipliers give 30
            // × 5 = 150, not 20 + 60 = 80.
            sb.AppendLine(string.Format("<TD COLSPAN=\"2\">Alle b&aring;nd og modes                  <TD>{0}<TD>{1}<TD>{2}<TD><TD><B>{3}</B>", sumAntal, sumMult, sumPoint, sumPoint * sumMult));
            sb.AppendLine("</table>");
        }

        /// <summary>
        /// Counts the QSOs, sums their points and counts the multiplier QSOs for one band and mode
        /// group in a single pass over the log. It returns them in the order count, points,
        /// multipliers; an empty selection gives (0, 0, 0).
        /// </summary>
        public (int, int, int) SumLog(BandType band, ModeGroup group)
        {
            int Points = 0;
            int Mults = 0;
            int Antal = 0;
            foreach (IQSO iqso in m_log.GetAllQSOs())
            {
                if (iqso.ModeGroup != group)
                {
                    continue;
                }
                if (iqso.Band != band)
                {
                    continue;
                }
                Antal++;
                Points += iqso.Point;
                if (iqso.ErMultiplier)
                {
                    Mults++;
                }
            }
            return (Antal, Points, Mults);
        }
    }
}
