/*
 * Turns typed call sign text into an ICallsign. The text is uppercased and trimmed, and portable
 * additions are cut back to a single call. The full call is checked for both letters and digits.
 * If a CTY data store has been set, the country is looked up from the stripped call. The WPX
 * prefix is taken from the stripped call only when the check passes, so an invalid call carries an
 * empty prefix and its error text.
 */
using CTY.Interfaces;
using Hamradio.Interfaces;
using System.Text.RegularExpressions;
using Hamradio.Entities;
using CTY.Common;
using System.Diagnostics;

namespace Hamradio
{
    public class CallsignFactory: ICallsignFactory
    {
        /// <summary>
        /// Only uppercase letters are listed, which is why GetCallsign uppercases before
        /// validating; characters in neither set, such as '/', count as neither letter nor digit.
        /// </summary>
        private string m_alfabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZÆØÅ";
        private string m_figures = "0123456789";
        /// <summary>
        /// Stays null until SetCtyDataStore or CtyDataStore sets it; while it is null, every call
        /// gets a null country.
        /// </summary>
        private ICtyDataStore m_ctyDataStore= null;

        public CallsignFactory()
        {
        }
        public void SetCtyDataStore(ICtyDataStore ctyDataStore)
        {
            m_ctyDataStore = ctyDataStore;
        }
        public ICtyDataStore CtyDataStore
        {
            get { return m_ctyDataStore; }
            set { m_ctyDataStore = value; }
        }
        public ICallsign GetCallsign(string callsign)
        {
            string call = callsign.ToUpper().Trim();
            string strippedCall =StripCall(call);

            string errText = string.Empty;
            // Validation looks at the full call including any slash part, while the country lookup
            // and the prefix use the stripped call.
            bool valid = Valider(call, ref errText);
            CTY.Land land=null;
            if (m_ctyDataStore != null)
            {
                land = m_ctyDataStore.GetLand(strippedCall);
            }
            string wpxPfx = string.Empty;
            if (valid)
            {
                wpxPfx = GetWpxPfx(strippedCall);
            }
            return new Callsign(call, strippedCall, errText, valid, wpxPfx, land);
        }

        private string GetWpxPfx(string strippedCall)
        {
            // Matches at the start either two word characters and a digit, digit, word
            // character, digit, or one word character and a digit; OZ1ABC gives OZ1, K1ABC K1.
            Regex regex = new Regex("^(?<wpxPfx>\\w{2}\\d|\\d\\w\\d|\\w\\d)", RegexOptions.IgnoreCase|RegexOptions.Compiled);
            MatchCollection mc = regex.Matches(strippedCall);
            string wpxpfx = string.Empty;
            if (mc.Count > 0)
            {
                wpxpfx = mc[0].Groups["wpxPfx"].Value;
            }
            return wpxpfx;
        }

        public string StripCall(string call)
        {
            string retval = call;

            if (retval.IndexOf("/") < 0) return retval;

            retval = CTY.Common.Utils.FjernStregP(retval);
            if (retval.IndexOf("/") < 0) return retval;

            // Only the first slash is weighed: past the middle, the part from the slash on is
            // dropped, otherwise everything up to it. For DL/OZ1ABC (length 9) the slash at 2 is
            // not past 5, leaving OZ1ABC; for OZ1ABC/MM the slash at 6 is past 5, leaving OZ1ABC.
            if (retval.IndexOf("/") > (retval.Length + 1) / 2)
                retval = retval.Remove(retval.IndexOf("/"));
            else
                retval = retval.Substring(retval.IndexOf("/") + 1);

            Debug.WriteLine("Stripped call: " + retval + "<");
            return retval;
        }

        public bool Valider(string call, ref string fejltekst)
        {
            // The error text is only written on failure; a passing call leaves it as the caller
            // passed it in.
            if (call.Length < 3)
            {
                fejltekst="Et kaldesignal skal være på mindst 3 tegn";
                return false;
            }

            bool alf = false;
            bool fig = false;
            for (int i = 0; i < call.Length; i++)
            {
                fig = m_figures.Contains(call.Substring(i, 1)) ? true : fig;
                alf = m_alfabet.Contains(call.Substring(i, 1)) ? true : alf;
            }

            if (alf && fig)
                return true;
            else
            {
                fejltekst="Der skal være både tal og bogstaver i et kaldesignal";
                return false;
            }
        }

        public bool FørsteTegnErNul(string call)
        {
            return call.StartsWith("0");
        }
    }
}
