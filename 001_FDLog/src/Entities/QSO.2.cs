using System;
using System.Diagnostics;
using System.Text;
using FDLog.Entities;
using FDLog.Interfaces;
using Hamradio;
using Hamradio.Enums;
using Hamradio.Interfaces;

namespace FDLog.Entities
{
    public class QSO : IQSO, IEquatable<QSO>
    {
        #region fields
        private DateTime m_utc;                     // QSO-tidspukt UTC
        private BandType m_band;                    // m_Band
        private ModeType m_mode;                    // Mode
        private ICallsign m_call=null;              // Callsign
        private RST m_sendtRST;                     // Rapport vi har sendt
        private int sendtNr = 0;                    // Telefoni, CW har kun Kontrollnr
        private RST m_modtRST;                      // Rapport vi har modtaget
        private int m_modtNr = 0;                   // Telefoni, CW ikke nr
        private int m_point = 0;                    // cw=3, landegrænse=6, eget land/ikke Z/P=0, Z=1, P=5
        private bool m_erMultiplier = false;        // Zone & DXCC & Locatormultiplier højst en af hver pr Mode (og Band)          
        private bool m_erDublet = false;            // angiv om en QSO er dublet
        private string m_operatør = string.Empty;
        #endregion

        #region ctor QSO()
        /// <summary>
        /// Ny QSO med main-ctor
        /// </summary>
        public QSO()
        {
        }

        /// <summary>
        /// opretter en QSO
        /// </summary>
        /// <param name="kl">HHmm</param>
        /// <param name="band">Band</param>
        /// <param name="mode">Mode</param>
        /// <param name="call">Call som Callsign</param>
        /// <param name="sendtRST">RST vi har sendt</param>
        /// <param name="sendtNr">Kontrollnr vi har sendt</param>
        /// <param name="modtRST">RST vi har modtaget</param>
        /// <param name="modtNr">Kontrolnr vi har modtaget</param>
        /// <param name="point">point 0,1,3,5,6</param>
        /// <param name="erMultiplier">true/false</param>
        /// <param name="erDublet">true/false dublet</param>
        /// <param name="operatør">operatør som selvstændig post (ikke fra log)</param>
        public QSO(DateTime kl, BandType band, ModeType mode, ICallsign call, RST sendtRST, int sendtNr, RST modtRST, int modtNr, int point, bool erMultiplier, bool erDublet, string operatør)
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
            this.m_erMultiplier = erMultiplier;
            this.m_erDublet = erDublet;
            this.m_operatør = operatør.ToUpper();
        }

        /// <summary>
        /// log-string bruges ifm. load
        /// </summary>
        /// <param name="s">Strengen med hele QSO</param>
        /// <param name="fDLogSettings">bruges ifm. SetQsoNr</param>
        /// <param name="callsignFactory"></param>
        public QSO(string s, IFDLogSettings fDLogSettings, ICallsignFactory callsignFactory)
        {
            try
            {
                char[] delimiters = new char[] { ';' };

                string[] substrings = s.Split(delimiters);

                bool isTrue;
                int i = 0;

                isTrue = DateTime.TryParse(substrings[i++], out m_utc);
                m_band = (BandType)Enum.Parse(typeof(BandType), "b" + substrings[i++].TrimEnd(), true);
                m_mode = (ModeType)Enum.Parse(typeof(ModeType), substrings[i++].TrimEnd(), true);
                m_call = callsignFactory.GetCallsign(substrings[i++].TrimEnd());

                // få parset SRDmodtage og SRDsend
                ModeType modeType = ModeType.cw;
                modeType = m_mode;
                m_sendtRST = new RST(substrings[i++].Trim(), modeType);

                isTrue = int.TryParse(substrings[i++], out this.sendtNr);
                if (isTrue) fDLogSettings.QsoNr = SendtNr;

                m_modtRST = new RST(substrings[i++].Trim(), modeType);
                isTrue = int.TryParse(substrings[i++], out this.m_modtNr);
                this.m_operatør = substrings[i++].Trim();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "QSO (S) fejl i inputformat");
            }
        }


        /// <summary>
        /// ctor som kan konverte en AdifLog post til QSO
        /// </summary>
        /// <param name="ahr"></param>
        /// <param name="fDLogSettings"></param>
        /// <param name="callsignFactory"></param>
        public QSO(M0LTE.AdifLib.AdifHeaderRecord ahr, IFDLogSettings fDLogSettings, ICallsignFactory callsignFactory)
        {
            try
            {
                bool convOK;
                BandType bandType;
                convOK = Enum.TryParse<BandType>("b" + ahr.Fields["band"], true, out bandType);
                if (convOK) m_band = bandType;

                ModeType modeType = ModeType.cw;
                convOK = Enum.TryParse<ModeType>(ahr.Fields["mode"], true, out modeType);
                if (convOK) m_mode = modeType;

                // init by GUI-stuff
                Init(fDLogSettings.Operatør, bandType, modeType, fDLogSettings);

                // find callsigns data
                ICallsign callsign = callsignFactory.GetCallsign(ahr.Fields["call"]);
                m_call = callsign;

                // QSO datetime
                string qso_date = ahr.Fields["qso_date"];
                string time_on = ahr.Fields["time_on"].PadRight(6, '0');
                string qsoDateTime = qso_date.Substring(6, 2) + "-" + qso_date.Substring(4, 2) + "-" + qso_date.Substring(0, 4) + " " + time_on.Substring(0, 2) + ":" + time_on.Substring(2, 2) + ":" + time_on.Substring(4, 2);
                DateTime datetimeQso;
                convOK = DateTime.TryParseExact(qsoDateTime, "dd-MM-yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out datetimeQso);
                if (convOK) m_utc = datetimeQso;

                // RST SendtRST - må ikke omdanne til cw til 599 mm fejlagtigt
                string rst = ahr.Fields["rst_sent"];
                if((m_mode==ModeType.ft8) || (m_mode==ModeType.ft4))
                {
                    rst = Utils.Ft8ToRst(rst);
                }
                RST recRst = new RST(rst, Mode);
                if (recRst.ErValid())
                {
                    m_sendtRST = recRst;
                }

                // RST ModtRST - må ikke omdanne til cw til 599 mm fejlagtigt
                string rstRcv = ahr.Fields["rst_rcvd"];
                if ((m_mode == ModeType.ft8) || (m_mode == ModeType.ft4))
                {
                    rstRcv = Utils.Ft8ToRst(rstRcv);
                }
                RST modRst = new RST(rstRcv, Mode);
                if (modRst.ErValid())
                {
                    m_modtRST = modRst;
                }
                
                m_modtNr = 1;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "QSO (AdifHeaderRecord) fejl i inputformat");
            }
        }
        #endregion ctor QSO

        #region properties
        public DateTime UTC { get => m_utc; set => m_utc = value; }
        public BandType Band { get => m_band; set => m_band = value; }
        public ModeType Mode { get => m_mode; set => m_mode= value; }
        public ICallsign Call { get => m_call; set => m_call= value; }
        public RST SendtRST { get => m_sendtRST; set => m_sendtRST = value; }
        public int SendtNr { get => sendtNr; set => sendtNr = value; }
        public RST ModtRST { get => m_modtRST; set => m_modtRST = value; }
        public int ModtNr { get => m_modtNr; set => m_modtNr = value; }
        public int Point { get => m_point; set => m_point = value; }
        public bool ErMultiplier { get => m_erMultiplier; set => m_erMultiplier = value; }  // zone (special call)           
        public bool ErDublet { get => m_erDublet; set => m_erDublet = value; }
        public bool ErPortabel { get => Call.ErPortabel; }
        public string Operatør { get => m_operatør; set => m_operatør = value; }
        public ModeGroup ModeGroup { get => Utils.GetModeGroup(Mode); }
        public string StregPHeader { get => $"{Call.StrippedCall};{Band};{ModeGroup};"; }  // header til tjek bc-call
        public string FejlHeader { get => $"{Band};{ModeGroup};{Call.StrippedCall};{SendtNr}"; }  // header til tjek bc-call
        public string Header { get => $"{Band};{ModeGroup};{Call.StrippedCall};"; }  // header til tjek DUPE (2x) 
        #endregion properties

        #region methods
        public static string HeaderString(BandType band, ModeGroup modeGroup, string strippedCall)     // kun til multiplier...
        {
            StringBuilder sb = new StringBuilder();

            sb.Length = 0;
            sb.Append($"{band};");
            sb.Append($"{modeGroup};");            
            sb.Append(strippedCall + ";");           

            return sb.ToString();
        }

        public string HeaderString()     // kun til multiplier...
        {
            var sb = new System.Text.StringBuilder();

            sb.Length = 0;
            sb.Append($"{Band};");
            sb.Append($"{ModeGroup};");
            sb.Append(Call.StrippedCall + ";");

            return sb.ToString();
        }
        // http://www.arrl.org/files/file/ARRLInternational/ARRL-DX-Rules.pdf
        // Europe = 3

        /// <summary>
        /// point 0,1,3,5
        /// </summary>
        /// <returns></returns>
        public int BeregnPoint(ILog log)
        {
            int p = 0;

            string wrkCall = ForberedCallTilPointBeregning(m_call.Call);

            // Eget DXCC=0(CW=3), udland DXCC=0(CW=3)og Europa=3 og verdensdæl=6
            p = 3;    // cw eller tlf = 3
            if (m_call.Land == null)
            {
                p = 0;      // ukendt = 0
                m_point=0;
                return p;
            }            

            // Zone Denmark = 1
            if (m_call.Land.MainPrefix == "OZ")
            {
                p = 1;       // auto zone point ie DMSR
            }
            else
            {
                // portabel (/P, /A), mobil (/M, /MM) og /QRP = 5
                if ((m_call.Call.EndsWith("/P") || m_call.Call.EndsWith("/A") || m_call.Call.EndsWith("/M") || m_call.Call.EndsWith("/MM")) || m_call.Call.EndsWith("/QRP"))
                {
                    p = 5;   // 5
                }
            }

            // check kontinent også portable og mobil
            if (!m_call.Land.Kontinent.Equals(log.LogEgenskaber.Callsign.Land.Kontinent))
            {
                p = 6;    // cw eller tlf = 6
            }

            // hvis BC-operatør eller DDbc og Operatør ok og opfordring, DXCC=0
            if (log.ErEgenOperator(m_call) || m_call.StrippedCall == m_operatør)
            {
                p = 0;    // =0
            }

            Debug.WriteLine("BeregnPoint->p: " + p.ToString());

            // qso med eget callsign
            if (m_call.Equals(log.LogEgenskaber.Callsign)) p = 0;
            if (m_erDublet) p = 0;

            m_point = p;
            return p;
        }

        /// <summary>
        /// truncate slut-tal længere tilvenstre og /QRP
        /// </summary>
        /// <param name="call"></param>
        /// <returns></returns>
        private string ForberedCallTilPointBeregning(string call)
        {
            Debug.WriteLine(call);

            if (call.Substring(call.Length - 2, 2).IndexOf("/1/2/3/4/5/6/7/8/9/0") >= 0)
            {
                string lastPart = call.Substring(call.Length - 2, 1);

                call = call.Substring(call.Length - 2, 2);
                for (int i = call.Length; i < 2; i--)
                {
                    if (call.Substring(i, 1).IndexOf("1234567890") > 0 && call.Substring(i + 1, 1).IndexOf("1234567890") == 0)
                    {
                        call = call.Substring(0, i - 1) + lastPart + call.Substring(i + 1);
                        Debug.WriteLine("BeregnPoint->Call: " + call.ToString());
                    }
                }
            }

            if (call.EndsWith("/QRP"))
            {
                call = call.Substring(0, call.Length - 4);
            }

            return call;
        }

        /// <summary>
        /// udfylder qso med de seneste data
        /// </summary>
        /// <param name="fDLogSettings">sætter QsoNr</param>
        /// <param name="band"> </param>
        /// <param name="mode"></param>
        public void Init(string operatør, BandType band, ModeType mode, IFDLogSettings fDLogSettings)
        {
            if (fDLogSettings.IndtastUnderTest)
            {
                m_utc = DateTime.UtcNow;
            }
            else
            { 
                m_utc = fDLogSettings.UTC;
            }

            m_call = null;
            Band = band;
            Mode = mode;
            m_sendtRST = new RST(mode);
            this.sendtNr = ++fDLogSettings.QsoNr;
            m_modtRST = new RST(mode);
            m_modtNr = 0;
            Operatør = operatør;
        }


        /// <summary>
        /// grid 8 string output
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Length = 0;
            sb.Append(m_utc.ToString("g"));
            sb.Append(";");
            sb.Append(Band.ToString().Substring(1).PadRight(5));
            sb.Append(";");
            sb.Append(Mode.ToString().PadRight(5));
            sb.Append(";");
            sb.Append(m_call.Call.PadRight(20));
            sb.Append(";");
            sb.Append(m_sendtRST.Rst.PadRight(3));
            sb.Append(";");
            sb.Append(sendtNr.ToString("0000"));
            sb.Append(";");
            sb.Append(m_modtRST.Rst.PadRight(3));
            sb.Append(";");
            sb.Append(m_modtNr.ToString("0000"));
            sb.Append(";");
            sb.Append(m_operatør.PadRight(10));
            sb.Append(";");

            return sb.ToString();
        }
        #endregion

        public bool Equals(QSO other)
        {
            if (other == null) return false;
            if (other.ToString() == ToString()) return true;
            return false;
        }
    }
}
