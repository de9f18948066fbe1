/*
 * Text helpers for the printing classes: joining operator names, and turning a band enum into its
 * short label.
 */
using FDLog.Interfaces;
using System.Collections.Generic;
using System.Text;
using Hamradio.Enums;

namespace FDLog.IO
{
    public static class Utils
    {
        /// <summary>
        /// Joins the non-empty operator names with ", ". The last two characters are cut off to
        /// remove the trailing separator, and an empty list gives an empty builder.
        /// </summary>
        public static StringBuilder GetOperatørListe( ILog log )
        {
            StringBuilder sb = new StringBuilder();
            List<string> ops = log.Operatører();
            foreach ( string o in ops )
            {
                if ( o.Length > 0  )
                {
                    sb.Append( o + ", " );
                }
            }
            if ( sb.Length >= 2 )
                sb.Length -= 2;
            return sb;
        }
        /// <summary>
        /// Drops the first character of the enum name, for example b80m becomes "80m".
        /// </summary>
        public static string GetBandTekst(BandType b)
        {
            return b.ToString().Substring( 1 );
        }
    }
}
