/*
 * Represents one logged contact and moves it between three forms: the semicolon-separated line
 * that ToString writes and the string constructor reads back, an ADIF record, and directly
 * supplied values. The string and ADIF constructors also update the shared serial counter in
 * IFDLogSettings.QsoNr. The ADIF path calls Init first, so user defaults fill any field the record
 * does not supply. BeregnPoint scores the contact against the log's own station and stores the
 * result in Point. Parse errors in either constructor are caught and shown in a message box,
 * leaving the object partly filled.
 */
using Hamradio;
using Hamradio.Enums;
using Hamradio.Interfaces;
using System;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using FDLog.Interfaces;
using M0LTE.AdifLib;
using System.Diagnostics;

namespace FDLog.Entities
{
    /// <summary>
    /// En Q S O
    /// </summary>
    public class QSO : FDLog.Interfaces.IQSO, IEquatable<QSO>
    {
        #region *** Variables ***

        private DateTime m_utc;
        private BandType m_band;
        private ModeType m_mode;
        /// <summary>
        /// Null until a call is assigned, and Init sets it back to null. ErPortabel, the header
        /// properties, ToString and BeregnPoint all dereference it.
        /// </summary>
        private ICallsign m_call = null;
        private RST m_sendtRST;
        private int sendtNr = 0;
        private RST m_modtRST;
        private int m_modtNr = 0;
        private int m_point = 0;
        private bool m_erMultiplier = false;
        private bool m_erDublet = false;
        private string m_operatør = string.Empty;

        #endregion Variables

        #region *** Constructors ***

        /// <summary>
        /// Initializes a new instance of the <see cref="QSO"/> class.
        /// </summary>
        public QSO()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="QSO"/> class.
        /// </summary>
        /// <param name="kl">Kl.</param>
        /// <param name="band">The band.</param>
        /// <param name="mode">The mode.</param>
        /// <param name="call">The call.</param>
        /// <param name="sendtRST">The sendt RST.</param>
        /// <param name="sendtNr">The sendt nr.</param>
        /// <param name="modtRST">The modt RST.</param>
        /// <param name="modtNr">The modt nr.</param>
        /// <param name="point">The point.</param>
        /// <param name="erMultiplier">If set to <c>true</c> [er multiplier].</param>
        /// <param name="erDublet">If set to <c>true</c> [er dublet].</param>
        /// <param name="operatør">The operatør.</param>
        public QSO(DateTime kl, BandType band, ModeType mode,
            ICallsign call, RST sendtRST, int sendtNr,
            RST modtRST, int modtNr,
            int point, bool erMultiplier, bool erDublet, string operatør)
        {
            m_utc = kl;
            m_band = band;
            m_mode = mode;
            m_call = call;
            m_sendtRST = sendtRST;
            this.sendtNr = sendtNr;
            m_modtRST = modtRST;
            m_modtNr = modtNr;
            m_point = point;
            m_erMultiplier = erMultiplier;
            m_erDublet = erDublet;
            // Only this constructor upper-cases the operator; the Operatør setter stores whatever
            // it is given.
            m_operatør = operatør.ToUpper();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="QSO" /> class.
        /// </summary>
        /// <param name="s"></param>
        /// <param name="fDLogSettings"></param>
        /// <param name="callsignFactory"></param>
        public QSO(string s, IFDLogSettings fDLogSettings, ICallsignFactory callsignFactory)
        {
            try
            {
                char[] komma = new char[1];
                komma[0] = ';';
                // Fields are read in the order ToString writes them: time, band, mode, call, sent
                // RST, sent number, received RST, received number, operator. A line with fewer
                // fields throws IndexOutOfRangeException, which the catch reports.
                string[] streng = s.Split(komma);
                bool succes = false;
                int count = 0;

                // Turns '/' into '-' and '.' into ':' so that variants using those separators
                // parse as the dd-MM-yyyy HH:mm form ToString writes, whatever the culture. A
                // failed parse leaves m_utc at DateTime.MinValue.
                succes = DateTime.TryParseExact(streng[count++].Replace("/", "-").Replace(".", ":"), "dd-MM-yyyy HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out m_utc);

                // The line stores the band without its enum prefix, so 'b' is added back: '14   '
                // trimmed gives 'b14'. An unknown name throws and jumps to the catch.
                m_band = (BandType)Enum.Parse(typeof(BandType), "b" + streng[count++].TrimEnd(), true);

                m_mode = (ModeType)Enum.Parse(typeof(ModeType), streng[count++].TrimEnd(), true);

                m_call = callsignFactory.GetCallsign(streng[count++].TrimEnd());
                m_sendtRST = new RST(streng[count++].Trim(), m_mode);
                // On a successful parse the shared counter is set to this number, so the next Init
                // continues from the last line read. On failure sendtNr becomes 0 and the counter
                // is left unchanged.
                succes = int.TryParse(streng[count++], out sendtNr);
                if (succes) fDLogSettings.QsoNr = SendtNr;
                m_modtRST = new RST(streng[count++].Trim(), m_mode);
                succes = int.TryParse(streng[count++], out m_modtNr);
                // Trimmed but, unlike in the full constructor, not upper-cased.
                m_operatør = streng[count++].Trim();

            }
            catch (System.Exception exc)
            {
                // Parsing stops at the first bad field; later fields keep their defaults and the
                // object is still created.
                MessageBox.Show(exc.Message, "QSO (S) fejl i inputformat");
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="QSO" /> class.
        /// </summary>
        /// <param name="ahr">The ahr.</param>
        /// <param name="fDLogSettings"></param>
        /// <param name="callsignFactory"></param>
        /// <param name="log"></param>
        public QSO(AdifHeaderRecord ahr, IFDLogSettings fDLogSettings, ICallsignFactory callsignFactory, ILog log)
        {
            try
            {
                bool succes = false;

                //Band
                BandType band;
                // ADIF bands lack the enum prefix, so 'b' is prepended. A band or mode that does
                // not parse leaves the field at its default.
                succes = Enum.TryParse<BandType>("b" + ahr.Fields["band"], true, out band);
                if (succes) m_band = band;

                //Mode
                ModeType mode;
                succes = Enum.TryParse<ModeType>(ahr.Fields["mode"], true, out mode);
                if (succes) m_mode = mode;

                // Sets the counter to the log's last number for this band and mode group. The Init
                // call below then pre-increments it, so a last number of 12 gives this contact
                // SendtNr 13.
                fDLogSettings.QsoNr = log.GetLastQsoNr(m_band, Utils.GetModeGroup(m_mode));

                //Med følgende metode initialiseres værdierne til brugerens opsætning - ligesom det
                //gøres når en ny qso indtastes. Heraf fremgår det også forskelligt for CW og Ssb.
                Init(fDLogSettings.Operatør, band, mode, fDLogSettings);

                //Call
                ICallsign call = callsignFactory.GetCallsign(ahr.Fields["call"]);
                // Assigned after Init because Init sets m_call back to null.
                m_call = call;

                //UTC
                string sDate = ahr.Fields["qso_date"];
                string sTime = ahr.Fields["time_on"].PadRight(6, '0');
                // Rearranges ADIF's yyyyMMdd date and HHmmss time into dd-MM-yyyy HH:mm:ss;
                // time_on '140512' becomes '14:05:12' and '1405' becomes '14:05:00'. If the parse
                // fails, the timestamp set by Init stays.
                string sUTC = sDate.Substring(6, 2) + '-' + sDate.Substring(4, 2) + '-' + sDate.Substring(0, 4) + ' ' +
                    sTime.Substring(0, 2) + ':' + sTime.Substring(2, 2) + ':' + sTime.Substring(4, 2);

                DateTime t;
                succes = DateTime.TryParseExact(sUTC, "dd-MM-yyyy HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out t);
                if (succes) m_utc = t;

                //SendtRST
                string sendtRST = ahr.Fields["rst_sent"];
                // For these modes the record's report is replaced by 599, and the same is done for
                // the received report below.
                if (m_mode == ModeType.CW || m_mode == ModeType.qrs || m_mode == ModeType.tor)
                {
                    sendtRST = "599";
                }
                // FT8 and FT4 give the report in dB, converted to the RST it corresponds to.
                if (m_mode == ModeType.FT8 || m_mode == ModeType.FT4)
                {
                    sendtRST = Utils.Ft8ToRst(sendtRST);
                }
                RST rstSendt = new RST(sendtRST, Mode);
                // An invalid report is dropped, leaving the default RST that Init created for this
                // mode.
                if (rstSendt.ErValid())
                {
                    m_sendtRST = rstSendt;
                }

                string modtRST = ahr.Fields["rst_rcvd"];
                if (m_mode == ModeType.CW || m_mode == ModeType.qrs || m_mode == ModeType.tor)
                {
                    modtRST = "599";
                }
                // FT8 and FT4 give the report in dB, converted to the RST it corresponds to.
                if (m_mode == ModeType.FT8 || m_mode == ModeType.FT4)
                {
                    modtRST = Utils.Ft8ToRst(modtRST);
                }
                RST rstModt = new RST(modtRST, Mode);
                if (rstModt.ErValid())
                {
                    m_modtRST = rstModt;
                }

                //ModtNr sættes lig med 1 da dette vil indikere at modpartens nr er til stede.
                //(QSO'et indgår i scoren)
                m_modtNr = 1;
            }
            catch (System.Exception exc)
            {
                MessageBox.Show(exc.Message, "QSO (AdifHeaderRecord) fejl i inputformat");
            }
        }

        #endregion Constructors

        #region *** Properties ***

        /// <summary>
        /// Gets or sets the utc.
        /// </summary>
        public DateTime UTC
        {
            get { return m_utc; }
            set { m_utc = value; }
        }

        /// <summary>
        /// Gets or sets the band.
        /// </summary>
        public BandType Band
        {
            get { return m_band; }
            set { m_band = value; }
        }

        /// <summary>
        /// Gets or sets the mode.
        /// </summary>
        public ModeType Mode
        {
            get { return m_mode; }
            set { m_mode = value; }
        }

        /// <summary>
        /// Gets or sets the call.
        /// </summary>
        public ICallsign Call
        {
            get { return m_call; }
            set { m_call = value; }
        }

        /// <summary>
        /// Gets or sets the sendt RST.
        /// </summary>
        public RST SendtRST
        {
            get { return m_sendtRST; }
            set { m_sendtRST = value; }
        }

        /// <summary>
        /// Gets or sets the sendt nr.
        /// </summary>
        public int SendtNr
        {
            get { return sendtNr; }
            set { sendtNr = value; }
        }

        /// <summary>
        /// Gets or sets the modt RST.
        /// </summary>
        public RST ModtRST
        {
            get { return m_modtRST; }
            set { m_modtRST = value; }
        }

        /// <summary>
        /// Gets or sets the modt nr.
        /// </summary>
        public int ModtNr
        {
            get { return m_modtNr; }
            set { m_modtNr = value; }
        }

        /// <summary>
        /// Gets or sets the point.
        /// </summary>
        public int Point
        {
            get { return m_point; }
            set { m_point = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [er multiplier].
        /// </summary>
        public bool ErMultiplier
        {
            get { return m_erMultiplier; }
            set { m_erMultiplier = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [er dublet].
        /// </summary>
        public bool ErDublet
        {
            get { return m_erDublet; }
            set { m_erDublet = value; }
        }

        /// <summary>
        /// Gets a value indicating whether [er portabel].
        /// </summary>
        public bool ErPortabel
        {
            // Throws NullReferenceException while Call is null, as it is right after Init.
            get { return Call.ErPortabel; }
        }

        /// <summary>
        /// Gets or sets the operatør.
        /// </summary>
        public string Operatør
        {
            get { return m_operatør; }
            set { m_operatør = value; }
        }

        public ModeGroup ModeGroup
        {
            get
            {
                // Derived from Mode on every read, so it is never stored and always agrees with
                // Mode.
                return Utils.GetModeGroup(Mode);
            }
        }

        /// <summary>
        /// Gets the streg p header.
        /// </summary>
        public string StregPHeader
        {
            get
            {
                // Puts the call first, unlike Header, which puts it last, so the two strings are
                // not interchangeable.
                return string.Format("{0};{1};{2};", Call.StrippedCall, Band, ModeGroup);
            }
        }

        /// <summary>
        /// Gets the fejl header.
        /// </summary>
        public string FejlHeader
        {
            get
            {
                // Same order as Header plus the sent number, with no trailing ';'.
                return string.Format("{0};{1};{2};{3}", Band, ModeGroup, Call.StrippedCall, SendtNr);
            }
        }

        /// <summary>
        /// Gets the header.
        /// </summary>
        public string Header
        {
            get
            {
                return string.Format("{0};{1};{2};", Band, ModeGroup, Call.StrippedCall);
            }
        }

        /// <summary>
        /// Builds the same text as Header from separate values, so a key can be made without a QSO
        /// instance; (b14, CW, X) gives 'b14;CW;X;'.
        /// </summary>
        public static string HeaderString(BandType band, ModeGroup modeGroup, string strippedCall)
        {
            StringBuilder sb = new StringBuilder();
            sb.Length = 0;
            sb.Append(string.Format("{0};", band));
            sb.Append(string.Format("{0};", modeGroup));
            sb.Append(strippedCall + ";");
            return sb.ToString();
        }

        /// <summary>
        /// Instance form of the static overload; returns the same text as Header.
        /// </summary>
        public string HeaderString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Length = 0;
            sb.Append(string.Format("{0};", Band));
            sb.Append(string.Format("{0};", ModeGroup));
            sb.Append(Call.StrippedCall + ";");
            return sb.ToString();
        }

        /// <summary>
        /// Later rules overwrite earlier ones, so their order matters. Points start at 3. Main
        /// prefix OZ gives 1. A /P, /A, /M, /MM or /QRP suffix gives 5. A continent different from
        /// the log's own call gives 6. Own operator, the entering operator, the log's own call or a
        /// duplicate then force 0. An OZ call ending /P on the same continent goes 3 → 1 → 5. The
        /// result is also stored in Point.
        /// </summary>
        public int BeregnPoint(ILog log)
        {
            int point = 0;
            string call = ForberedCallTilPointBeregning(m_call.Call);

            point = 3;

            // An unknown country scores 0 and returns at once, skipping every later rule,
            // including the duplicate check.
            if (m_call.Land.Landenavn.ToUpper() == "UKENDT")
            {
                point = 0;
                m_point = 0;
                return point;
            }
            else
            {
                if (m_call.Land.MainPrefix == "OZ")
                {
                    point = 1;
                }

                // Checked on the full call, so a portable suffix overrides the OZ rule.
                if (m_call.Call.EndsWith("/P") || m_call.Call.EndsWith("/A") || m_call.Call.EndsWith("/M") ||
                    m_call.Call.EndsWith("/MM") || m_call.Call.EndsWith("/QRP"))
                {
                    point = 5;
                }

                // Any continent other than that of the log's own call sign scores 6, whatever the
                // OZ and suffix rules gave.
                if (!m_call.Land.Kontinent.Equals(log.LogEgenskaber.Callsign.Land.Kontinent))
                {
                    point = 6;
                }

                // A contact with one of the log's operators, or with the operator logging this
                // contact, never scores.
                if (log.ErEgenOperator(m_call) || m_call.StrippedCall == m_operatør)
                {
                    point = 0;
                }

                //Det er ikke tilladt at der arbejdes egne calls
                if (m_call.Equals(log.LogEgenskaber.Callsign)) point = 0;
                // Duplicates still pass every earlier rule, so the country is known while Point
                // ends at 0.
                if (m_erDublet) point = 0;

                m_point = point;
                return point;
            }
        }

        /// <summary>
        /// Metodens opgave er at forberede m_call til beregning af point.
        /// Først at sikre at det 2. sidste tegn af kaldesignalet kun må antage værdierne: "1234567890"
        /// Dernæst at fjerne evt. /QRP, da det skal ses bort fra i beregning af point.
        /// </summary>
        /// <param name="call">Positionen uden af m_call fra hvor der skal beregnes point.</param>
        private string ForberedCallTilPointBeregning(string call)
        {
            if (call.Substring(call.Length - 2, 2).IndexOf("/1/2/3/4/5/6/7/8/9/0") >= 0)
            {
                string skraastreg = call.Substring(call.Length - 2, 1);
                call = call.Substring(call.Length - 2, 2);

                for (int i = call.Length; i < 2; i--)
                {
                    if (call.Substring(i, 1).IndexOf("1234567890") > 0 &&
                        call.Substring(i + 1, 1).IndexOf("1234567890") == 0)
                    {
                        call = call.Substring(0, i - 1) + skraastreg + call.Substring(i + 1);
                        Debug.WriteLine("BeregnPoint->Call: " + call.ToString());
                    }
                }
            }

            //Hvis /QRP siddder bagest, skal det fjernes - det kan kun sidde bagest
            // og skal ikke tages med i beregning af point
            if (call.EndsWith("/QRP"))
            {
                call = call.Substring(0, call.Length - 4);
            }

            return call;
        }

        #endregion Properties

        #region *** Methods ***

        /// <summary>
        /// Inits the specified operatør.
        /// </summary>
        /// <param name="operatør">The operatør.</param>
        /// <param name="band">The band.</param>
        /// <param name="mode">The mode.</param>
        /// <param name="fDLogSettings"></param>
        public void Init(string operatør, BandType band, ModeType mode, IFDLogSettings fDLogSettings)
        {
            // Default til Indtast kontest
            if (fDLogSettings.IndtastUnderTest) m_utc = DateTime.UtcNow; else m_utc = fDLogSettings.UTC;

            // Cleared so a fresh entry has no call; set Call before using the headers, ToString or
            // BeregnPoint.
            m_call = null;

            Band = band;
            Mode = mode;

            // Default reports depend on the mode, and the received report below uses the same
            // default.
            m_sendtRST = new RST(mode);
            // Pre-increments the shared counter and takes the new value, so every Init uses up one
            // serial: a counter of 41 gives SendtNr 42 and leaves the counter at 42.
            sendtNr = ++fDLogSettings.QsoNr;
            m_modtRST = new RST(mode);
            m_modtNr = 0;
            Operatør = operatør;
        }

        // Overrides
        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // Writes the fixed-width line the string constructor reads back. It holds the time to
            // the minute, then band, mode, the call padded to 20, the RSTs, four-digit serials and
            // the operator padded to 10, each followed by ';'. Seconds are dropped, so 14:05:59 is
            // written as 14:05.
            StringBuilder sb = new StringBuilder();
            sb.Length = 0;
            sb.Append(m_utc.ToString("dd-MM-yyyy HH:mm"));
            sb.Append(';');
            // Strips the enum's leading 'b' and pads: b14 becomes '14   '.
            sb.Append(Band.ToString().Substring(1).PadRight(5));
            sb.Append(';');
            sb.Append(Mode.ToString().PadRight(5));
            sb.Append(';');
            sb.Append(m_call.Call.PadRight(20));
            sb.Append(';');
            sb.Append(m_sendtRST.Rst.PadRight(3));
            sb.Append(';');
            // Zero-padded, so 7 becomes '0007'; numbers above 9999 print in full.
            sb.Append(sendtNr.ToString("0000"));
            sb.Append(';');
            sb.Append(m_modtRST.Rst.PadRight(3));
            sb.Append(';');
            sb.Append(m_modtNr.ToString("0000"));
            sb.Append(';');
            sb.Append(m_operatør.PadRight(10));
            sb.Append(';');
            return sb.ToString();
        }

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>
        /// true if the current object is equal to the <paramref name="other" /> parameter; otherwise, false.
        /// </returns>
        public bool Equals(QSO other)
        {
            // Compares ToString text, so Point, ErMultiplier and ErDublet are ignored. Two
            // contacts in the same minute with identical logged fields count as equal.
            if (other.ToString() == this.ToString())
                return true;
            else
                return false;
        }

        #endregion Methods
    }
}
