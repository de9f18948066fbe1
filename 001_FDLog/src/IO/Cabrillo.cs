/*
 * Writes the log as Cabrillo 2.0 text and reads such text back into QSO objects. StyrDanCabrillo
 * emits START-OF-LOG, the header lines, one fixed-column QSO line per contact and END-OF-LOG, in
 * that order. It takes the contacts from the log and the own callsign from the settings. Import
 * picks out each "QSO:" line and hands it to CabrilloToQSO, which reads the columns with a regular
 * expression. GetBandType and CabrilloToModeType then convert the frequency and mode code back,
 * mirroring the kHz and ModeToCabrillo steps of the export.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Hamradio;
using Hamradio.Common;
using Hamradio.Enums;
using Hamradio.Interfaces;
using FDLog.Interfaces;
using System.Windows.Forms;
using FDLog.Entities;
using System.Text.RegularExpressions;

namespace FDLog.IO
{
    public class Cabrillo:ICabrillo
    {
        private ILog m_Log = null;
        /// <summary>
        /// Column width that the own call, the worked call and the operator are padded to, so that
        /// QSO lines line up.
        /// </summary>
        private int m_callLength = 13;
        private ICallsignFactory m_factory = null;
        private IFDLogSettings m_FDLogSettings = null;

        public Cabrillo(ILog Log, IFDLogSettings fDLogSettings, ICallsignFactory factory)
        {
            m_Log = Log;
            m_FDLogSettings = fDLogSettings;
            m_factory = factory;
        }

        public StringBuilder StyrDanCabrillo()
        {
           
            StringBuilder sb = new StringBuilder();
            WriteStartOfLog(sb);
            WriteCallsign(sb);
            WriteCategory(sb);
            WriteClaimedScore(sb);
            WriteClub(sb);
            WriteContest(sb);
            WriteCreatedBy(sb);
            WriteName(sb);
            WriteAddress(sb);
            OffTime(sb);
            SoapBox(sb);
            // Contacts are written in the order GetAllQSOs returns them, whereas the ADIF export
            // asks for them sorted.
            foreach (IQSO qso in m_Log.GetAllQSOs())
            {
                WriteQso(sb, qso);
            }
            WriteEndOfLog(sb);

            return sb;
        }
        private void WriteStartOfLog(StringBuilder sb)
        {
            sb.AppendLine("START-OF-LOG: 2.0");
        }
        private void WriteEndOfLog(StringBuilder sb)
        {
            sb.AppendLine("END-OF-LOG:");
        }
        private void WriteCallsign(StringBuilder sb)
        {
            sb.AppendLine("CALLSIGN: " + m_FDLogSettings.Call);
        }
        private void WriteCategory(StringBuilder sb)
        {
            sb.Append("CATEGORY: ");

            sb.Append("SINGLE-OP");
            // The category line is fixed text and ends with a trailing space, giving "CATEGORY:
            // SINGLE-OP 80m ".
            sb.Append(" ");
            sb.Append("80m");
            sb.Append(" ");
            sb.AppendLine();
        }
        private void WriteClaimedScore(StringBuilder sb)
        {
            // The claimed score is the log's running total, read at the moment the text is built.
            sb.AppendLine("CLAIMED-SCORE: " + m_Log.TotalSum.ToString());
        }
        private void WriteClub(StringBuilder sb)
        {
            // The club line repeats the station call from the settings.
            sb.AppendLine("CLUB: " + m_FDLogSettings.Call);
        }
        private void WriteContest(StringBuilder sb)
        {
            sb.AppendLine("CONTEST: Field Day");
        }
        private void WriteCreatedBy(StringBuilder sb)
        {
            // Product name and version come from the assembly attributes of the running
            // application.
            sb.AppendLine("CREATED-BY: " + Application.ProductName + " " + Application.ProductVersion);
        }
        private void WriteName(StringBuilder sb)
        {
            sb.AppendLine("NAME: ");
        }
        private void WriteAddress(StringBuilder sb)
        {
            // Every non-empty piece split off at "\n" is written as its own "ADDRESS:" line.
            string[] delimiter = new string[] { "\n" };
            string[] lines = new string[6];
            lines = (string.Empty).Split(delimiter, StringSplitOptions.RemoveEmptyEntries);
            foreach (string line in lines)
            {
                if (line != string.Empty)
                {
                    sb.Append("ADDRESS: ");
                    sb.AppendLine(line);
                }
            }
        }
        private void OffTime(StringBuilder sb)
        {
        }
        private void SoapBox(StringBuilder sb)
        {
        }
        private void WriteQso(StringBuilder sb, IQSO qso)
        {
           
            sb.AppendLine(QsoToCabrillo(qso));
        }
        public string QsoToCabrillo(IQSO qso)
        {
            StringBuilder sb = new StringBuilder();
            sb.Length = 0;
            sb.Append("QSO: ");
            // The frequency column is the band's kHz value from Utils.GetkHz, right-aligned in
            // five characters.
            sb.Append(Hamradio.Common.Utils.GetkHz(qso.Band).ToString().PadLeft(5));
            sb.Append(" ");
            sb.Append(ModeToCabrillo(qso.Mode));
            sb.Append(" ");
            // Date with dashes, a space, then four-digit UTC time without seconds, e.g.
            // "2024-06-22 1430".
            sb.Append(qso.UTC.ToString("yyyy-MM-dd HHmm"));
            sb.Append(" ");
            // The sent side comes first: own call from settings, sent report and sent serial. The
            // received side follows, starting with the worked call.
            sb.Append(m_FDLogSettings.Call.PadRight(m_callLength));
            sb.Append(" ");
            sb.Append((qso.SendtRST).ToString().PadRight(3));
            sb.Append(" ");
            // Serials are right-aligned in five characters, so 7 becomes "    7".
            sb.Append(qso.SendtNr.ToString().PadLeft(5));
            sb.Append(" ");
            sb.Append(qso.Call.ToString().PadRight(m_callLength));
            sb.Append(" ");
            sb.Append((qso.ModtRST).ToString().PadRight(3));
            sb.Append(" ");
            sb.Append(qso.ModtNr.ToString().PadLeft(5));
            sb.Append(" ");
            sb.Append(qso.Operatør.PadRight(m_callLength));
            sb.Append(" ");
            return sb.ToString();
        }

        public static string ModeToCabrillo(ModeType mode)
        {
            // Maps each mode to the two-character code used in the QSO line; undefined or unlisted
            // modes give "??".
            switch(mode)
            {
                case ModeType.UNKNOWN:
                    return "??";
                case ModeType.CW:
                    return "CW";
                case ModeType.SSB:
                    return "PH";
                case ModeType.FM:
                    return "FM";
                case ModeType.PSK31:
                    return "P3";
                case ModeType.RTTY:
                    return "RY";
                case ModeType.HELL:
                    return "HL";
                case ModeType.AM:
                    return "AM";
                case ModeType.DIGI:
                    return "DG";
                case ModeType.FSK441:
                    return "F8";
                case ModeType.FT8:
                    return "F4";
                case ModeType.FT4:
                    return "F4";
                default: 
                    return "??";
            }
        }
        public static string ModeGroupToCabrillo(ModeGroup modeGroup)
        {
            // Maps a mode group to a Cabrillo code: the RTTY group is written as DG, and any group
            // not listed gives an empty string.
            switch(modeGroup)
            {
                case ModeGroup.SSB:
                    return "PH";
                case ModeGroup.CW:
                    return "CW";
                case ModeGroup.DIGI:
                    return "DG";
                default:
                    return string.Empty;
            }
        }

        public List<IQSO> Import(string input)
        {
            List<IQSO> result = new List<IQSO>();
            RegexOptions options = RegexOptions.Multiline | RegexOptions.IgnoreCase |
                  RegexOptions.IgnorePatternWhitespace | RegexOptions.CultureInvariant;
            result.Clear();
            IQSO qso = null;
            string pattern = @"(?<qso>QSO:.*)";
            // With Multiline, ".*" runs from "QSO:" to the end of that line, so each match holds
            // one contact. Case is ignored, so "qso:" lines count too.
            foreach (Match match in Regex.Matches(input, pattern, options))
            {
                if (match.Value.ToUpper().Contains("QSO:"))
                {
                    qso = this.CabrilloToQSO(match.Value);
                    result.Add(qso);
                }
            }
            return result;


        }
        public IQSO CabrilloToQSO(string cabrillo)
        {
            // Columns are read in export order: frequency, two-character mode, date, time, own
            // call, sent report and serial, worked call, received report and serial, operator. Between mode
            // and date, and between date and time, exactly one whitespace character is allowed;
            // the other columns allow several. Calls may hold letters including Æ, Ø and Å,
            // digits, slashes and commas.
            string s1 = @"QSO:\s+(?<freq>\d+)\s+(?<mo>\w{2})\s(?<date>\d{4}-\d{2}-\d{2})\s(?<time>\d{4})\s+(?<mycall>[A-Z,Æ,Ø,Å,0-9,\/]+)\s+(?<sendtrst>\d{2,3})\s+(?<sendtnr>\d+)\s+(?<hiscall>[A-Z,Æ,Ø,Å,0-9,\/]+)\s+(?<modtrst>\d{2,3})\s+(?<modtnr>\d+)\s+(?<opr>[A-Z,Æ,Ø,Å,0-9,\/]*)";
            IQSO qso = new QSO();
            RegexOptions options = RegexOptions.IgnorePatternWhitespace | RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant;

            System.Text.RegularExpressions.Regex regex = new Regex(s1, options);
            System.Text.RegularExpressions.MatchCollection matches = regex.Matches(cabrillo);
            // A line that does not fit the pattern returns a QSO holding only its default values,
            // not null.
            if (matches.Count > 0)
            {
                string freq_str = matches[0].Groups["freq"].Value;
                int freq = 0;
                // An unparsable frequency leaves 0, which GetBandType maps to BandUndefined.
                int.TryParse(freq_str, out freq);
                qso.Band = GetBandType(freq);
                string mode = matches[0].Groups["mo"].Value;
                qso.Mode = CabrilloToModeType(mode);
                string dato = matches[0].Groups["date"].Value;
                string time = matches[0].Groups["time"].Value;
                string mycall = matches[0].Groups["mycall"].Value;
                string sendtrst = matches[0].Groups["sendtrst"].Value;
                string sendtnr = matches[0].Groups["sendtnr"].Value;
                string hiscall = matches[0].Groups["hiscall"].Value;
                string modtrst = matches[0].Groups["modtrst"].Value;
                string modtnr = matches[0].Groups["modtnr"].Value;
                string opr = matches[0].Groups["opr"].Value;

                // Date and time are cut at fixed positions that the pattern guarantees:
                // "2024-06-22" gives 2024, 6 and 22, and "1430" gives 14 and 30. Seconds are set
                // to 0 and the result is marked UTC. A month of 13 still passes the pattern but
                // makes the DateTime constructor throw, and nothing here catches it.
                int YYYY = int.Parse(dato.Substring(0, 4));
                int MM = int.Parse(dato.Substring(5, 2));
                int DD = int.Parse(dato.Substring(8, 2));
                int HH = int.Parse(time.Substring(0, 2));
                int mm = int.Parse(time.Substring(2, 2));
                qso.UTC = new DateTime(YYYY, MM, DD, HH, mm, 0, DateTimeKind.Utc);
                qso.SendtRST = new RST(sendtrst, qso.Mode);
                int seqnr = 0;
                // The pattern only admits digits, so TryParse fails only when the number exceeds
                // the int range, and the serial then keeps its default.
                if (int.TryParse(sendtnr.Trim(), out seqnr))
                {
                    qso.SendtNr = seqnr;
                }
                // The worked call is turned into a callsign object through the factory.
                qso.Call = m_factory.GetCallsign(hiscall);
                qso.ModtRST = new RST(modtrst, qso.Mode);
                if (int.TryParse(modtnr.Trim(), out seqnr))
                {
                    qso.ModtNr = seqnr;
                }
                qso.Operatør = opr;
            }
            return qso;

        }

        /// <summary>
        /// Uses exact, case-sensitive comparison. A lowercase code such as "ph", which the
        /// case-insensitive pattern accepts, therefore becomes ModeUndefined, and so does any
        /// unknown code.
        /// </summary>
        public static ModeType CabrilloToModeType(string mo)
        {
            if (mo == "PH")
            {
                return ModeType.SSB;
            }
            else if (mo == "CW")
            {
                return ModeType.CW;
            }
            else if (mo == "DG")
            {
                return ModeType.DIGI;
            }
            else if (mo == "RY")
            {
                return ModeType.RTTY;
            }
            else if (mo == "FM")
            {
                return ModeType.FM;
            }
            else if (mo == "AM")
            {
                return ModeType.AM;
            }
            else if (mo == "HL")
            {
                return ModeType.HELL;
            }
            else if (mo == "P3")
            {
                return ModeType.PSK31;
            }
            else if (mo == "F8")
            {
                return ModeType.FSK441;
            }
            else if (mo == "F4")
            {
                return ModeType.FT8;
            }
            else
            {
                return ModeType.UNKNOWN;
            }
        }
        /// <summary>
        /// Frequencies are in kHz and each range includes both ends: 3525 gives b80m and 14025
        /// gives b20m. 3900 or 1800 fall outside every range and give BandUndefined, as does any
        /// frequency above 29700.
        /// </summary>
        public static BandType GetBandType(int freq)
        {
            if (freq >= 1810 && freq <= 2000)
            {
                return BandType.b160m;
            }
            else if (freq >= 3500 && freq <= 3800)
            {
                return BandType.b80m;
            }
            else if (freq >= 5250 && freq <= 5450)
            {
                return BandType.b60m;
            }
            else if (freq >= 7000 && freq <= 7200)
            {
                return BandType.b40m;
            }
            else if (freq >= 10100 && freq <= 10150)
            {
                return BandType.b30m;
            }
            else if (freq >= 14000 && freq <= 14350)
            {
                return BandType.b20m;
            }
            else if (freq >= 18068 && freq <= 18168)
            {
                return BandType.b17m;
            }
            else if (freq >= 21000 && freq <= 21450)
            {
                return BandType.b15m;
            }
            else if (freq >= 24890 && freq <= 24990)
            {
                return BandType.b12m;
            }
            else if (freq >= 28000 && freq <= 29700)
            {
                return BandType.b10m;
            }
            else
            {
                return BandType.UNKNOWN;
            }
        }
    }
}
