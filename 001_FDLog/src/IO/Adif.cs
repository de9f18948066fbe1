/*
 * Converts the contest log to ADIF text and back. StyrDanAdif writes the header once, then one
 * record per contact, taking the contacts from the log in sorted order. Every value passes through
 * GetField, which adds its tag and length. Import goes the other way: it cuts the text into
 * records that end in <EOR>. QsoFromAdif then fills a new QSO from each record by searching it for
 * single tags with the static GetRegex helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Hamradio.Interfaces;
using FDLog.Interfaces;
using Hamradio;
using Hamradio.Enums;
using FDLog.Entities;
namespace FDLog.IO
{
    /// <summary>
    /// Denne klasse genernerer en streng i ADIF format, som indeholder alle modtagede qso'er
    /// </summary>
    public class Adif
    {
        private ILog m_Log = null;
        private IFDLogSettings m_FDLogSettings = null;
        /// <summary>
        /// Turns the call text found in an imported record into the callsign object stored on the
        /// QSO.
        /// </summary>
        private ICallsignFactory m_CallsignFactory = null;
 
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="log"></param>
        public Adif(ILog log,IFDLogSettings fDLogSettings,ICallsignFactory callsignFactory)
        {
            m_Log = log;
            m_FDLogSettings = fDLogSettings;
            m_CallsignFactory = callsignFactory;
        }
        /// <summary>
        /// Denne metode returnere en strengbuilder med alle QSO'er i ADIF format.
        /// Først bliver loghovedet skrevet
        /// Og til sidst bliver QSO'erne skrevet
        /// </summary>
        /// <returns>Stringbuiler med adfil data</returns>
        public StringBuilder StyrDanAdif(string version)
        {
            
            // Any exception from the header, a QSO or the log is shown in a message box, and the
            // method then returns null, so a caller must check for null before writing the result.
            try
            {
                StringBuilder sb = new StringBuilder();
                this.WriteLogHeader(version,sb);
                foreach (IQSO qso in m_Log.GetAllQSOsSorted())
                {
                    this.WriteQso(qso, sb);
                } 
                return sb;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }
        }

        public void WriteLogHeader(string version,StringBuilder sb)
        {
            
            sb.Append(GetLogHeader(version));
        }

        public string GetLogHeader(string version)
        {
            StringBuilder sb = new StringBuilder();
            sb.Length = 0;
            // Version "1.0" gets no header at all, not even <EOH>, so the output then starts
            // directly with the first record.
            if (version != "1.0")
            {
                sb.AppendLine("Genereret af N0CALL's Logprogram (C# Rev 3.0)");                
                // Append rather than AppendLine keeps <EOH> on the same line as the field, giving
                // "<CONTEST_ID:5>FDLog<EOH>".
                sb.Append(GetField("CONTEST_ID", "FDLog"));

                sb.AppendLine("<EOH>");
            }
            return sb.ToString();
        }

        public void WriteQso(IQSO qso, StringBuilder sb)
        {
           
            sb.AppendLine(GetQso(qso));
        }
        public string GetQso(IQSO qso)
        {
            StringBuilder sb = new StringBuilder();
            // A null contact yields an empty string, which WriteQso still turns into a blank line.
            if (qso == null) return string.Empty;
            sb.Length = 0;
            sb.Append(GetField("QSO_DATE", qso.UTC.Date.ToString("yyyyMMdd")));
            sb.Append(GetField("TIME_ON", qso.UTC.ToString("HHmmss")));
            // The band enum name carries a leading 'b' that ADIF does not use, so b80m is written
            // as "80m". The import adds the 'b' back before parsing.
            sb.Append(GetField("BAND", qso.Band.ToString().TrimStart(new char[] { 'b' })));
            sb.Append(GetField("MODE", qso.Mode.ToString()));
            if (qso.Mode == ModeType.FT4)
            {
                sb.Append(GetField("SUBMODE", "FT4"));
            }
            sb.Append(GetField("CALL", qso.Call.Call));
            sb.Append(GetField("RST_SENT", qso.SendtRST.Rst));
            sb.Append(GetField("STX", qso.SendtNr.ToString()));
            sb.Append(GetField("RST_RCVD", qso.ModtRST.Rst));
            sb.Append(GetField("SRX", qso.ModtNr.ToString()));
            sb.Append(GetField("POINTS", qso.Point.ToString()));
            // MULT is only written for contacts that count as multipliers, and its value is the
            // WPX prefix of the worked call.
            if (qso.ErMultiplier)
            {
                sb.Append(GetField("MULT", qso.Call.WpxPfx));
            }           
            sb.Append(GetField("OPERATOR", qso.Operatør));
            // All fields of one contact stay on one line and the record closes with <EOR>; the
            // line break comes from WriteQso.
            sb.Append("<EOR>");
        
                return sb.ToString();
        }
        /// <summary>
        /// Denne metode returnere ADIF feltet. F.eks. <NAVN:LÆNGDE>VALUE
        /// </summary>
        /// <param name="name">Navn</param>
        /// <param name="value">Værdi</param>
        /// <returns>Streng</returns>
        public string GetField(string name, string value)
        {
            StringBuilder sb = new StringBuilder();
            // A null value returns an empty string, so the whole field, tag included, is left out
            // rather than written with length zero.
            if (value == null) return string.Empty;
            sb.Length = 0;
            sb.Append("<" + name.ToUpper() + ":");
            // The length is the number of characters in the value; for example GetField("band",
            // "80m") gives "<BAND:3>80m".
            sb.Append(value.Length.ToString());
            sb.Append(">");
            sb.Append(value);
            return sb.ToString();
        }
        public string GetMultilineField(string name, string value)
        {
            StringBuilder sb = new StringBuilder();
            if (value == null) return string.Empty;
            string[] lines = SplitMultilineField(value);
            foreach (string line in lines)
            {
                sb.AppendLine(GetField(name,line));
            }
            return sb.ToString();
        }
        public string[] SplitMultilineField(string value)
        {
            string[] delimiter = new string[] { Environment.NewLine };
            // Splits on Environment.NewLine and drops empty pieces, so blank lines in the value
            // produce no fields.
            return value.Split(delimiter,StringSplitOptions.RemoveEmptyEntries);
        }

        public List<IQSO> Import(string input)
        {
            List<IQSO> result = new List<IQSO>();
            RegexOptions options = RegexOptions.Multiline | RegexOptions.IgnoreCase |
                  RegexOptions.IgnorePatternWhitespace | RegexOptions.CultureInvariant;
            result.Clear();
            IQSO qso = null;
            string pattern = @"(?<qso>.*<EOR>)"; 
            // Removing every line break puts the whole file on one line, and adding a newline after
            // each <EOR>, in any case, then gives one record per line. Since '.' stops at a newline,
            // each match is exactly one record. Any header text lands at the front of the first
            // match, which does no harm because fields are found by tag.
            foreach (Match match in Regex.Matches(Regex.Replace(input.Replace("\r\n","").Replace("\n",""), "<EOR>", "<EOR>\n", options), pattern, options))
            {
                // Matches without a CALL field are skipped; a record whose parse fails still adds
                // null to the list.
                if (match.Value.ToUpper().Contains("CALL:"))
                {
                    qso = this.QsoFromAdif(match.Value);
                    result.Add(qso);
                }
            }
            return result;

        }
         
        public IQSO QsoFromAdif(string qsostring)
        {
           
            try
            {
                IQSO _qso = new QSO();
                RegexOptions options = RegexOptions.IgnoreCase |
                    RegexOptions.IgnorePatternWhitespace | RegexOptions.CultureInvariant;
                var _rexCall = GetRegexCall(qsostring, options);
                    _qso.Call = m_CallsignFactory.GetCallsign(_rexCall);
          
                var _rexQsoDate = GetRegexQso_Date(qsostring, options);
                var _rexTimeOn = GetRegexTime_On(qsostring, options);
                DateTime _dt;
                // Date and time are joined and must form exactly 14 digits, e.g. "20240622" +
                // "143015"; a time of hours and minutes only gets 00 seconds. If parsing fails, UTC
                // keeps the value the new QSO started with.
                bool success = DateTime.TryParseExact(_rexQsoDate + _rexTimeOn.PadRight(6, '0'), "yyyyMMddHHmmss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out _dt);
                if (success)
                {
                    _qso.UTC = _dt;
                }
                var _rexMode = GetRegexMode(qsostring, options);
                // Enum.Parse needs the text to name a ModeType member, in any case. An unknown or
                // missing mode throws, which leads to the catch below and a null result.
                _qso.Mode = (ModeType)Enum.Parse(typeof(ModeType), _rexMode, true);
                var _rexBand = GetRegexBand(qsostring, options);
                // The band value is lowercased and prefixed, so "80M" becomes "b80m". A missing
                // band gives just "b", which throws.
                _qso.Band = (BandType)Enum.Parse(typeof(BandType), "b" + _rexBand.ToLower());
                var _rexRstSent = GetRegexRst_Sent(qsostring, options);
                // A missing or empty report falls back to 59 for SSB and to 599 for every other
                // mode.
                if (_rexRstSent.Length == 0)
                {
                    _rexRstSent = (_qso.Mode == ModeType.SSB) ? "59" : "599";              
                }
                _qso.SendtRST = new RST(_rexRstSent, _qso.Mode);
                var _rexStx = GetRegexSTX(qsostring, options);
                // A missing or non-numeric STX leaves the sent serial at 0.
                success = int.TryParse(_rexStx, out int result);
                if (success)
                {
                    _qso.SendtNr = result;
                }
                else
                {
                    _qso.SendtNr = 0;
                }
                var _rexRstRcvd = GetRegexRst_Rcvd(qsostring, options);
                if (_rexRstRcvd.Length == 0)
                {
                    _rexRstRcvd = (_qso.Mode == ModeType.SSB) ? "59" : "599";                    
                }
                _qso.ModtRST = new RST(_rexRstRcvd, _qso.Mode);
                var _rexSrx = GetRegexSRX(qsostring, options);
                success = int.TryParse(_rexSrx, out int seqnr);
                if (success)
                {
                    _qso.ModtNr = seqnr;
                }
                else
                {
                    _qso.ModtNr = 0;
                }
                var _rexOperator = GetRegexOperator(qsostring, options);
                _qso.Operatør = _rexOperator;
                return _qso;
            }
            catch (Exception ex)
            {

                System.Windows.Forms.MessageBox.Show(ex.Message, "ADIF import");            
            }
            return null;
        }

        public static string GetRegexCall(string qsostring, RegexOptions options)
        {
            // The length in the tag is matched but not used: the value is taken as the run of
            // letters, digits and slashes after the tag. A record without the tag gives an empty
            // string, because the group value of a failed match is empty.
            string value = @"<call:\d+>(?<call>([A-Z\/0-9]+))";
            Match match = Regex.Match(qsostring, value, options);
            return match.Groups["call"].Value;
        }
        public static string GetRegexQso_Date(string qsostring, RegexOptions options)
        {
            // Accepts any run of digits, including none, so an empty date field returns an empty
            // string.
            string value = @"<qso_date:\d+>(?<qso_date>\d*)";
            Match match = Regex.Match(qsostring, value, options);
            return match.Groups["qso_date"].Value;
        }
        public static string GetRegexTime_On(string qsostring, RegexOptions options)
        {
            string value = @"<time_on:\d+>(?<time_on>\d*)";
            Match match = Regex.Match(qsostring, value, options);
            return match.Groups["time_on"].Value;
        }
        public static string GetRegexMode(string qsostring, RegexOptions options)
        {
            string value = @"<mode:\d+>(?<mode>([A-Z0-9]+))";
            Match match = Regex.Match(qsostring, value, options);
            return match.Groups["mode"].Value; 
        }
        public static string GetRegexBand(string qsostring, RegexOptions options)
        {
            // Only digits followed by "m" match, so "20m" gives "20m" while a value such as "70cm"
            // gives an empty string.
            string value = @"<band:\d+>(?<band>\d+m)";
            Match match = Regex.Match(qsostring, value, options);
            return match.Groups["band"].Value;
        }
        public static string GetRegexRst_Sent(string qsostring, RegexOptions options)
        {
            string value = @"<rst_sent:\d+>(?<rst_sent>\d*)";
            Match match = Regex.Match(qsostring, value, options);
            return match.Groups["rst_sent"].Value ?? string.Empty;
        }
        public static string GetRegexSTX(string qsostring, RegexOptions options)
        {
            string value = @"<STX:\d+>(?<STX>\d*)";
            Match match = Regex.Match(qsostring, value, options);
            return match.Groups["STX"].Value ?? string.Empty;
        }
        public static string GetRegexRst_Rcvd(string qsostring, RegexOptions options)
        {
            string value = @"<rst_rcvd:\d+>(?<rst_rcvd>\d*)";
            Match match = Regex.Match(qsostring, value, options);
            return match.Groups["rst_rcvd"].Value ?? string.Empty;
        }
        public static string GetRegexSRX(string qsostring, RegexOptions options)
        {
            string value = @"<SRX:\d+>(?<SRX>\d*)";
            Match match = Regex.Match(qsostring, value, options);
            return match.Groups["SRX"].Value ?? string.Empty;
        }
        public static string GetRegexOperator(string qsostring, RegexOptions options)
        {
            string value = @"<OPERATOR:\d+>(?<OPERATOR>([A-Z\/0-9]+))";
            Match match = Regex.Match(qsostring, value, options);
            return match.Groups["OPERATOR"].Value ?? string.Empty;
        }
      
        /// <summary>
        /// errorMessage is written only when validation fails, and a true result leaves it
        /// unchanged. A contact passes when it has a callsign object that reports itself valid.
        /// </summary>
        public bool ValidateQSO(IQSO qso, ref string errorMessage)
        {
            
            if (qso.Call == null)
            {
                errorMessage = "Call ikke fundet.";
                return false;
            }
            if (!qso.Call.ErValid)
            {
                errorMessage = "Call er ikke validt.";
                return false;
            }
            return true;
        }
    }
}
