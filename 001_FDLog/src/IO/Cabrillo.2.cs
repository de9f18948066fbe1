/*
 * Converts between the program's QSO log and the Cabrillo text format in both directions.
 * StyrDanCabrillo writes the header tags in a fixed order into one StringBuilder, then one line
 * per logged QSO built by QsoToCabrillo, then the END-OF-LOG tag, and hands the builder back to
 * the caller. Import goes the other way: it picks every line beginning with QSO: out of the text
 * and turns each one into a QSO through CabrilloToQSO. CabrilloToQSO maps the frequency to a band
 * with GetBandType and the mode code with CabrilloToModeType. The station call and the score come
 * from the settings and log objects given to the constructor.
 */
using FDLog.Entities;
using FDLog.Interfaces;
using Hamradio;
using Hamradio.Common;
using Hamradio.Enums;
using Hamradio.Interfaces;
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace FDLog.IO
{
    /// <summary>
    /// Import/export til Cabrillo format
    /// </summary>
    public class Cabrillo : ICabrillo
    {
        #region Private felter

        private ILog m_Log = null;
        /// <summary>
        /// Column width for the three callsign fields of a QSO line; PadRight only pads, so a
        /// longer call widens its column instead of being cut.
        /// </summary>
        private int m_callLength = 13;
        /// <summary>
        /// Turns the worked callsign text read back in CabrilloToQSO into a callsign object.
        /// </summary>
        private ICallsignFactory m_factory = new CallsignFactory();
        private IFDLogSettings m_FDLogSettings = null;

        #endregion

        #region Public metoder

        /// <summary>
        /// Both arguments are kept and read later: the log supplies the QSOs and TotalSum, and the
        /// settings supply the own call used in the header and in every QSO line.
        /// </summary>
        public Cabrillo(ILog Log, IFDLogSettings fDLogSettings)
        {
            m_Log = Log;
            m_FDLogSettings = fDLogSettings;
        }

        /// <summary>
        /// LoggenFormat sættes i settings
        /// </summary>
        /// <returns>Log formatet i en string</returns>
        public StringBuilder StyrDanCabrillo()
        {
            // Header tags are appended before any QSO line and END-OF-LOG comes last, because the
            // Cabrillo format expects the QSO: lines between START-OF-LOG and END-OF-LOG.
            StringBuilder sb = new StringBuilder();

            //skrivLoggenHeader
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

            //skrivLoggen
            foreach (IQSO qso in m_Log.GetAllQSOs())
            {
                // QSOs are written in the order GetAllQSOs yields them; no sorting happens here.
                WriteQso(sb, qso);
            }
            WriteEndOfLog(sb);

            return sb;
        }

        /// <summary>
        /// Skriv check log for Cabrillo
        /// </summary>
        /// <returns>Check log for Cabrillo</returns>
        public string QsoToCabrillo(IQSO qso)
        {
            // Fields are joined by single spaces in fixed columns: frequency right-aligned in 5,
            // mode code, date and time, own call padded to 13, sent RST padded to 3, sent number
            // right-aligned in 5, then the worked call, received RST and received number laid out
            // the same way, and finally the operator. A trailing space ends the text, and no line
            // break is added.
            StringBuilder sb = new StringBuilder();
            sb.Length = 0;
            sb.Append("QSO: ");
            sb.Append(Utils.GetkHz(qso.Band).ToString().PadLeft(5));
            sb.Append(" ");
            sb.Append(ModeToCabrillo(qso.Mode));
            sb.Append(" ");
            // Exactly one space separates mode, date and time, matching the single \s that the
            // import pattern in CabrilloToQSO requires between those fields.
            sb.Append(qso.UTC.ToString("yyyy-MM-dd HHmm"));
            sb.Append(" ");
            sb.Append(m_FDLogSettings.Call.PadRight(m_callLength));
            sb.Append(" ");
            sb.Append(qso.SendtRST.ToString().PadRight(3));
            sb.Append(" ");
            sb.Append(qso.SendtNr.ToString().PadLeft(5));
            sb.Append(" ");
            sb.Append(qso.Call.ToString().PadRight(m_callLength));
            sb.Append(" ");
            sb.Append(qso.ModtRST.ToString().PadRight(3));
            sb.Append(" ");
            sb.Append(qso.ModtNr.ToString().PadLeft(5));
            sb.Append(" ");
            sb.Append(qso.Operatør.PadRight(m_callLength));
            sb.Append(" ");

            return sb.ToString();
        }

        /// <summary>
        /// Cabrillo specifikt Mode type kode
        /// </summary>
        /// <param name="mode"></param>
        /// <returns>Modetype string til Cabrillo</returns>
        public static string ModeToCabrillo(ModeType mode)
        {
            // Each known mode gets a two-character code. mNULL and any unlisted value both give
            // '??', which CabrilloToModeType turns back into mNULL.
            switch (mode)
            {
                case ModeType.mNULL:
                    return "??";

                case ModeType.CW:
                    return "CW";

                case ModeType.SSB:
                    return "PH";

                case ModeType.FM:
                    return "FM";

                case ModeType.PSK:
                    return "P3";

                case ModeType.RTTY:
                    return "RY";

                case ModeType.HELL:
                    return "HL";

                case ModeType.AM:
                    return "AM";

                case ModeType.DIG:
                    return "DG";

                default:
                    return "??";
            }
        }

        /// <summary>
        /// Cabrillo specifikt modeType string til modegroup
        /// </summary>
        /// <param name="modeGroup"></param>
        /// <returns>modeGroup string til Cabrillo</returns>
        public static string ModeGroupToCabrillo(ModeGroup modeGroup)
        {
            // Only the three listed groups have a code; any other value yields an empty string.
            switch (modeGroup)
            {
                case ModeGroup.PHONE:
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
            List<IQSO> qsoListe = new List<IQSO>();
            // Multiline makes '.' stop at each line break, so every match runs from QSO: to the
            // end of its own line. IgnoreCase also accepts a lower-case 'qso:'.
            RegexOptions options = RegexOptions.Multiline |
                RegexOptions.IgnorePatternWhitespace |
                RegexOptions.IgnoreCase | RegexOptions.CultureInvariant;
            qsoListe.Clear();
            IQSO qso = null;
            string matchString = @"(?<qso>QSO:.*)";

            foreach (Match m in Regex.Matches(input, matchString, options))
            {
                // Upper-casing makes this test agree with the case-insensitive pattern, so lines
                // starting with lower-case 'qso:' are kept too.
                if (m.Value.ToUpper().Contains("QSO:"))
                {
                    // A line that the detailed pattern cannot read still adds a QSO with default
                    // values, so the list gets one entry per matched QSO: line.
                    qso = CabrilloToQSO(m.Value);
                    qsoListe.Add(qso);
                }
            }
            return qsoListe;
        }

        /// <summary>
        /// Udtrækker felter fra cabrillo strengen og laver et QSO objekt
        /// </summary>
        /// <param name="cabrillo">String som indeholder cabrillo output</param>
        /// <returns>indsætter aflæste i adif felterne og lapper resten ind i QSO objektet</returns>
        public IQSO CabrilloToQSO(string cabrillo)
        {
            // The named groups follow the field order that QsoToCabrillo writes. RST must have two
            // or three digits. The operator group may be empty, so a line with no operator still
            // matches.
            string pattern = @"QSO:\s+(?<freq>\d+)\s+(?<mo>\w{2})\s(?<date>\d{4}-\d{2}-\d{2})\s(?<time>\d{4})\s+(?<mycall>[A-Z,Æ,Ø,Å,0-9,\/]+)\s+(?<sendtrst>\d{2,3})\s+(?<sendtnr>\d+)\s+(?<hiscall>[A-Z,Æ,Ø,Å,0-9,\/]+)\s+(?<modtrst>\d{2,3})\s+(?<modtnr>\d+)\s+(?<opr>[A-Z,Æ,Ø,Å,0-9,\/]*)";

            IQSO qso = new QSO();

            RegexOptions options = RegexOptions.IgnoreCase | RegexOptions.IgnorePatternWhitespace |
                RegexOptions.CultureInvariant | RegexOptions.Compiled;
            Regex r = new Regex(pattern, options);

            MatchCollection m = r.Matches(cabrillo);
            // With no match, the new QSO is returned untouched with its default values.
            if (m.Count > 0)
            {
                string freq = m[0].Groups["freq"].Value;


                // A failed parse leaves kHz at 0, which GetBandType maps to bNULL.
                int.TryParse(freq, out int kHz);
                qso.Band = GetBandType(kHz);

                string mo = m[0].Groups["mo"].Value;
                qso.Mode = CabrilloToModeType(mo);

                string date = m[0].Groups["date"].Value;
                string time = m[0].Groups["time"].Value;
                string mycall = m[0].Groups["mycall"].Value;
                string sendtrst = m[0].Groups["sendtrst"].Value;
                string sendtnr = m[0].Groups["sendtnr"].Value;
                string hiscall = m[0].Groups["hiscall"].Value;
                string modtrst = m[0].Groups["modtrst"].Value;
                string modtnr = m[0].Groups["modtnr"].Value;
                string opr = m[0].Groups["opr"].Value;

                // The pattern guarantees digits at these offsets, so int.Parse succeeds, but the
                // DateTime constructor still throws for an out-of-range value such as month 13.
                // For example, time '1405' gives hh 14 and mm 5.
                int year = int.Parse(date.Substring(0, 4));
                int month = int.Parse(date.Substring(5, 2));
                int day = int.Parse(date.Substring(8, 2));
                int hh = int.Parse(time.Substring(0, 2));
                int mm = int.Parse(time.Substring(2, 2));
                qso.UTC = new DateTime(year, month, day, hh, mm, 0, DateTimeKind.Utc);
                // Mode is set before the RST objects are created because both of them are built
                // from it.
                qso.SendtRST = new RST(sendtrst, qso.Mode);
                // The pattern guarantees digits, so this parse fails only for a number too large
                // for int, which leaves the QSO's default serial number in place.
                if (int.TryParse(sendtnr.Trim(), out int sentSnr))
                {
                    qso.SendtNr = sentSnr;
                }
                qso.Call = m_factory.GetCallsign(hiscall);
                qso.ModtRST = new RST(modtrst, qso.Mode);
                if (int.TryParse(modtnr.Trim(), out int modSnr))
                {
                    qso.ModtNr = modSnr;
                }
                qso.Operatør = opr;
            }

            return qso;
        }

        /// <summary>
        /// Modetype fundet via Cabrillo mode type kode
        /// </summary>
        /// <param name="mo"></param>
        /// <returns>Returnerer modetype udfra Cabrillo mode kode</returns>
        public static ModeType CabrilloToModeType(string mo)
        {
            // Comparisons are exact and case-sensitive, so any other string, including lower-case
            // codes, yields mNULL.
            if (mo == "PH") return ModeType.SSB;
            if (mo == "CW") return ModeType.CW;
            if (mo == "DG") return ModeType.DIG;
            if (mo == "RY") return ModeType.RTTY;
            if (mo == "FM") return ModeType.FM;
            if (mo == "AM") return ModeType.AM;
            if (mo == "HL") return ModeType.HELL;
            if (mo == "P3") return ModeType.PSK;
            return ModeType.mNULL;
        }

        /// <summary>
        /// Find Bandtype fra frekvens i kHz
        /// </summary>
        /// <param name="freq"></param>
        /// <returns>bandType</returns>
        public static BandType GetBandType(int freq)
        {
            //1810 kHz       b160m
            if (freq >= 1810 && freq <= 2000) return BandType.b160m;
            //3500 kHz       b80m
            if (freq >= 3500 && freq <= 3800) return BandType.b80m;
            //5250 kHz       b60m
            if (freq >= 5250 && freq <= 5450) return BandType.b60m;
            //7000 kHz       b40m
            if (freq >= 7000 && freq <= 7200) return BandType.b40m;
            //10100 kHz      b30m
            if (freq >= 10100 && freq <= 10150) return BandType.b30m;
            //14000 kHz      b20m
            if (freq >= 14000 && freq <= 14350) return BandType.b20m;
            //18068 kHz      b17m
            if (freq >= 18068 && freq <= 18168) return BandType.b17m;
            //21000 kHz      b15m
            if (freq >= 21000 && freq <= 21450) return BandType.b15m;
            //24890 kHz      b12m
            if (freq >= 24890 && freq <= 24990) return BandType.b12m;
            //28000 kHz      b10m
            if (freq >= 28000 && freq <= 29700) return BandType.b10m;
            // Each range is inclusive at both ends. A frequency outside all of them, such as 0
            // from a failed parse or 3900, returns bNULL.
            return BandType.bNULL;
        }
        #endregion

        #region Private metoder

        private void WriteStartOfLog(StringBuilder sb)
        {
            // This must be the first line of the log; StyrDanCabrillo calls it before every other
            // writer.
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
            sb.Append(" ");
            sb.Append("80m");
            sb.Append(" ");
            sb.AppendLine();
        }

        private void WriteClaimedScore(StringBuilder sb)
        {
            // The score is taken as it stands from the log's TotalSum.
            sb.AppendLine("CLAIMED-SCORE: " + m_Log.TotalSum.ToString());
        }

        private void WriteClub(StringBuilder sb)
        {
            // The CLUB tag reuses the station callsign from settings.
            sb.AppendLine("CLUB: " + m_FDLogSettings.Call);
        }

        private void WriteContest(StringBuilder sb)
        {
            sb.AppendLine("CONTEST: Field Day");
        }

        private void WriteCreatedBy(StringBuilder sb)
        {
            // Product name and version come from the running application's assembly attributes,
            // read through the WinForms Application class.
            sb.AppendLine("CREATED-BY: " + Application.ProductName + " " + Application.ProductVersion);
        }

        private void WriteName(StringBuilder sb)
        {
            sb.AppendLine("NAME: ");
        }

        private void WriteAddress(StringBuilder sb)
        {
            string[] separator = new string[] { "\n" };
            string[] linjer = string.Empty.Split(separator, StringSplitOptions.RemoveEmptyEntries);
            foreach (string linje in linjer)
            {
                if (linje != string.Empty)
                {
                    sb.Append("ADDRESS: ");
                    sb.AppendLine(linje);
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
            // Each QSO text from QsoToCabrillo gets its own line here, since QsoToCabrillo itself
            // adds no line break.
            sb.AppendLine(QsoToCabrillo(qso));
        }

        #endregion
    }
}
