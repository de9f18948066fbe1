/*
 * Draws the printed log with one PrintPage call per page, tracking progress in the state held by
 * m_eAktivPrintPart. The order is QSO list pages, then a summary page, then a multiplier page, or
 * only the section picked by the constructor's ePrintValg. Each page begins with the PrintSkabelon
 * template, which moves the shared y position by ref. QSO pages then draw a header, up to 50 QSOs
 * of one band and mode group, and page and running totals. printQsoNr, akkPoint and akkMultiplier
 * carry over between pages, so one instance must serve every page of a print job in order.
 */
using FDLog.Entities;
using FDLog.Enums;
using FDLog.Interfaces;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace FDLog.IO
{
    public class PrintLog
    {
        private Font m_fontLogListe;
        private FontFamily fontFamilyArial = new FontFamily("Arial");
        private ILog m_Log = null;
        private IFDLogSettings m_FDLogSettings = null;
        private ILogEgenskaber m_LogEgenskaber = null;
        private IEdrStationer m_edrStationer = null;
        private ILogTotaler m_LogTotaler = null;
        private PrintSkabelon m_printSkabelon = null;
        private PrintSummary m_printSummary = null;
        private PrintMultipliers m_printMultipliers = null;

        /// <summary>
        /// Band and mode group of the section being printed; the first QSO from another pair ends
        /// the page.
        /// </summary>
        private Hamradio.Enums.BandType bandtype;
        private Hamradio.Enums.ModeGroup modegroup;

        private Graphics graphics = null;
        private Rectangle prtRect;
        /// <summary>
        /// Lines drawn on the current page; together with linieBlok it decides where an extra blank
        /// line goes.
        /// </summary>
        private int linie = 0;
        private int y = 0;
        private int qsoPrSide = 50;
        private int linieBlok = 10;
        /// <summary>
        /// The page totals are reset by Init on every log page. The running totals below are never
        /// reset, so they add up over the whole job.
        /// </summary>
        private int sidePoint = 0;
        private int sideMultiplier = 0;
        private int akkPoint = 0;
        private int akkMultiplier = 0;
        private int printQsoAntal = 0;
        /// <summary>
        /// Index of the next QSO passed to GetNextQSOTilUdskrift; it advances only when a QSO is
        /// actually drawn.
        /// </summary>
        private int printQsoNr = 0;

        /// <summary>
        /// Maps a column key to its left x position; it is rebuilt on every log page.
        /// </summary>
        private Dictionary<string, int> kolonner = new Dictionary<string, int>();
        private ePrintValg m_ePrintValg;
        private eAktivPrintPart m_eAktivPrintPart;

        public PrintLog(ePrintValg printValg, ILog log, IFDLogSettings fdLogSettings,
            Hamradio.Interfaces.ICallsignFactory callsignFactory, ILogEgenskaber logEgenskaber,
            IEdrStationer edrStationer, ILogTotaler logTotaler)
        {
            m_ePrintValg = printValg;
            m_eAktivPrintPart = eAktivPrintPart.Ukendt;
            m_Log = log;
            m_FDLogSettings = fdLogSettings;
            m_LogEgenskaber = logEgenskaber;
            m_edrStationer = edrStationer;
            m_FDLogSettings = fdLogSettings;
            m_LogTotaler = logTotaler;
            m_fontLogListe = new Font(fontFamilyArial, 9.0f, FontStyle.Regular, GraphicsUnit.Point);
            printQsoNr = 0;
            // The sorted list must be built before GetNextQSOTilUdskrift is called, so that its
            // indexes follow the sorted order.
            printQsoAntal = m_Log.MakeSortedLogList();
            // Seeding from the first QSO makes the first page header show the right band and mode.
            // With an empty log the enum defaults stay, and Body stops at its first fetch.
            IQSO qSO = m_Log.GetNextQSOTilUdskrift(0);
            if (qSO != null)
            {
                bandtype = qSO.Band;
                modegroup = qSO.ModeGroup;
            }
        }

        public void PrintPage(PrintPageEventArgs e)
        {
            graphics = e.Graphics;
            prtRect = e.MarginBounds;
            // The template is created once, on the first page, and reused for all later pages.
            if (m_printSkabelon == null)
            {
                m_printSkabelon = new PrintSkabelon(m_Log, m_FDLogSettings);
            }

            // Log 
            if (m_ePrintValg == ePrintValg.All || m_ePrintValg == ePrintValg.Log)
            {
                if (m_eAktivPrintPart == eAktivPrintPart.Ukendt || m_eAktivPrintPart == eAktivPrintPart.Log)
                {
                    m_eAktivPrintPart = eAktivPrintPart.Log;
                    Init(e);
                    m_printSkabelon.StyrPrint(ref y, e);
                    Body(e);
                }
                // After the last QSO page, Body leaves HasMorePages false. When printing
                // everything, it is forced true and the state moves on. Returning here keeps the
                // summary off the same page.
                if (!e.HasMorePages &&
                    m_ePrintValg == ePrintValg.All && m_eAktivPrintPart == eAktivPrintPart.Log)
                {
                    e.HasMorePages = true;
                    m_eAktivPrintPart = eAktivPrintPart.Summary; // Næste side
                    return;
                }
            }

            // Summary
            if ((m_ePrintValg == ePrintValg.All || m_ePrintValg == ePrintValg.Summary) &&
                (m_eAktivPrintPart == eAktivPrintPart.Ukendt || m_eAktivPrintPart == eAktivPrintPart.Summary))
            {
                // When only the summary is chosen, the state goes straight from Ukendt to Summary.
                if (m_eAktivPrintPart == eAktivPrintPart.Ukendt)
                {
                    m_eAktivPrintPart = eAktivPrintPart.Summary;
                }
                if (m_printSummary == null)
                {
                    m_printSummary = new PrintSummary(m_Log, m_FDLogSettings, m_edrStationer, m_LogEgenskaber, m_LogTotaler);
                }
                m_printSummary.Init(e);
                m_printSkabelon.StyrPrint(ref y, e);
                m_printSummary.StyrPrint(ref y, e);

                // Same hand-off as after the log: the multiplier list starts on a fresh page on
                // the next call.
                if (!e.HasMorePages &&
                    m_ePrintValg == ePrintValg.All && m_eAktivPrintPart == eAktivPrintPart.Summary)
                {
                    e.HasMorePages = true;
                    m_eAktivPrintPart = eAktivPrintPart.MultiplierList; // Næste side
                    return;
                }
            }

            // MultiplierList
            if ((m_ePrintValg == ePrintValg.All || m_ePrintValg == ePrintValg.MultiplierList) &&
                (m_eAktivPrintPart == eAktivPrintPart.Ukendt || m_eAktivPrintPart == eAktivPrintPart.MultiplierList))
            {
                if (m_eAktivPrintPart == eAktivPrintPart.Ukendt)
                {
                    m_eAktivPrintPart = eAktivPrintPart.MultiplierList;
                }
                if (m_printMultipliers == null)
                {
                    m_printMultipliers = new PrintMultipliers(m_fontLogListe, m_Log, m_FDLogSettings,
                        m_edrStationer, m_LogEgenskaber);
                }
                // This section sets no HasMorePages itself, so any later page depends on what
                // PrintMultipliers.StyrPrint leaves in e.
                m_printMultipliers.Init(e);
                m_printSkabelon.StyrPrint(ref y, e);
                m_printMultipliers.StyrPrint(ref y, e);
            }
        }

        private void Init(PrintPageEventArgs e)
        {
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // Columns are measured again on each page with that page's Graphics.
            SetKolonner(e);
            sidePoint = 0;
            sideMultiplier = 0;
        }

        private void SetKolonner(PrintPageEventArgs e)
        {
            int x = 0;
            // The width of "00" is used as the gap in front of every column.
            string break5space = "00";
            kolonner.Clear();

            // Each column starts at the previous start plus the sample text width plus the gap.
            // E.g. with a left margin of 100 and a gap width of 14, "dato" sits at 114 and "kl" at
            // 114 plus the date width plus 14. The width added after "band" is never stored.
            x = e.MarginBounds.X;
            x += graphics.MeasureString(break5space, m_fontLogListe).ToSize().Width;
            kolonner.Add("dato", x);
            x += graphics.MeasureString("00-00-00", m_fontLogListe).ToSize().Width;
            x += graphics.MeasureString(break5space, m_fontLogListe).ToSize().Width;
            kolonner.Add("kl", x);
            x += graphics.MeasureString("00:00", m_fontLogListe).ToSize().Width;
            x += graphics.MeasureString(break5space, m_fontLogListe).ToSize().Width;
            kolonner.Add("call", x);
            x += graphics.MeasureString("OZ0TTT/QRP", m_fontLogListe).ToSize().Width;
            x += graphics.MeasureString(break5space, m_fontLogListe).ToSize().Width;
            kolonner.Add("sent", x);
            x += graphics.MeasureString("599000-0", m_fontLogListe).ToSize().Width;
            x += graphics.MeasureString(break5space, m_fontLogListe).ToSize().Width;
            kolonner.Add("rcvd", x);
            x += graphics.MeasureString("599000-0", m_fontLogListe).ToSize().Width;
            x += graphics.MeasureString(break5space, m_fontLogListe).ToSize().Width;
            kolonner.Add("point", x);
            x += graphics.MeasureString("00", m_fontLogListe).ToSize().Width;
            x += graphics.MeasureString(break5space, m_fontLogListe).ToSize().Width;
            kolonner.Add("multiplier", x);
            x += graphics.MeasureString("00000", m_fontLogListe).ToSize().Width;
            x += graphics.MeasureString(break5space, m_fontLogListe).ToSize().Width;
            kolonner.Add("operator", x);
            x += graphics.MeasureString("OZ0TTT", m_fontLogListe).ToSize().Width;
            x += graphics.MeasureString(break5space, m_fontLogListe).ToSize().Width;
            kolonner.Add("mode", x);
            x += graphics.MeasureString("PSK31", m_fontLogListe).ToSize().Width;
            x += graphics.MeasureString(break5space, m_fontLogListe).ToSize().Width;
            kolonner.Add("band", x);
            x += graphics.MeasureString("80m", m_fontLogListe).ToSize().Width;
        }

        private void Body(PrintPageEventArgs e)
        {
            Brush brush = new SolidBrush(Color.Black);
            // Line height is the height of one measured line in the list font.
            int h = graphics.MeasureString("00", m_fontLogListe).ToSize().Height;
            Point point = new Point(prtRect.X, y);
            point = BodyHeader(brush, h, point);
            // More pages are assumed until the log runs out. A break on a band or mode change
            // keeps this true.
            e.HasMorePages = true;
            linie = 0;
            IQSO qso;
            for (int i = 0; i < qsoPrSide; i++)
            {
                qso = m_Log.GetNextQSOTilUdskrift(printQsoNr);
                if (qso == null)
                {
                    e.HasMorePages = false;
                    break;
                }
                // A change of band or mode group ends the page before printQsoNr advances. That
                // QSO then opens the next page, under a header for the newly stored pair.
                if (bandtype != qso.Band || !(modegroup == qso.ModeGroup))
                {
                    bandtype = qso.Band;
                    modegroup = qso.ModeGroup;
                    break;
                }
                printQsoNr++;
                // With linie at 0, 10, 20, 30 and 40, an extra blank line comes before each block
                // of ten, so a full page of 50 QSOs has five of them.
                if (linie % linieBlok == 0)
                {
                    y += h; // Blank ekstra linie mellem hver blok
                }
                linie++;
                y += h;

                point = BodyLinje(brush, point, qso);

                // Each printed QSO adds its points to both the page total and the running total; a
                // multiplier QSO adds one to both multiplier counts.
                sidePoint += qso.Point;
                if (qso.ErMultiplier)
                {
                    sideMultiplier++;
                }
                akkPoint += qso.Point;
                if (qso.ErMultiplier)
                {
                    akkMultiplier++;
                }
            }
            // Totals are printed on every log page, including one cut short by a band change or
            // the end of the log.
            point = BodyPageTotal(brush, h, point);
            BodyRunningTotal(brush, h, point);
        }

        private Point BodyHeader(Brush brush, int h, Point pt1)
        {
            pt1.X = kolonner["kl"];
            // The band and mode title is drawn at the current y. The column titles go two lines
            // lower.
            graphics.DrawString(string.Format("{0} {1}", bandtype.ToString().Substring(1), modegroup), m_fontLogListe, brush, pt1);
            y += h;
            y += h;
            pt1.Y = y;
            pt1.X = kolonner["dato"];
            graphics.DrawString("Dato", m_fontLogListe, brush, pt1);
            pt1.X = kolonner["kl"];
            graphics.DrawString("Kl.", m_fontLogListe, brush, pt1);
            pt1.X = kolonner["call"];
            graphics.DrawString("Call", m_fontLogListe, brush, pt1);
            pt1.X = kolonner["sent"];
            graphics.DrawString("Sendt", m_fontLogListe, brush, pt1);
            pt1.X = kolonner["rcvd"];
            graphics.DrawString("Modtaget", m_fontLogListe, brush, pt1);
            pt1.X = kolonner["point"];
            graphics.DrawString("Pt", m_fontLogListe, brush, pt1);
            pt1.X = kolonner["multiplier"];
            graphics.DrawString("Præfix", m_fontLogListe, brush, pt1);
            pt1.X = kolonner["operator"];
            graphics.DrawString("Oper.", m_fontLogListe, brush, pt1);
            pt1.X = kolonner["mode"];
            graphics.DrawString("Mode", m_fontLogListe, brush, pt1);
            pt1.X = kolonner["band"];
            graphics.DrawString("Band", m_fontLogListe, brush, pt1);
            return pt1;
        }
        private Point BodyLinje(Brush brush, Point pt1, IQSO qso)
        {
            pt1.Y = y;
            pt1.X = kolonner["dato"];
            // The date is drawn as dd-MM-yyyy; the time uses the current culture's short time
            // pattern.
            graphics.DrawString(qso.UTC.ToString("dd-MM-yyyy"), m_fontLogListe, brush, pt1);
            pt1.X = kolonner["kl"];
            graphics.DrawString(qso.UTC.ToString("t"), m_fontLogListe, brush, pt1);
            pt1.X = kolonner["call"];
            graphics.DrawString(qso.Call.Call, m_fontLogListe, brush, pt1);
            pt1.X = kolonner["sent"];
            // Serial numbers are zero-padded to three digits and then left-padded to four, e.g. 7
            // becomes "007" and then " 007".
            graphics.DrawString(qso.SendtRST.Rst.PadRight(3) + "-" +
                qso.SendtNr.ToString("000").PadLeft(4), m_fontLogListe, brush, pt1);
            pt1.X = kolonner["rcvd"];
            graphics.DrawString(qso.ModtRST.Rst.PadRight(3) + " - " + qso.ModtNr.ToString("000").PadLeft(4), m_fontLogListe, brush, pt1);
            pt1.X = kolonner["point"];
            graphics.DrawString(qso.Point.ToString("#0").PadLeft(2), m_fontLogListe, brush, pt1);
            pt1.X = kolonner["multiplier"];
            // The prefix column shows WpxPfx only for QSOs marked as multipliers.
            graphics.DrawString(qso.ErMultiplier ? qso.Call.WpxPfx : " ", m_fontLogListe, brush, pt1);
            pt1.X = kolonner["operator"];
            graphics.DrawString(qso.Operatør, m_fontLogListe, brush, pt1);
            pt1.X = kolonner["mode"];
            graphics.DrawString($"{qso.Mode}", m_fontLogListe, brush, pt1);
            pt1.X = kolonner["band"];
            graphics.DrawString(qso.Band.ToString().Substring(1), m_fontLogListe, brush, pt1);
            return pt1;
        }
        private Point BodyPageTotal(Brush brush, int h, Point pt1)
        {
            // Skriv sum på siden
            y += h + h;
            pt1.Y = y;
            pt1.X = kolonner["kl"];
            graphics.DrawString("Ialt denne side: ", m_fontLogListe, brush, pt1);
            pt1.X = kolonner["point"];
            graphics.DrawString(sidePoint.ToString(), m_fontLogListe, brush, pt1);
            pt1.X = kolonner["multiplier"];
            graphics.DrawString(sideMultiplier.ToString(), m_fontLogListe, brush, pt1);
            pt1.X = kolonner["operator"];
            // Page score is page points times page multipliers, e.g. 40 × 3 = 120.
            graphics.DrawString((sidePoint * sideMultiplier).ToString(), m_fontLogListe, brush, pt1);
            return pt1;
        }
        private void BodyRunningTotal(Brush brush, int h, Point pt1)
        {
            // Skriv akkumuleret på siden
            y += h + h;
            pt1.Y = y;
            pt1.X = kolonner["kl"];
            graphics.DrawString("Ialt akkumuleret: ", m_fontLogListe, brush, pt1);
            pt1.X = kolonner["point"];
            graphics.DrawString(akkPoint.ToString(), m_fontLogListe, brush, pt1);
            pt1.X = kolonner["multiplier"];
            graphics.DrawString(akkMultiplier.ToString(), m_fontLogListe, brush, pt1);
            pt1.X = kolonner["operator"];
            // The running score is total points times total multipliers, not the sum of page
            // scores: pages of 40×3 and 30×2 give 70×5 = 350, not 180.
            graphics.DrawString((akkPoint * akkMultiplier).ToString(), m_fontLogListe, brush, pt1);
        }

        public void PrintUkendt()
        {
        }
    }
}
