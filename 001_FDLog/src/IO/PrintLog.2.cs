/*
 * Prints the sorted QSO log as pages drawn with GDI+, with one PrintPage call per page. The
 * constructor sorts the log and takes the current band/mode group from the first QSO. Each
 * PrintPage call measures the column positions, draws the fixed page frame, then fills the body
 * with QSO rows. The page number, the index of the next QSO, the current band/mode group and the
 * running totals live in fields and carry from page to page. One instance therefore serves one
 * print run, and its constructor must run before the first page.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

using Hamradio.Enums;

using FDLog.Interfaces;
using Drawing2D = System.Drawing.Drawing2D;


namespace FDLog.IO
{
    public class PrintLog
    {
        private ILog m_Log = null;
        private IFDLogSettings m_FDLogSettings = null;
        PrintDocument printDocument;
        Graphics graphics;
        Font fontOverskrift;
        Font fontTekster;
        Font fontLogListe;
        FontFamily fontFamily = new FontFamily("Arial");

        /// <summary>
        /// Page counter, pre-incremented in Skabelon so the first page reads "Side 1".
        /// </summary>
        int sidenr = 0;
        int linie = 0;
        /// <summary>
        /// Current vertical drawing position. Skabelon sets it just below the "Log" text, and Body
        /// moves it down one row height at a time.
        /// </summary>
        int y = 0;
        /// <summary>
        /// Upper bound on QSO rows per page; a band/mode change can end the page sooner.
        /// </summary>
        int qsoPrSide = 45;
        /// <summary>
        /// An extra blank row comes before every linieBlok-th row on a page.
        /// </summary>
        int linieBlok = 10;
        int sidePoint = 0;
        int sideMultiplier = 0;
        /// <summary>
        /// Running totals that are never reset, so they cover every page printed so far.
        /// </summary>
        int akkPoint = 0;
        int akkMultiplier = 0;
        int printQsoAntal = 0;
        /// <summary>
        /// Index of the next QSO to fetch; it only advances once a row has been drawn.
        /// </summary>
        int printQsoNr = 0;
        /// <summary>
        /// Band/mode group of the rows now being printed, shown in the heading on each page.
        /// </summary>
        BandType bandtype;
        ModeGroup modegroup;

        /// <summary>
        /// Maps a column key to its left x-coordinate; InitSettings rebuilds it on every page.
        /// </summary>
        Dictionary<string, int> kolonner = new Dictionary<string, int>();

        Rectangle prt;

        public PrintLog(PrintDocument printDocument, ILog log, IFDLogSettings fDLogSettings)
        {
            this.printDocument = printDocument;
            fontOverskrift = new Font(fontFamily, 16, FontStyle.Regular, GraphicsUnit.Point);
            fontTekster = new Font(fontFamily, 8, FontStyle.Regular, GraphicsUnit.Point);
            fontLogListe = new Font(fontFamily, 9, FontStyle.Regular, GraphicsUnit.Point);

            m_Log = log;
            m_FDLogSettings = fDLogSettings;
            printQsoNr = 0;
            // Sorts the log before any QSO is fetched by index, and keeps the count it returns.
            printQsoAntal = m_Log.MakeSortedLogList();
            // Peeks at the first QSO without consuming it, so the first page heading names its
            // group; with an empty log the enum fields keep their defaults.
            IQSO q = m_Log.GetNextQSOTilUdskrift(0);
            if (q != null)
            {
                bandtype = q.Band;
                modegroup = q.ModeGroup;
            }
        }
        // The PrintPage event is raised for each page to be printed.
        public void PrintPage(PrintPageEventArgs e)
        {
            this.graphics = e.Graphics;
            this.prt = e.MarginBounds;

            // Order matters: InitSettings fills kolonner and Skabelon sets y, and Body relies on
            // both.
            InitSettings(e);
            Skabelon(e);
            Body(e);
        }
        /// <summary>
        /// Each column starts at the previous start plus the width of a sample value plus a gap the
        /// width of "00". For example, with X = 100, "00" = 14 and "00-00-00" = 50, dato = 114 and
        /// kl = 114 + 50 + 14 = 178.
        /// </summary>
        void InitSettings(PrintPageEventArgs e)
        {
            graphics.SmoothingMode = Drawing2D.SmoothingMode.AntiAlias;
            int pos = 0;

            string testrow2 = "00";
            kolonner.Clear();

            pos = e.MarginBounds.X;
            pos += graphics.MeasureString(testrow2, fontLogListe).ToSize().Width;
            kolonner.Add("dato", pos);

            pos += graphics.MeasureString("00-00-00", fontLogListe).ToSize().Width;
            pos += graphics.MeasureString(testrow2, fontLogListe).ToSize().Width;
            kolonner.Add("kl", pos);

            pos += graphics.MeasureString("00:00", fontLogListe).ToSize().Width;
            pos += graphics.MeasureString(testrow2, fontLogListe).ToSize().Width;
            kolonner.Add("call", pos);

            pos += graphics.MeasureString("OZ0TTT/QRP", fontLogListe).ToSize().Width;
            pos += graphics.MeasureString(testrow2, fontLogListe).ToSize().Width;
            kolonner.Add("sent", pos);

            pos += graphics.MeasureString("599000-0", fontLogListe).ToSize().Width;
            pos += graphics.MeasureString(testrow2, fontLogListe).ToSize().Width;
            kolonner.Add("rcvd", pos);

            pos += graphics.MeasureString("599000-0", fontLogListe).ToSize().Width;
            pos += graphics.MeasureString(testrow2, fontLogListe).ToSize().Width;
            kolonner.Add("point", pos);

            pos += graphics.MeasureString("00", fontLogListe).ToSize().Width;
            pos += graphics.MeasureString(testrow2, fontLogListe).ToSize().Width;
            kolonner.Add("multiplier", pos);

            pos += graphics.MeasureString("00000", fontLogListe).ToSize().Width;
            pos += graphics.MeasureString(testrow2, fontLogListe).ToSize().Width;
            kolonner.Add("operator", pos);

            pos += graphics.MeasureString("OZ0TTT", fontLogListe).ToSize().Width;
            pos += graphics.MeasureString(testrow2, fontLogListe).ToSize().Width;
            kolonner.Add("mode", pos);

            pos += graphics.MeasureString("PSK31", fontLogListe).ToSize().Width;
            pos += graphics.MeasureString(testrow2, fontLogListe).ToSize().Width;
            kolonner.Add("band", pos);

            pos += graphics.MeasureString("80m", fontLogListe).ToSize().Width;
        }

        /// <summary>
        /// Draws the frame shared by every page: the "FD"/"Log" logo, the log name as a title with
        /// an underline, and a footer line carrying the file name, a centred page number and the
        /// version. It also resets the per-page totals.
        /// </summary>
        void Skabelon(PrintPageEventArgs e)
        {
            // Skabelon
            Point p;

            Brush b = new SolidBrush(Color.Gold);
            Font f = new Font(new FontFamily("Arial"), 36, FontStyle.Regular, GraphicsUnit.Point);

            SizeF s;

            graphics.DrawString("FD", f, b, prt.Location);

            b = new SolidBrush(Color.Gray);
            f = new Font(new FontFamily("Comic Sans MS"), 18, FontStyle.Italic, GraphicsUnit.Point);
            SizeF fdLogSizeF = graphics.MeasureString("Log", f);

            p = new Point();
            p = prt.Location;
            // Integer division shifts "Log" down three quarters of its height. For example, a
            // height of 33 gives 33 / 4 = 8, times 3 = 24.
            p.Y += fdLogSizeF.ToSize().Height / 4 * 3;
            p.X += fdLogSizeF.ToSize().Height / 2;
            graphics.DrawString("Log", f, b, p);
            // The body starts one "Log" height below the logo.
            y = p.Y + fdLogSizeF.ToSize().Height;

            b = new SolidBrush(Color.Black);
            string logFil = Path.GetFileNameWithoutExtension(m_FDLogSettings.LogFil);
            SizeF titleSizeF = graphics.MeasureString(logFil, fontOverskrift);

            Point p2 = new Point();
            p2.Y = prt.Y;
            // The title starts twice the width of "Log" to the right of the margin, clear of the
            // logo.
            p2.X = prt.Left + fdLogSizeF.ToSize().Width * 2;
            graphics.DrawString(logFil, fontOverskrift, b, p2);

            // Draw the underlines
            Pen penWidth = new Pen(Color.Black, 2);
            p = new Point(prt.X + fdLogSizeF.ToSize().Width * 2, prt.Y + titleSizeF.ToSize().Height);
            Point p3 = new Point(prt.Right, p.Y);
            graphics.DrawLine(penWidth, p, p3);

            // The footer line sits one title height above the bottom margin. Footer texts are
            // drawn with their top-left corner at this y, so they appear just below the line.
            p = new Point(prt.X, (prt.Bottom - titleSizeF.ToSize().Height));
            p3 = new Point(prt.Right, p.Y);
            graphics.DrawLine(penWidth, p, p3);

            // Draw log filename
            graphics.DrawString(m_FDLogSettings.LogFil, fontTekster, b, p);

            // Draw pagenr
            string strPageNr = "Side " + ++sidenr;
            SizeF pageNrSize = graphics.MeasureString(strPageNr, fontTekster);
            // Centres the page number. For example, a margin width of 650 and a text width of 40
            // give an offset of 305.
            p.X = prt.X + (prt.Width - pageNrSize.ToSize().Width) / 2;
            graphics.DrawString(strPageNr, fontTekster, b, p);

            // Draw Version
            string strVersion = "Version: " + Application.ProductVersion;
            s = graphics.MeasureString(strVersion, fontTekster);
            p.X = prt.Right - s.ToSize().Width;
            graphics.DrawString(strVersion, fontTekster, b, p);

            // Body runs after this, so the page totals start from zero on each page.
            sidePoint = 0;
            sideMultiplier = 0;
        }
        void Body(PrintPageEventArgs e)
        {
            // Tegn body
            Brush b = new SolidBrush(Color.Black);
            int height = graphics.MeasureString("00", fontLogListe).ToSize().Height;
            Point p = new Point(prt.X, y);

            // Draw the band/mode headline
            p.X = kolonner["dato"];
            // Substring(1) drops the first character of the enum name; for example, a name such as
            // "b80m" prints as "80m".
            graphics.DrawString(string.Format("{0} {1}", bandtype.ToString().Substring(1), modegroup), fontLogListe, b, p);

            y += height;
            y += height;
            p.Y = y;
            p.X = kolonner["dato"];
            graphics.DrawString("Dato", fontLogListe, b, p);
            p.X = kolonner["kl"];
            graphics.DrawString("Kl.", fontLogListe, b, p);
            p.X = kolonner["call"];
            graphics.DrawString("Call", fontLogListe, b, p);
            p.X = kolonner["sent"];
            graphics.DrawString("Sendt", fontLogListe, b, p);
            p.X = kolonner["rcvd"];
            graphics.DrawString("Modtaget", fontLogListe, b, p);
            p.X = kolonner["point"];
            graphics.DrawString("Pt", fontLogListe, b, p);
            p.X = kolonner["multiplier"];
            graphics.DrawString("Præfix", fontLogListe, b, p);
            p.X = kolonner["operator"];
            graphics.DrawString("Oper.", fontLogListe, b, p);
            p.X = kolonner["mode"];
            graphics.DrawString("Mode", fontLogListe, b, p);
            p.X = kolonner["band"];
            graphics.DrawString("Band", fontLogListe, b, p);

            // Assumes another page follows; only running out of QSOs clears this.
            e.HasMorePages = true;
            linie = 0;

            for (int i = 0; i < qsoPrSide; i++)
            {
                // Fetches by index; null marks the end of the sorted log.
                IQSO q = m_Log.GetNextQSOTilUdskrift(printQsoNr);
                if (q == null)
                {
                    e.HasMorePages = false;
                    break;
                }
                else
                {
                    // A new band/mode group ends the page before this QSO is consumed. The next
                    // page then prints it under a fresh heading, so each group starts on its own
                    // page.
                    if (bandtype != q.Band || modegroup != q.ModeGroup)
                    {
                        bandtype = q.Band;
                        modegroup = q.ModeGroup;
                        break;
                    }
                    printQsoNr++;

                    // With linieBlok 10, blank rows come before rows 1, 11, 21, 31 and 41 of the
                    // page.
                    if (linie % linieBlok == 0) y += height;

                    linie++;

                    // Tegn body
                    y += height;
                    p.Y = y;
                    p.X = kolonner["dato"];
                    graphics.DrawString(q.UTC.ToString("dd-MM-yyyy"), fontLogListe, b, p);
                    p.X = kolonner["kl"];
                    // "t" is the short time pattern of the current culture.
                    graphics.DrawString(q.UTC.ToString("t"), fontLogListe, b, p);
                    p.X = kolonner["call"];
                    graphics.DrawString(q.Call.Call, fontLogListe, b, p);
                    p.X = kolonner["sent"];
                    // Joins the RST and the serial number padded to three digits; for example,
                    // "599" and 7 give "599007".
                    graphics.DrawString(q.SendtRST.Rst + q.SendtNr.ToString("000"), fontLogListe, b, p);
                    p.X = kolonner["rcvd"];
                    graphics.DrawString(q.ModtRST.Rst + q.ModtNr.ToString("000"), fontLogListe, b, p);
                    p.X = kolonner["point"];
                    graphics.DrawString(q.Point.ToString("#0"), fontLogListe, b, p);
                    p.X = kolonner["multiplier"];
                    // The prefix is printed only for QSOs that count as a multiplier.
                    graphics.DrawString((q.ErMultiplier ? q.Call.WpxPfx : " "), fontLogListe, b, p);
                    p.X = kolonner["operator"];
                    graphics.DrawString(q.Operatør, fontLogListe, b, p);
                    p.X = kolonner["mode"];
                    graphics.DrawString(string.Format("{0}", q.Mode), fontLogListe, b, p);
                    p.X = kolonner["band"];
                    graphics.DrawString(q.Band.ToString().Substring(1), fontLogListe, b, p);

                    sidePoint += q.Point;
                    sideMultiplier += q.ErMultiplier ? 1 : 0;

                    akkPoint += q.Point;
                    akkMultiplier += q.ErMultiplier ? 1 : 0;
                }
            }
            y += height;
            y += height;
            p.Y = y;
            p.X = kolonner["kl"];
            graphics.DrawString("Ialt denne side: ", fontLogListe, b, p);
            p.X = kolonner["point"];
            graphics.DrawString(sidePoint.ToString(), fontLogListe, b, p);
            p.X = kolonner["multiplier"];
            graphics.DrawString(sideMultiplier.ToString(), fontLogListe, b, p);
            p.X = kolonner["operator"];
            // The page score, points times multipliers, goes in the operator column; for example,
            // 30 points and 4 multipliers give 120.
            graphics.DrawString((sidePoint * sideMultiplier).ToString(), fontLogListe, b, p);

            y += height;
            y += height;
            p.Y = y;
            p.X = kolonner["kl"];
            // Same layout, from the running totals gathered over all pages so far.
            graphics.DrawString("Ialt akkumuleret: ", fontLogListe, b, p);
            p.X = kolonner["point"];
            graphics.DrawString(akkPoint.ToString(), fontLogListe, b, p);
            p.X = kolonner["multiplier"];
            graphics.DrawString(akkMultiplier.ToString(), fontLogListe, b, p);
            p.X = kolonner["operator"];
            graphics.DrawString((akkPoint * akkMultiplier).ToString(), fontLogListe, b, p);
        }
    }
}
