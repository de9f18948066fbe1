/*
 * Prints a multiplier checksheet: a title, a heading row per band and mode, then one column per
 * band/mode pair listing that pair's worked multipliers from top to bottom. Init must run first on
 * each page, because it stores the page's Graphics and margins and builds the column table that
 * every drawing step reads. StyrPrint measures one text line's height, lets Header move the shared
 * point down past the titles, then hands that point to PrintMultiplierList, which fills the
 * columns row by row.
 */
using FDLog.Entities;
using FDLog.Interfaces;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using Hamradio;
using Hamradio.Enums;

namespace FDLog.IO
{
    public class PrintMultipliers
    {
        ILog m_log = null;
        IFDLogSettings m_fDLogSettings = null;
        IEdrStationer m_edrStationer = null;
        ILogEgenskaber m_logEgenskaber = null;
        Font m_fontLogListe;
        Graphics graphics = null;
        Rectangle prtRect;
        /// <summary>
        /// Maps a key made of band name plus mode name, such as "B80mCW", to the left x of that
        /// column; Header and PrintMultiplierList look up columns here.
        /// </summary>
        Dictionary<string, int> kolonner = new Dictionary<string, int>();
        MultiplierList m_multiplierList = null;
        /// <summary>
        /// The row the next page starts from; 0 when the list is printed to its end.
        /// </summary>
        int m_næsteRække = 0;

        public PrintMultipliers( Font font, ILog log, IFDLogSettings fDLogSettings, IEdrStationer edrStationer, ILogEgenskaber logEgenskaber )
        {
            m_fontLogListe = font;
            m_log = log;
            m_fDLogSettings = fDLogSettings;
            m_edrStationer = edrStationer;
            m_logEgenskaber = logEgenskaber;
            m_multiplierList = new MultiplierList( m_log );
        }

        /// <summary>
        /// Needs Init to have run for this page, or graphics is null; y is read for the start row
        /// but is not written back.
        /// </summary>
        public void StyrPrint( ref int y, PrintPageEventArgs e)
        {
            Brush brush = new SolidBrush( Color.Black );
            int h = 0;
            Point pt1;

            h = graphics.MeasureString( "00", m_fontLogListe ).ToSize().Height;
            pt1 = new Point( prtRect.X, y );

            string myCall = m_fDLogSettings.Call;
            Header( h, ref pt1, myCall );

            PrintMultiplierList( h, pt1, MultiplierList.Bands, MultiplierList.Modes, m_multiplierList.MultiplierDictionary, m_multiplierList.Kvp );
            e.HasMorePages = m_næsteRække > 0;
        }

        public void Init(PrintPageEventArgs e)
        {
            graphics = e.Graphics;
            prtRect = e.MarginBounds;
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            SetKolonner( e );
        }

        /// <summary>
        /// Cleared first so that calling Init again for a later page does not throw on duplicate
        /// keys from Add. Each column's x is the previous running x plus the width of "00". The
        /// running x then advances by the width of "DIGI  ", so each column is about as wide as
        /// "00" plus "DIGI  ".
        /// </summary>
        private void SetKolonner( PrintPageEventArgs e )
        {
			int x = 0;
            string s = "00";
            int w = 0;

            kolonner.Clear();

            x = e.MarginBounds.X;
            foreach ( BandType b in MultiplierList.Bands )
            {
                foreach ( ModeGroup m in MultiplierList.Modes )
                {
                    w = graphics.MeasureString( s, m_fontLogListe ).ToSize().Width;
                    x += w;
                    kolonner.Add( string.Format( "{0}{1}", b, m ), x );
                    w = graphics.MeasureString( "DIGI  ", m_fontLogListe ).ToSize().Width;
                    x += w;
                }
            }
        }

        /// <summary>
        /// Draws the title and "Multiplier Checksheet" lines, then a row of band labels and a row
        /// of mode labels over the columns. The fixed bounds 5 and 3 need MultiplierList.Bands to
        /// hold at least five entries and Modes at least three, or the indexing throws. pt1 is
        /// passed by ref so the caller continues below these rows.
        /// </summary>
        private void Header( int h, ref Point pt1, string myCall )
        {
            Brush brush = new SolidBrush( Color.Black );
            pt1.Y += h;
            pt1.X = kolonner[string.Format( "{0}{1}", MultiplierList.Bands[0], MultiplierList.Modes[0] )];
            string edrKlub = m_edrStationer.GetEDRKlub( m_logEgenskaber.Callsign ).ToString();
            string s;

            s = string.Format( "Fieldday log for {0} {1}", myCall, System.DateTime.Now.Year );
            graphics.DrawString( s, m_fontLogListe, brush, pt1 );
            pt1.Y += h;

            s = "Multiplier Checksheet";
            graphics.DrawString( s, m_fontLogListe, brush, pt1 );
            pt1.Y += h;
            pt1.Y += h;


            for ( int i = 0; i < 5; i++ )
                for ( int j = 0; j < 3; j++ )
                {
                    pt1.X = kolonner[string.Format( "{0}{1}", MultiplierList.Bands[i], MultiplierList.Modes[j] )];
                    // Drops the first character of the band name, so B80m prints as "80m".
                    s = string.Format( "{0}", MultiplierList.Bands[i] ).Substring( 1 );
                    graphics.DrawString( s, m_fontLogListe, brush, pt1 );
                }
            pt1.Y += h;
            for ( int i = 0; i < 5; i++ )
                for ( int j = 0; j < 3; j++ )
                {
                    pt1.X = kolonner[string.Format( "{0}{1}", MultiplierList.Bands[i], MultiplierList.Modes[j] )];
                    s = string.Format( "{0}", MultiplierList.Modes[j] );
                    graphics.DrawString( s, m_fontLogListe, brush, pt1 );
                }
        }
        

        /// <summary>
        /// Draws entry number count of every band/mode list on one row, then moves down a row. The
        /// loop goes on while any list had an entry at that index. For lists of lengths 3 and 1,
        /// rows 0 to 2 are drawn, and pass 3 draws nothing and ends the loop. When the page is full,
        /// the loop ends and the next page starts at m_næsteRække. Every band/mode pair must be a
        /// key in MultiplierDictionary, or the indexer throws.
        /// </summary>
        private void PrintMultiplierList( int h, Point pt1, List<BandType> bands, List<ModeGroup> modes, Dictionary <KeyValuePair<BandType, ModeGroup>, List<string>> multiplierDictionary, KeyValuePair<BandType, ModeGroup> kvp )
        {
            Brush brush = new SolidBrush( Color.Black );
            pt1.Y += h;
            pt1.Y += h;
            int count = m_næsteRække;
            m_næsteRække = 0;

            bool printNext = false;
            do
            {
                printNext = false;
                foreach ( BandType bt in MultiplierList.Bands)
                {
                    foreach ( ModeGroup m in MultiplierList.Modes)
                    {
                        kvp = new KeyValuePair<BandType, ModeGroup>( bt, m );
                        if ( m_multiplierList.MultiplierDictionary[kvp].Count > count )
                        {
                            pt1.X = kolonner[string.Format( "{0}{1}", bt, m )];
                            string tekst= m_multiplierList.MultiplierDictionary[kvp][count] ;
                            // A null entry is drawn as an empty string, so the cell stays blank.
                            if ( tekst == null ) tekst = "";
                            graphics.DrawString( tekst, m_fontLogListe, brush, pt1 );
                            printNext = true;
                        }
                    }
                }
                pt1.Y += h;
                count++;
                // Stops after row index 500 even if some list is longer.
                if ( count > 500 ) printNext = false;
                // A full page goes on from this row on the next page.
                if ( printNext && pt1.Y + h > prtRect.Bottom )
                {
                    m_næsteRække = count;
                    printNext = false;
                }
            } while ( printNext );
        }
    }
}
