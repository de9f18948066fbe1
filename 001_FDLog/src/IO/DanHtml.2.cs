using Hamradio.Common;
using Hamradio.Enums;
using System;
using System.Text;
using FDLog.Entities;
using FDLog.Interfaces;

namespace FDLog.IO
{
    /// <summary>
    /// Danner html.
    /// </summary>
    public class DanHtml
    {
        #region Private felter

        private IEdrStationer m_edrStationer = null;
        private ILogEgenskaber m_logEgenskaber = null;
        private ILogTotaler m_logTotaler = null;
        private ILog m_log = null;
        private IFDLogSettings m_fDLogSettings = null;
        #endregion Private felter

        #region public metoder

        /// <summary>
        /// Danner en generator til html med log i.
        /// </summary>
        /// <param name="log">Log med Qsoliste objekter</param>
        /// <param name="fDLogSettings">settings fra FDLog</param>
        /// <param name="edrStationer">Stationer der er mudlig</param>
        /// <param name="logEgenskaber">Logejers call, etc</param>
        /// <param name="logTotaler">Uddrag fra logposter</param>
        public DanHtml(ILog log, IFDLogSettings fDLogSettings,  IEdrStationer edrStationer, ILogEgenskaber logEgenskaber, ILogTotaler logTotaler)
        {
            m_log = log;
            m_fDLogSettings = fDLogSettings;
            m_edrStationer = edrStationer;
            m_logEgenskaber = logEgenskaber;
            m_logTotaler = logTotaler;
        }

        /// <summary>
        /// Bruges kun til label i link
        /// </summary>
        /// <param name="bandType">bandType </param>
        /// <returns>Frekvens uden 'b' foran</returns>
        private string BandNavn(BandType bandType) { return bandType.ToString().Substring(1); }

        /// <summary>
        /// Laver en tekst streng klar til save i en fil
        /// </summary>
        /// <returns>hele den statiske HTML i en Stringbuilder</returns>
        public StringBuilder StyrDanHtml()
        {
            StringBuilder sb = new StringBuilder();
            sb.Length = 0;
            string Mycall = m_fDLogSettings.Call;

            DanHtmlHeader(ref sb, Mycall);// skriver <html><head></head> og den statiske body

            DanPageLinks(ref sb); //links til bands sections og summering

            foreach (BandType band in BandList.bandTypeList)
            {
                foreach (ModeGroup group in Enum.GetValues(typeof(ModeGroup)))
                {
                    DanHtm(band, group, ref sb);// looper gennem alle bandTypes og modeTypes
                }
            }

            DanHtmSummary(ref sb); //Saml alt log Bands og ModeTypes

            sb.Append("</body>");
            sb.Append("</html>");

            return sb;
        }

        /// <summary>
        /// Skriver header og krop dele af loggen, opdaterernger variable i Totaler
        /// </summary>
        /// <param name="band">Snavnet på loop variabel i styrDanHtml</param>
        /// <param name="group">enum loop variabel fra styrDanHtml</param>
        /// <param name="sb">Den globale styrDan stringbuilder</param>
        public void DanHtm(BandType band, ModeGroup group, ref StringBuilder sb)
        {
            //Giv hovedet der passer til holdet
            DanHtmHoved(band, group, ref sb);

            //Saml, massér og bund dem
            DanHtmKrop(band, group, ref sb);// Giv hvert hold et kropsvolumen mm. 
        }
        #endregion public metoder

        #region private metoder

        /// <summary>
        /// Laver den statiske del af htm filen
        /// </summary>
        /// <param name="sb"></param>
        /// <param name="Mycall"></param>
        private static void DanHtmlHeader(ref StringBuilder sb, string Mycall)
        {
            sb.Append("<html>");
            sb.Append(string.Format("<head><title>Fieldday log for {0} {1} </title></head>", Mycall, DateTime.Now.Year));
            sb.Append("<body>");
            sb.Append(string.Format("<a name=\"Top\"></a><h1 align=\"Center\">(foreløbig) Fieldday log for {0} {1} </h1>", Mycall, DateTime.Now.Year));
        }

        /// <summary>
        /// Indlægger links til de forskellige side afdelinger
        /// </summary>
        /// <param name="sb"></param>
        private void DanPageLinks(ref StringBuilder sb)
        {
            //Nu til sektionerne
            sb.Append("<p>");
            foreach (BandType band in BandList.bandTypeList)
            {
                foreach (ModeGroup group in Enum.GetValues(typeof(ModeGroup)))
                {
                    sb.Append(string.Format("<a href=\"#{0}{1}\"> {2} {3}</a>, ", BandNavn(band), group, BandNavn(band), group));
                    if (group == ModeGroup.DIGI)
                    {
                        sb.AppendLine();
                    }
                }
            }
            sb.Append("<a href=\"#Summary\">Summary</a>");
            sb.Append("</p>");
        }

        /// <summary>
        /// Lav header til section med denne modeGroup og band
        /// </summary>
        /// <param name="band"></param>
        /// <param name="group"></param>
        public void DanHtmHoved(BandType band, ModeGroup group, ref StringBuilder sb)
        {
            sb.Append(string.Format("<a name={0}{1}></a><a href=\"#top\">Top</a>", BandNavn(band), group));
            sb.Append(string.Format("<h3 align=\"center\">{0} {1}</h3>", BandNavn(band), group));
            sb.Append("<pre>");
            sb.AppendLine();
        }

        /// <summary>
        /// Kroppen på en section
        /// </summary>
        /// <param name="band">Band som vi ser på nu</param>
        /// <param name="group">ModeGroup som vi ser på nu</param>
        /// <param name="sb">Logfiles stringbuilder </param>
        public void DanHtmKrop(BandType band, ModeGroup group, ref StringBuilder sb)
        {
            long PointForBand = 0;
            long MultForBand = 0;
            long QSOAkkum = 0;
            long BandAkkum = 0;
            long SumAkkum = 0;

            sb.AppendLine("<B>         Dato    UTC  Call            Sendt    Modt.    Pt Præfix     Oper.  QSL Mode</B>");
            foreach (IQSO qso in m_log.GetAllQSOs())
            {
                if (qso.ModeGroup != group)
                {
                    continue;
                }

                if (qso.Band == band)
                {
                    sb.Append("".PadLeft(7));
                    sb.Append(qso.UTC.ToString("yy-MM-dd HH-mm "));
                    sb.Append(qso.Call.Call.PadRight(16)); 
                    sb.Append(qso.SendtRST.ToString().PadRight(3));
                    sb.Append('-'); sb.Append(qso.SendtNr.ToString("0000"));
                    sb.Append(" ");
                    sb.Append(qso.ModtRST.ToString().PadRight(3));
                    sb.Append('-'); sb.Append(qso.ModtNr.ToString("0000"));
                    sb.Append(" ");
                    sb.Append(qso.Point.ToString("##").PadLeft(2,' '));
                    sb.Append(" ");
                    
                    if (qso.ErMultiplier)
                        sb.Append(qso.Call.WpxPfx.PadRight(10));
                    else
                        sb.Append(" ".PadRight(10));
                        
                    sb.Append(" ");
                    sb.Append(qso.Operatør.ToString().PadRight(10));
                    sb.Append(" ");
                    sb.Append(qso.Mode.ToString().PadRight(8));
                    sb.AppendLine();

                    if (qso.ErMultiplier) MultForBand++;

                    PointForBand += qso.Point;
                }

            }

            QSOAkkum = PointForBand * MultForBand;
            BandAkkum += PointForBand;
            SumAkkum += MultForBand;

            DanHtmFooter(sb, BandAkkum, SumAkkum, QSOAkkum);
        }

        /// <summary>
        /// Slutningenhen i en sektion
        /// </summary>
        /// <param name="sb">filens totale string buffer</param>
        /// <param name="AkkuPoint"></param>
        /// <param name="AkkuMult"></param>
        /// <param name="AkkuSum"></param>
        private static void DanHtmFooter(StringBuilder sb, long AkkuPoint, long AkkuMult, long AkkuSum)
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
        /// Laver totalerne for HTML filen Checklog.htm
        /// </summary>
        /// <param name="sb">Stringbuilder med HTM filens indhold</param>
        public void DanHtmSummary(ref StringBuilder sb)
        {
            int sumAntal = 0;
            int sumPoint = 0;
            int sumMult = 0;
            string klasse = m_fDLogSettings.Klasse.ToString();
            StringBuilder operatørListe = GetOperatørListe();

            DanSummaryHeader(ref sb, klasse, operatørListe);

            //Fyld tabellen med banddata
            foreach (BandType band in BandList.bandTypeList)
            {
                foreach (ModeGroup group in Enum.GetValues(typeof(ModeGroup)))
                {
                    (int antal, int point, int mult) = DanSummaryRow(band, group, ref sb);
                    sumAntal += antal;
                    sumPoint += point;
                    sumMult += mult;
                }
            }

            DanSummaryFooter(sumAntal, sumPoint, sumMult, ref sb);
        }

        private StringBuilder GetOperatørListe()
        {
            StringBuilder sb = new StringBuilder();
            foreach (string opr in m_log.Operatører())
            {
                sb.Append(opr + ", ");
            }
            if (sb.Length >= 2)
            {
                sb.Length -= 2;
            }
            return sb;
        }

        private void DanSummaryHeader(ref StringBuilder sb, string klasse, StringBuilder operatørListe)
        {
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
            //Check statistikken

            sb.AppendLine("<table width=90% border=1 align=\"center\">");
            sb.AppendLine("<TABLE BORDER WIDTH=\"90%\" Align = \"Center\" BGCOLOR = \"#F0F0F0\"> ");
            sb.AppendLine("<TR BGCOLOR=\"#E0E0E0\">           <TH>B&aring;nd<TH>Mode<TH>QSO'er            <TH>Multiplier          <TH>Points               <TH>Score  <TH>B&aring;nd Score");
            sb.AppendLine();
        }

        /// <summary>
        /// En række i tabellen over resultater ejclusiv footer celler
        /// </summary>
        /// <param name="band"></param>
        /// <param name="group"></param>
        /// <returns>tuple med antal i band+group, point og multipliers</returns>
        private (int, int, int) DanSummaryRow(BandType band, ModeGroup group, ref StringBuilder sb)
        {
            (int antal, int point, int mult) = SumLog(band, group);
            int sumAntal = antal;
            int sumPoint =point;
            int sumMult = mult;

            sb.Append("<TR ALIGN=\"Center\">");

            if (group == ModeGroup.PHONE)
            {
                sb.AppendLine(string.Format("<TD ROWSPAN=\"3\">{0}<TD>{1}<TD>", BandNavn(band), group));
            }
            else
            {
                sb.AppendLine(string.Format("<TD>{0}<TD>", group));
            }

            int BottomForBand = sumPoint * sumMult;
            int totalPerBand = m_logTotaler.GetBandTotal(band);

            if (group == ModeGroup.PHONE)
            {
                sb.AppendLine(string.Format("{0}<TD>{1}<TD>{2}<TD>{3}<TD ROWSPAN=\"3\">{4}<BR>", sumAntal, sumMult, sumPoint, BottomForBand, totalPerBand));
            }
            else
            {
                sb.AppendLine(string.Format("{0}<TD>{1}<TD>{2}<TD>{3}<BR>", sumAntal, sumMult, sumPoint, BottomForBand));
            }
            return (sumAntal, sumPoint, sumMult);
        }

        private static void DanSummaryFooter(int sumAntal, int sumPoint, int sumMult, ref StringBuilder sb)
        {
            sb.AppendLine("<TR ALIGN=\"Center\" BGCOLOR=\"#E0E0E0\"> ");
            sb.AppendLine(string.Format("<TD COLSPAN=\"2\">Alle b&aring;nd og modes                  <TD>{0}<TD>{1}<TD>{2}<TD><TD><B>{3}</B>", sumAntal, sumMult, sumPoint, sumPoint * sumMult));
            sb.AppendLine("</table>");
        }

        /// <summary>
        /// Opsumerer en QSO.
        /// </summary>
        /// <returns>tuple med sumAntal, sumPoint, sumMult</returns>
        public (int, int, int) SumLog(BandType band, ModeGroup group)
        {
            int point = 0;
            int mult = 0;
            int antal = 0;

            foreach (IQSO qso in m_log.GetAllQSOs())
            {
                if (qso.ModeGroup != group)
                {
                    continue;
                }

                if (qso.Band == band)
                {
                    antal++;
                    point += qso.Point;
                    if (qso.ErMultiplier) mult++;
                }
            }
            return (antal, point, mult);
        }
        #endregion private metoder
    }
}
