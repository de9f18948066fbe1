using FDLog.Interfaces;
using FDLog.Entities;
using Hamradio;
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace FDLog.IO
{
    /// <summary>
    /// Denne klasse indlæser en eksisterende log/contest i FDLog's struktur
    /// </summary>
    public class Adif
    {
        private ILog m_Log = null;
        private IFDLogSettings m_FDLogSettings = null;

        /// <summary>
        /// Constructor for the ADIF handling class.
        /// </summary>
        /// <param name="log">A ILog instance.</param>
        /// <param name="fDLogSettings">The FDLogSettings instance.</param>
        public Adif(ILog log, IFDLogSettings fDLogSettings)
        {
            m_Log = log;
            m_FDLogSettings = fDLogSettings;
        }

        /// <summary>
        /// Method to create an ADIF file with all the logged QSO.
        /// </summary>
        /// <param name="version">Should be FDLog and the version info.</param>
        /// <returns></returns>
        public StringBuilder StyrDanAdif(string version)
        {
            try
            {
                StringBuilder sb = new StringBuilder();

                WriteLogHeader(version, sb);

                foreach(IQSO qso in m_Log.GetAllQSOs())
                {
                    WriteQso(qso, sb);
                }

                return sb;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Write ADIF Log Header to StringBuilder.
        /// </summary>
        /// <param name="version"></param>
        /// <param name="sb"></param>
        public void WriteLogHeader(string version, StringBuilder sb)
        {
            sb.Append(GetLogHeader(version));
        }

        /// <summary>
        /// Get the ADIF Log Header as string.
        /// </summary>
        /// <param name="version"></param>
        /// <returns></returns>
        public string GetLogHeader(string version)
        {
            StringBuilder sb = new StringBuilder();
            sb.Length = 0;

            if (version != "1.0")
            {
                sb.AppendLine("Genereret af LANMEMEX's Logprogram (C# Rev 3.0)");

                //skriver ADDRESS
                sb.AppendLine(GetMultilineField("ADDRESS", String.Empty));
                sb.AppendLine();

                //skriver CONTEST_ID
                sb.Append(GetField("CONTEST_ID", "FDLog"));
                sb.AppendLine("<EOH>");
                sb.AppendLine();
            }

            return sb.ToString();
        }

        /// <summary>
        /// Write a QSO to a StringBuilder.
        /// </summary>
        /// <param name="qso"></param>
        /// <param name="sb"></param>
        public void WriteQso(IQSO qso, StringBuilder sb)
        {
            sb.AppendLine(GetQso(qso));
        }

        /// <summary>
        /// Get a QSO as a string.
        /// </summary>
        /// <param name="qso"></param>
        /// <returns></returns>
        public string GetQso(IQSO qso)
        {
            StringBuilder sb = new StringBuilder();
            if (qso == null) return string.Empty;

            sb.Length = 0;
            sb.AppendLine(GetField("QSO_DATE", qso.UTC.Date.ToString("yyyyMMdd")));
            sb.AppendLine(GetField("TIME_ON", qso.UTC.ToString("HHmmss")));
            sb.AppendLine(GetField("BAND", qso.Band.ToString().TrimStart(new char[] { 'b' })));
            sb.AppendLine(GetField("MODE", qso.Mode.ToString()));
            sb.AppendLine(GetField("CALL", qso.Call.Call.ToString()));
            sb.AppendLine(GetField("RST_SENT", qso.SendtRST.Rst));
            sb.AppendLine(GetField("STX", qso.SendtNr.ToString()));
            sb.AppendLine(GetField("RST_RCVD", qso.ModtRST.Rst));
            sb.AppendLine(GetField("SRX", qso.ModtNr.ToString()));
            sb.AppendLine(GetField("POINTS", qso.Point.ToString()));
            if (qso.ErMultiplier)
            {
                sb.AppendLine(GetField("MULT", qso.Call.WpxPfx.ToString()));
            }
            sb.AppendLine(GetField("OPERATOR", qso.Operatør));
            sb.AppendLine("<EOR>");

            return sb.ToString();
        }

        /// <summary>
        /// Get a field name and value in ADIF form.
        /// </summary>
        /// <param name="name">A name for the field.</param>
        /// <param name="value">Any string that represents the field value.</param>
        /// <returns></returns>
        public string GetField(string name, string value)
        {
            StringBuilder sb = new StringBuilder();
            if(value == null) return string.Empty;

            sb.Length = 0;
            sb.Append("<" + name.ToUpper() + ":");
            sb.Append(value.Length.ToString());
            sb.Append(">");
            sb.Append(value);

            return sb.ToString();
        }

        /// <summary>
        /// Explicit multiline field printout.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public string GetMultilineField(string name, string value)
        {
            StringBuilder sb = new StringBuilder();
            if (value == null) return string.Empty;

            string[] values = SplitMultilineField(value);
            foreach (string s in values)
            {
                sb.AppendLine(GetField(name, s));
            }

            return sb.ToString();
        }

        /// <summary>
        /// Split a multiline field value into each line.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public string[] SplitMultilineField(string value)
        {
            string[] separator = new string[] { Environment.NewLine };
            string[] stringArray = new string[6];

            stringArray = value.Split(separator, StringSplitOptions.RemoveEmptyEntries);
            return stringArray;
        }

        /// <summary>
        /// Imports an ADIF document and returns a List of QSO's.
        /// </summary>
        /// <param name="input">The text from an ADIF document.</param>
        /// <returns></returns>
        public List<IQSO> Import(string input)
        {
            List<IQSO> lstQso = new List<IQSO>();

            RegexOptions options = RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.IgnorePatternWhitespace | RegexOptions.CultureInvariant;

            lstQso.Clear();
            IQSO qso = null;
            
            var regexQso = @"(?<qso>.*<EOR>)";

            foreach (Match m in Regex.Matches(Regex.Replace(input.Replace("\r\n", "").Replace("\n", ""), "<EOR>", "<EOR>\n", options), regexQso, options))
            {
                if(m.Value.ToUpper().Contains("CALL:"))
                {
                    qso = QsoFromAdif(m.Value);
                    lstQso.Add(qso);
                }
            }
            return lstQso;
        }

        /// <summary>
        /// Parse a string with one QSO to a QSO instance.
        /// </summary>
        /// <param name="qsostring"></param>
        /// <returns></returns>
        public IQSO QsoFromAdif(string qsostring)
        {
            IQSO qso = new QSO();

            RegexOptions options = RegexOptions.IgnoreCase | RegexOptions.IgnorePatternWhitespace | RegexOptions.CultureInvariant;

            //Call
            var regexCall = GetRegexCall(qsostring, options);
            CallsignFactory factory = new CallsignFactory();
            qso.Call = factory.GetCallsign(regexCall);

            var regexQso_date = GetRegexQso_Date(qsostring, options);
            var regexTime_on = GetRegexTime_On(qsostring, options);
            DateTime utc;
            bool ok = DateTime.TryParseExact(regexQso_date + regexTime_on.PadRight(6, '0'), "yyyyMMddHHmmss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeUniversal | System.Globalization.DateTimeStyles.AdjustToUniversal, out utc);
            if (ok)
            {
                qso.UTC = utc;
            }

            var regexMode = GetRegexMode(qsostring, options);
            Enum.TryParse(regexMode, true, out Hamradio.Enums.ModeType mode);
            qso.Mode = mode;

            var regexBand = GetRegexBand(qsostring, options);
            Enum.TryParse("b" + regexBand, true, out Hamradio.Enums.BandType band);
            qso.Band = band;

            var regexRst_sent = GetRegexRst_Sent(qsostring, options);
            qso.SendtRST = new Hamradio.RST(regexRst_sent, qso.Mode);

            var regexSTX = GetRegexSTX(qsostring, options);
            int.TryParse(regexSTX, out int stx);
            qso.SendtNr = stx;

            var regexRst_rcvd = GetRegexRst_Rcvd(qsostring, options);
            qso.ModtRST = new Hamradio.RST(regexRst_rcvd, qso.Mode);
            
            var regexSRX = GetRegexSRX(qsostring, options);
            int.TryParse(regexSRX, out int srx);
            qso.ModtNr = srx;

            var regexOp = GetRegexOperator(qsostring, options);
            qso.Operatør = regexOp;

            return qso;
        }

        //Call             <call:6>
        //Qso_Date         <qso_date:8>20140321
        //Time_On          <time_on:6>190455
        //Mode             <mode:5>PSK31
        //Band             <band:9>14.070 MHz
        //Rst_Sendt        <rst_sent:3>599
        //STX              <STX:4>4600
        //Rst_Rcvd         <rst_rcvd:3>599
        //SRX              <SRX:4>1383
        //Operator         <OPERATOR:0>

        /// <summary>
        /// Regex for finding the call sign.
        /// </summary>
        /// <param name="qsostring"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public static string GetRegexCall(string qsostring, RegexOptions options)
        {
            var regexCall = @"<call:\d+>(?<call>([A-Z\/0-9]+))";

            Match m = Regex.Match(qsostring, regexCall, options);
            return m.Groups["call"].Value;
        }

        /// <summary>
        /// Regex for finding the date.
        /// </summary>
        /// <param name="qsostring"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public static string GetRegexQso_Date(string qsostring, RegexOptions options)
        {
            var regexCall = @"<qso_date:\d+>(?<qso_date>\d*)";

            Match m = Regex.Match(qsostring, regexCall, options);
            return m.Groups["qso_date"].Value;
        }

        /// <summary>
        /// Regex for finding the time of the QSO start.
        /// </summary>
        /// <param name="qsostring"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public static string GetRegexTime_On(string qsostring, RegexOptions options)
        {
            var regexCall = @"<time_on:\d+>(?<time_on>\d*)";

            Match m = Regex.Match(qsostring, regexCall, options);
            return m.Groups["time_on"].Value;
        }

        /// <summary>
        /// Regex for finding the mode used.
        /// </summary>
        /// <param name="qsostring"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public static string GetRegexMode(string qsostring, RegexOptions options)
        {
            var regexCall = @"<mode:\d+>(?<mode>([A-Z0-9]+))";

            Match m = Regex.Match(qsostring, regexCall, options);
            return m.Groups["mode"].Value;
        }

        /// <summary>
        /// Regex for finding the frequency band used.
        /// </summary>
        /// <param name="qsostring"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public static string GetRegexBand(string qsostring, RegexOptions options)
        {
            var regexCall = @"<band:\d+>(?<band>\d+m)";

            Match m = Regex.Match(qsostring, regexCall, options);
            return m.Groups["band"].Value;
        }

        /// <summary>
        /// Regex for finding the signal quality of the QSO.
        /// </summary>
        /// <param name="qsostring"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public static string GetRegexRst_Sent(string qsostring, RegexOptions options)
        {
            var regexCall = @"<rst_sent:\d+>(?<rst_sent>\d*)";

            Match m = Regex.Match(qsostring, regexCall, options);
            return m.Groups["rst_sent"].Value ?? string.Empty;
        }

        /// <summary>
        /// Regex for finding the serial nummer given.
        /// </summary>
        /// <param name="qsostring"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public static string GetRegexSTX(string qsostring, RegexOptions options)
        {
            var regexCall = @"<STX:\d+>(?<STX>\d*)";

            Match m = Regex.Match(qsostring, regexCall, options);
            return m.Groups["STX"].Value ?? string.Empty;
        }

        /// <summary>
        /// Regex for finding the received signal quality.
        /// </summary>
        /// <param name="qsostring"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public static string GetRegexRst_Rcvd(string qsostring, RegexOptions options)
        {
            var regexCall = @"<rst_rcvd:\d+>(?<rst_rcvd>\d*)";

            Match m = Regex.Match(qsostring, regexCall, options);
            return m.Groups["rst_rcvd"].Value ?? string.Empty;
        }

        /// <summary>
        /// Regex for finding the serial number received.
        /// </summary>
        /// <param name="qsostring"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public static string GetRegexSRX(string qsostring, RegexOptions options)
        {
            var regexCall = @"<SRX:\d+>(?<SRX>\d*)";

            Match m = Regex.Match(qsostring, regexCall, options);
            return m.Groups["SRX"].Value ?? string.Empty;
        }

        /// <summary>
        /// Regex for finding the operator field.
        /// </summary>
        /// <param name="qsostring"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public static string GetRegexOperator(string qsostring, RegexOptions options)
        {
            var regexCall = @"<OPERATOR:\d+>(?<OPERATOR>([A-Z\/0-9]+))";

            Match m = Regex.Match(qsostring, regexCall, options);
            return m.Groups["OPERATOR"].Value ?? string.Empty;
        }

        /// <summary>
        /// Pre validate the QSO. Not a full validation, only the basics.
        /// </summary>
        /// <param name="qso"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public bool ValidateQSO(IQSO qso, ref string errorMessage)
        {
            // Test om callsign er ok
            if (qso.Call == null)
            {
                errorMessage = "Call ikke fundet.";
                return false;
            }
            else if (qso.Call.ErValid == false)
            {
                errorMessage = "Call er ikke validt.";
                return false;
            }

            return true;
        }
    }
}
