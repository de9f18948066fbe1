/*
 * Cuts fields out of one line of fixed-column country data: the name before the first colon, CQ
 * and ITU zones, continent, latitude, longitude, UTC offset and main prefix, each read from a
 * fixed start column. Decimal fields are rewritten to the current culture's separator and then
 * parsed with float.Parse, which reads numbers in that culture.
 */
using CTY.Common;
using System;
using System.Globalization;

namespace CTY.IO
{
    public static class Import
    {
        public static void GetUtcOffset(string linie, out float utcOffset)
        {
            string offset = linie.Substring(61, 5).Trim();
            // The trimmed field must contain a '.', or IndexOf gives -1 and Substring throws.
            // Example: "-1.0" under a culture that uses a comma becomes "-1,0" and parses to -1.
            offset = offset.Substring(0, offset.IndexOf(".")) + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + offset.Substring(offset.IndexOf(".") + 1);
            utcOffset = float.Parse(offset);
        }

        public static void GetLongtitude(string linie, out float longtidtude)
        {
            string primarylongitude = linie.Substring(50, 7).Trim();
            primarylongitude = primarylongitude.Substring(0, primarylongitude.IndexOf(".")) + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + primarylongitude.Substring(primarylongitude.IndexOf(".") + 1);
            longtidtude = float.Parse(primarylongitude);
        }

        public static void GetLattitude(string linie, out float lattitude)
        {
            string latitude = linie.Substring(40, 7).Trim();
            latitude = latitude.Substring(0, latitude.IndexOf(".")) + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + latitude.Substring(latitude.IndexOf(".") + 1);
            lattitude = float.Parse(latitude);
        }

        public static void GetLandenavn(string linie, out string landenavn)
        {
            landenavn = linie.Substring(0, linie.IndexOf(':'));
        }

        public static void GetKontinent(string linie, out string kontinent)
        {
            // Reads from column 36 up to the next colon after it.
            kontinent = linie.Substring(36, linie.IndexOf(':', 36) - 36);
        }

        

        public static void GetMainPrefix(string linie, out string mainPrefix, out bool dxccLand)
        {
            // A leading '*' marks a land that is not DXCC; e.g. "*TA1" gives dxccLand false and
            // mainPrefix "TA1".
            mainPrefix = linie.Substring(69, linie.IndexOf(':', 69) - 69);
            dxccLand = !mainPrefix.StartsWith("*");
            mainPrefix = mainPrefix.TrimStart(new char[] { '*' });           
        }

        public static void GetMainITU(string linie, out string mainITU)
        {
            mainITU = linie.Substring(31, 2);
        }

        public static void GetMainCQ(string linie, out string mainCQ)
        {
            mainCQ = linie.Substring(26, 2);
        }

        internal static void GetIsDxcc(string mainPrefix, out bool dxccLand)
        {
            dxccLand = !mainPrefix.StartsWith("*");
        }
    }
}          
