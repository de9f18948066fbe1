/*
 * Draws the frame shared by every printed page: a top banner and a bottom footer with the page
 * number. StyrPrint takes the page's Graphics and margin rectangle, runs Header, then Footer, and
 * disposes the pen that Header creates and Footer reuses for its rule. Header also writes through
 * y the point just below the banner where page content may start. The page counter lives in the
 * instance, so each StyrPrint call on the same instance numbers one more page.
 */
using FDLog.Interfaces;
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace FDLog.IO
{
    public class PrintSkabelon
    {
        ILog m_Log = null;
        IFDLogSettings m_FDLogSettings = null;

        Graphics graphics;
        Rectangle prtRect;
        FontFamily fontFamily = new FontFamily("Arial");
        Font fontOverskrift;
        Font fontTekster;

        /// <summary>
        /// Counts pages over the life of this instance; Footer raises it before printing, so the
        /// first page shows 1.
        /// </summary>
        int sidenr = 0;

        public PrintSkabelon(ILog log, IFDLogSettings fDLogSettings)
        {
            m_Log = log;
            m_FDLogSettings = fDLogSettings;
            fontOverskrift = new Font(fontFamily, 16, FontStyle.Regular, GraphicsUnit.Point);
            fontTekster = new Font(fontFamily, 8, FontStyle.Regular, GraphicsUnit.Point);
        }

        public void StyrPrint( ref int y, PrintPageEventArgs e)
        {
            graphics = e.Graphics;
            prtRect = e.MarginBounds;

            Point pt1;
            Point pt2;
            Pen p;

            Header( ref y, out pt1, out pt2, out p);
            Footer( out pt1, out pt2, p );
            p.Dispose();
        }
         
        /// <summary>
        /// Draws "FD" in gold at the top-left margin corner. It then draws "Log" in gray, lowered
        /// by three quarters of its own height and indented by half of it. The log file name goes
        /// in large type, starting two "Log" widths from the left. The print time is right-aligned,
        /// with its bottom level with the bottom of the file name, and a 2-pixel rule runs under
        /// the name to the right margin. y becomes the bottom of "Log". p is created here and must
        /// be disposed by the caller.
        /// </summary>
        public void Header( ref int y, out Point pt1, out Point pt2, out Pen p )
        {
            Brush brush = new SolidBrush( Color.Gold );
            Font font;
            SizeF si;

            font = new Font( new FontFamily( "Arial" ), 36, FontStyle.Regular, GraphicsUnit.Point );
            graphics.DrawString( "FD", font, brush, prtRect.Location );

            brush = new SolidBrush( Color.Gray );
            font = new Font( new FontFamily( "Comic Sans MS" ), 18, FontStyle.Italic, GraphicsUnit.Point );
            SizeF size = graphics.MeasureString( "Log", font );
            pt1 = prtRect.Location;
            pt1.Y = pt1.Y + size.ToSize().Height / 4 * 3;
            pt1.X = pt1.X + size.ToSize().Height / 2;
            graphics.DrawString( "Log", font, brush, pt1 );
            // Content starts below the lowered "Log" text, which reaches further down than the
            // "FD" line.
            y = pt1.Y + size.ToSize().Height;

            brush = new SolidBrush( Color.Black );

            string s = Path.GetFileNameWithoutExtension( m_FDLogSettings.LogFil );
            SizeF sizeOverskrift = graphics.MeasureString( s, fontOverskrift );
            Point ptOverskrift = new Point();
            ptOverskrift.Y = prtRect.Y;
            ptOverskrift.X = prtRect.Left + size.ToSize().Width * 2;
            graphics.DrawString( s, fontOverskrift, brush, ptOverskrift );

            s = "Udskrevet d. " + System.DateTime.Now.ToString( "dd-MM-yyyy HH:mm", CultureInfo.InvariantCulture );
            si = graphics.MeasureString( s, fontTekster );
            pt1.X = prtRect.Right - si.ToSize().Width;
            pt1.Y = prtRect.Y + sizeOverskrift.ToSize().Height - si.ToSize().Height;
            graphics.DrawString( s, fontTekster, brush, pt1 );


            p = new Pen( Color.Black, 2 );
            pt1 = new Point( prtRect.X + size.ToSize().Width * 2, prtRect.Y + sizeOverskrift.ToSize().Height );
            pt2 = new Point( prtRect.Right, pt1.Y );
            graphics.DrawLine( p, pt1, pt2 );
            brush.Dispose();
        }
        
        /// <summary>
        /// Draws a rule with the pen from Header, then on one line the full log file path on the
        /// left, "Side" with the page number centred in the margin, and a version string
        /// right-aligned. Calling Footer raises the page counter, whether or not Header ran.
        /// </summary>
        public void Footer( out Point pt1, out Point pt2, Pen p )
        {
            Brush brush = new SolidBrush( Color.Black );
            string s = "Side " + ++sidenr;
            pt1 = new Point( prtRect.X, prtRect.Bottom -graphics.MeasureString( s, fontTekster ).ToSize().Height);
            pt2 = new Point( prtRect.Right, pt1.Y );
            graphics.DrawLine( p, pt1, pt2 );

            graphics.DrawString( m_FDLogSettings.LogFil, fontTekster, brush, pt1 );

            // Centres the text: half the leftover margin width, offset by the left margin.
            pt1.X = (prtRect.Width - graphics.MeasureString( s, fontTekster ).ToSize().Width )/ 2 + prtRect.X;
            graphics.DrawString( s, fontTekster, brush, pt1 );

            s = "LANMEMEX's FDLog Version: " + Application.ProductVersion;
            SizeF si = graphics.MeasureString( s, fontTekster );
            pt1.X = prtRect.Right - si.ToSize().Width;
            graphics.DrawString( s, fontTekster, brush, pt1 );
        }
    }
}
