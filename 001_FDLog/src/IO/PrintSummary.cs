/*
 * Prints a score summary page: a header with the call, category and operators, then one row per
 * band and mode group with QSO count, multipliers, points and score, then grand totals and a table
 * of each band's radio and antenna. Init must run first on each page, because it stores Graphics
 * and margins, creates the 10-point monospaced font and builds the column x table. StyrPrint moves
 * one shared point down the page by line height h, passing it by ref to Header, Linje, Footer and
 * Udstyr in that order, and sums each row's counts into the totals that Footer prints.
 */
using FDLog.Entities;
using FDLog.Interfaces;
using Hamradio;
using Hamradio.Enums;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using FontFamily = System.Drawing.FontFamily;
using Point = System.Drawing.Point;

namespace FDLog.IO
{
    public class PrintSummary
    {
        ILog m_log = null;
        IFDLogSettings m_fDLogSettings = null;
        IEdrStationer m_edrStationer = null;
        ILogEgenskaber m_logEgenskaber = null;
        ILogTotaler m_logTotaler = null;
        Graphics graphics = null;
        Rectangle prtRect;
        Font m_fontLogListe;
        FontFamily m_fontFamily = new FontFamily("Courier New");
        /// <summary>
        /// Maps column names ("band", "mode", "qsoer", "multipliers", "point", "score",
        /// "bandscore") to their left x; SetKolonner fills it and every drawing method reads it.
        /// </summary>
        Dictionary<string, int> kolonner = new Dictionary<string, int>();

        public PrintSummary(ILog log, IFDLogSettings fDLogSettings, IEdrStationer edrStationer, ILogEgenskaber logEgenskaber, ILogTotaler logTotaler)
        {
            m_log = log;
            m_fDLogSettings = fDLogSettings;
            m_edrStationer = edrStationer;
            m_logEgenskaber = logEgenskaber;
            m_logTotaler = logTotaler;
        }

        /// <summary>
        /// Bands are taken in BandList.bandTypeList order, 80m down to 10m, and mode groups in enum
        /// value order, so a row follows for every band and group pair. Sums are added up here
        /// rather than read back from the log, so the footer totals equal the sum of the printed
        /// rows.
        /// </summary>
        public void StyrPrint(ref int y, PrintPageEventArgs e)
        {
            int sumAntal = 0;
            int sumMult = 0;
            int sumPoint = 0;
            Brush brush = new SolidBrush( Color.Black );
            int h = graphics.MeasureString( "00", m_fontLogListe ).ToSize().Height;
            Point pt1 = new Point( prtRect.X, y );

            string myCall = m_fDLogSettings.Call;
            Header( h, ref pt1 );

            foreach ( BandType band in BandList.bandTypeList)
            {
                foreach ( ModeGroup group in Enum.GetValues( typeof( ModeGroup ) ) )
                {
                    var (antal, point, mult) = Linje( h, brush, ref pt1, band, group );
                    sumAntal += antal;
                    sumMult += mult;
                    sumPoint += point;
                }
            }
            Footer( h, brush, ref pt1, sumAntal, sumPoint, sumMult );
            Udstyr( h, brush, ref pt1 );
        }

        public void Init(PrintPageEventArgs e)
        {
            graphics = e.Graphics;
            prtRect = e.MarginBounds;
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            m_fontLogListe = new Font( m_fontFamily, 10, FontStyle.Regular );
            SetKolonner( e );
        }

        /// <summary>
        /// Each column starts after the previous one plus the width of a sample of its widest
        /// content, such as "0000" for QSO counts, plus a "00"-wide gap. The table is cleared first
        /// so that calling Init again does not throw on duplicate keys.
        /// </summary>
        private void SetKolonner( PrintPageEventArgs e )
        {
			int x = 0;
            string s = "00";
            kolonner.Clear();

            x = e.MarginBounds.X;
            x += graphics.MeasureString( s, m_fontLogListe ).ToSize().Width;
            kolonner.Add( "band", x );
            x += graphics.MeasureString( "80m", m_fontLogListe ).ToSize().Width;
            x += graphics.MeasureString( s, m_fontLogListe ).ToSize().Width;
            kolonner.Add( "mode", x );
            x += graphics.MeasureString( "DIGI og plads", m_fontLogListe ).ToSize().Width;
            x += graphics.MeasureString( s, m_fontLogListe ).ToSize().Width;
            kolonner.Add( "qsoer", x );
            x += graphics.MeasureString( "0000", m_fontLogListe ).ToSize().Width;
            x += graphics.MeasureString( s, m_fontLogListe ).ToSize().Width;
            kolonner.Add( "multipliers", x );
            x += graphics.MeasureString( "multipliers  ", m_fontLogListe ).ToSize().Width;
            x += graphics.MeasureString( s, m_fontLogListe ).ToSize().Width;
            kolonner.Add( "point", x );
            x += graphics.MeasureString( "000000", m_fontLogListe ).ToSize().Width;
            x += graphics.MeasureString( s, m_fontLogListe ).ToSize().Width;
            kolonner.Add( "score", x );
            x += graphics.MeasureString( "000000", m_fontLogListe ).ToSize().Width;
            x += graphics.MeasureString( s, m_fontLogListe ).ToSize().Width;
            kolonner.Add( "bandscore", x );
            x += graphics.MeasureString( "00000000", m_fontLogListe ).ToSize().Width;
        }

        /// <summary>
        /// Draws the title with call and club, then a call line with the category, aligned at the
        /// points column. Next comes the comma-separated operator list, then the column headings.
        /// Lines are spaced two line heights apart.
        /// </summary>
        private void Header( int h, ref Point pt1)
        {
            Brush brush = new SolidBrush( Color.Black );
            pt1.Y += h;
            pt1.Y += h;
            pt1.X = kolonner["band"];
            string edrKlub = m_edrStationer.GetEDRKlub( m_logEgenskaber.Callsign ).ToString();
            string s;

            s = "Summary for " + m_fDLogSettings.Call + " " + edrKlub;
            graphics.DrawString( s, m_fontLogListe, brush, pt1 );

            pt1.Y += h;
            pt1.Y += h;
            pt1.X = kolonner["band"];
            s = "Kaldesignal for " + m_fDLogSettings.Call;
            graphics.DrawString( s, m_fontLogListe, brush, pt1 );
            pt1.X = kolonner["point"];
            s = string.Format( "Kategori {0}", m_fDLogSettings.Klasse );
            graphics.DrawString( s, m_fontLogListe, brush, pt1 );
            pt1.Y += h;
            pt1.Y += h;
            pt1.X = kolonner["band"];
            s = string.Format( "Operatører: {0}", Utils.GetOperatørListe( m_log )) ;
            graphics.DrawString( s, m_fontLogListe, brush, pt1 );
            pt1.Y += h;
            pt1.Y += h;

            pt1.X = kolonner["band"];
            graphics.DrawString( "Bånd", m_fontLogListe, brush, pt1 );
            pt1.X = kolonner["mode"];
            graphics.DrawString( " Mode", m_fontLogListe, brush, pt1 );
            pt1.X = kolonner["qsoer"];
            graphics.DrawString( "QSO'er", m_fontLogListe, brush, pt1 );
            pt1.X = kolonner["multipliers"];
            graphics.DrawString( "Multipliers", m_fontLogListe, brush, pt1 );
            pt1.X = kolonner["point"];
            graphics.DrawString( "Points", m_fontLogListe, brush, pt1 );
            pt1.X = kolonner["score"];
            graphics.DrawString( "Score", m_fontLogListe, brush, pt1 );
            pt1.X = kolonner["bandscore"];
            graphics.DrawString( "Bånd Score", m_fontLogListe, brush, pt1 );
        }

        /// <summary>
        /// Gets QSO count, points and multipliers for one band and group from the log and draws
        /// them right-aligned in fixed widths. The row's score is points times multipliers, for
        /// example 120 points and 15 multipliers give 1800. Only the CW row gets an extra blank
        /// line above it, the band label and the band total from m_logTotaler, so those appear once
        /// per band on that row. The raw triple is returned so StyrPrint can total it.
        /// </summary>
        private (int,int,int) Linje( int h, Brush brush, ref Point pt1, BandType band, ModeGroup group)
        {
            pt1.Y += h;
            int antal, point, mult;
            (antal, point, mult) = m_log.SumLog(band, group);

            if ( group == ModeGroup.CW )
            {
                pt1.Y += h;
                pt1.X = kolonner["band"];
                graphics.DrawString( Utils.GetBandTekst(band), m_fontLogListe, brush, pt1 );
            }
            pt1.X = kolonner["mode"];
            graphics.DrawString( string.Format( " {0}", group ), m_fontLogListe, brush, pt1 );
            int bandscore = m_logTotaler.GetBandTotal( band );
            pt1.X = kolonner["qsoer"];
            graphics.DrawString( string.Format( "{0,4}", antal ), m_fontLogListe, brush, pt1 );
            pt1.X = kolonner["multipliers"];
            graphics.DrawString( string.Format( "{0,4}", mult ), m_fontLogListe, brush, pt1 );
            pt1.X = kolonner["point"];
            graphics.DrawString( string.Format( "{0,6}", point ), m_fontLogListe, brush, pt1 );

            int score = point * mult;
            pt1.X = kolonner["score"];
            graphics.DrawString( string.Format( "{0,6}",score ), m_fontLogListe, brush, pt1 );
            if ( group == ModeGroup.CW )
            {
                pt1.X = kolonner["bandscore"];
                graphics.DrawString( string.Format( "{0,8}", bandscore ), m_fontLogListe, brush, pt1 );
            }
            return (antal, point, mult);
        }

        /// <summary>
        /// The grand score is total points times total multipliers over all rows, not the sum of
        /// the row scores, and it is drawn in the band-score column. For example, rows of 100×10
        /// and 50×5 give 150×15 = 2250, while the row scores add up to 1250.
        /// </summary>
        private void Footer( int h, Brush brush, ref Point pt1, int sumAntal, int sumPoint, int sumMult )
        {
            pt1.Y += h;
            pt1.Y += h;
            pt1.X = kolonner["band"];
            graphics.DrawString( "Alle bånd og modes ", m_fontLogListe, brush, pt1 );
            pt1.X = kolonner["qsoer"];
            graphics.DrawString( string.Format( "{0,4}", sumAntal ), m_fontLogListe, brush, pt1 );
            pt1.X = kolonner["multipliers"];
            graphics.DrawString( string.Format( "{0,4}", sumMult ), m_fontLogListe, brush, pt1 );
            pt1.X = kolonner["point"];
            graphics.DrawString( string.Format( "{0,6}", sumPoint ), m_fontLogListe, brush, pt1 );

            int score = sumPoint * sumMult;
            pt1.X = kolonner["bandscore"];
            graphics.DrawString( string.Format( "{0,8}", score ), m_fontLogListe, brush, pt1 );
        }

        /// <summary>
        /// Draws the equipment table: a title, headings, then five rows pairing
        /// MultiplierList.Bands[0] to [4] with the 10m, 15m, 20m, 40m and 80m radio and antenna
        /// settings in that fixed order. The band label is the band name without its first
        /// character. Null settings print as empty.
        /// </summary>
        private void Udstyr(int h, Brush brush, ref Point pt1 )
        {
            pt1.Y += h;
            pt1.Y += h;
            pt1.Y += h;
            pt1.Y += h;
            pt1.X = kolonner["band"];
            graphics.DrawString( "Udstyr ", m_fontLogListe, brush, pt1 );
            pt1.Y += h;
            pt1.Y += h;
            pt1.X = kolonner["band"];
            graphics.DrawString( "Bånd", m_fontLogListe, brush, pt1 );
            pt1.X = kolonner["mode"];
            graphics.DrawString( "Radio + PA", m_fontLogListe, brush, pt1 );
            pt1.X = kolonner["point"];
            graphics.DrawString( "Antenner", m_fontLogListe, brush, pt1 );
            pt1.Y += h;
            pt1.Y += h;
            pt1.X = kolonner["band"];
            graphics.DrawString( string.Format( "{0}",MultiplierList.Bands[0] ).Substring(1), m_fontLogListe, brush, pt1 );
            pt1.X = kolonner["mode"];
            graphics.DrawString( m_fDLogSettings.RadioPA10m ?? "", m_fontLogListe, brush, pt1 );
            pt1.X = kolonner["point"];
            graphics.DrawString( m_fDLogSettings.Antenne10m ?? "", m_fontLogListe, brush, pt1 );
            pt1.Y += h;
            pt1.Y += h;
            pt1.X = kolonner["band"];
            graphics.DrawString( string.Format( "{0}", MultiplierList.Bands[1] ).Substring( 1 ), m_fontLogListe, brush, pt1 );
            pt1.X = kolonner["mode"];
            graphics.DrawString( m_fDLogSettings.RadioPA15m ?? "", m_fontLogListe, brush, pt1 );
            pt1.X = kolonner["point"];
            graphics.DrawString( m_fDLogSettings.Antenne15m ?? "", m_fontLogListe, brush, pt1 );
            pt1.Y += h;
            pt1.Y += h;
            pt1.X = kolonner["band"];
            graphics.DrawString( string.Format( "{0}", MultiplierList.Bands[2] ).Substring( 1 ), m_fontLogListe, brush, pt1 );
            pt1.X = kolonner["mode"];
            graphics.DrawString( m_fDLogSettings.RadioPA20m ?? "", m_fontLogListe, brush, pt1 );
            pt1.X = kolonner["point"];
            graphics.DrawString( m_fDLogSettings.Antenne20m ?? "", m_fontLogListe, brush, pt1 );
            pt1.Y += h;
            pt1.Y += h;
            pt1.X = kolonner["band"];
            graphics.DrawString( string.Format( "{0}", MultiplierList.Bands[3] ).Substring( 1 ), m_fontLogListe, brush, pt1 );
            pt1.X = kolonner["mode"];
            graphics.DrawString( m_fDLogSettings.RadioPA40m ?? "", m_fontLogListe, brush, pt1 );
            pt1.X = kolonner["point"];
            graphics.DrawString( m_fDLogSettings.Antenne40m ?? "", m_fontLogListe, brush, pt1 );
            pt1.Y += h;
            pt1.Y += h;
            pt1.X = kolonner["band"];
            graphics.DrawString( string.Format( "{0}", MultiplierList.Bands[4] ).Substring( 1 ), m_fontLogListe, brush, pt1 );
            pt1.X = kolonner["mode"];
            graphics.DrawString( m_fDLogSettings.RadioPA80m ?? "", m_fontLogListe, brush, pt1 );
            pt1.X = kolonner["point"];
            graphics.DrawString( m_fDLogSettings.Antenne80m ?? "", m_fontLogListe, brush, pt1 );

        }
    }
}
