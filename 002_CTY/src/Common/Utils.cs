/*
 * Reduces a callsign to its base call by repeatedly cutting known trailing suffixes such as
 * portable, mobile, power and single-digit markers, so later prefix lookups see only the core
 * call.
 */
using System;
using System.Text;

namespace CTY.Common
{
    public class Utils
    {
        public Utils()
        {

        }
        #region Calls
        /// <summary>
        /// Each pass tests the current text against the suffix list and cuts at most one match, and
        /// the loop repeats until a pass removes nothing. Example: "OZ1ABC/P/" loses "/" to give
        /// "OZ1ABC/P", then "/P" to give "OZ1ABC", and the next pass finds nothing and stops.
        /// Markers in the middle are left alone, so "OZ1ABC/P/DL" comes back unchanged.
        /// </summary>
        public static string FjernStregP(string strippedCall)
        {
            StringBuilder sb = new StringBuilder(strippedCall);
            bool stripped = false;
            do
            {
                stripped = false;
                // The string is refreshed from the builder on each pass so the checks see the text
                // already shortened; the builder is only ever truncated from the end.
                strippedCall = sb.ToString();
                if (strippedCall.EndsWith("/"))
                {
                    // A lone trailing slash is dropped so that a suffix in front of it can match
                    // on the next pass.
                    sb.Length -= 1;
                    stripped = true;
                }
                else if (strippedCall.EndsWith("/P"))
                {
                    sb.Length -= 2;
                    stripped = true;
                }
                else if (strippedCall.EndsWith("/M"))
                {
                    sb.Length -= 2;
                    stripped = true;
                }
                else if (strippedCall.EndsWith("/A"))
                {
                    sb.Length -= 2;
                    stripped = true;
                }
                else if (strippedCall.EndsWith("/LH"))
                {
                    sb.Length -= 3;
                    stripped = true;
                }
                else if (strippedCall.EndsWith("/MM"))
                {
                    sb.Length -= 3;
                    stripped = true;
                }
                else if (strippedCall.EndsWith("/AM"))
                {
                    sb.Length -= 3;
                    stripped = true;
                }
                else if (strippedCall.EndsWith("/QRP"))
                {
                    // "/QRPP" does not end with "/QRP", so the longer marker still reaches its own
                    // branch below.
                    sb.Length -= 4;
                    stripped = true;
                }
                else if (strippedCall.EndsWith("/QRPP"))
                {
                    sb.Length -= 5;
                    stripped = true;
                }
                else if (strippedCall.EndsWith("/1"))
                {
                    // A single digit after a slash is cut, e.g. "OZ1ABC/3" becomes "OZ1ABC"; a
                    // two-digit tail such as "/12" matches none of these branches.
                    sb.Length -= 2;
                    stripped = true;
                }
                else if (strippedCall.EndsWith("/2"))
                {
                    sb.Length -= 2;
                    stripped = true;
                }
                else if (strippedCall.EndsWith("/3"))
                {
                    sb.Length -= 2;
                    stripped = true;
                }
                else if (strippedCall.EndsWith("/4"))
                {
                    sb.Length -= 2;
                    stripped = true;
                }
                else if (strippedCall.EndsWith("/5"))
                {
                    sb.Length -= 2;
                    stripped = true;
                }
                else if (strippedCall.EndsWith("/6"))
                {
                    sb.Length -= 2;
                    stripped = true;
                }
                else if (strippedCall.EndsWith("/7"))
                {
                    sb.Length -= 2;
                    stripped = true;
                }
                else if (strippedCall.EndsWith("/8"))
                {
                    sb.Length -= 2;
                    stripped = true;
                }
                else if (strippedCall.EndsWith("/9"))
                {
                    sb.Length -= 2;
                    stripped = true;
                }
                else if (strippedCall.EndsWith("/0"))
                {
                    sb.Length -= 2;
                    stripped = true;
                }
                else
                {

                }


            } while (stripped);
            // An empty or suffix-free input comes back as given.
            return sb.ToString();

        }
        #endregion
    }
}
