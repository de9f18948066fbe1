using Hamradio.Enums;
using Hamradio.Interfaces;
using Hamradio;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System;
using System.Windows.Forms;
using System.IO;
using FDLog.Entities;
using FDLog.Interfaces;
using CTY.Interfaces;
using System.Drawing.Printing;
using FDLog.Enums;

namespace FDLog.Entities
{
    public class PrintValg
    {
        public bool All { get; set; } = false;
        public bool Bands { get; set; } = false;
        public bool M80 { get; set; } = false;
        public bool M40 { get; set; } = false;
        public bool M20 { get; set; } = false;
        public bool M15 { get; set; } = false;
        public bool M10 { get; set; } = false;
        public bool Modes { get; set; } = false;
        public bool SSB { get; set; } = false;
        public bool DIGI { get; set; } = false;

        public PrintValg(bool all, bool bands, bool m80, bool m40, bool m20, bool m15, bool m10, bool modes, bool ssb, bool digi)
        {
            this.All = all;
            this.Bands = bands;
            this.M80 = m80;
            this.M40 = m40;
            this.M20 = m20;
            this.M15 = m15;
            this.M10 = m10;
            this.Modes = modes;
            this.SSB = ssb;
            this.DIGI = digi;
        }
    }

    public class Log : ILog
    {
        public event DupeHandler Dupe;
        public event MultiplierHandler Multiplier;
        public event NyQsoHandler NyQso;
        public event LandChangedHandler LandChanged;
        public event WorkedEDRKlubChangedHandler WorkedEDRKlubChanged;
        public event ShowEDRKlubChangedHandler ShowEDRKlubChanged;
        public event WkdB4ChangedHandler WkdB4Changed;

        Dictionary<string, IQSO> m_logDictionary = new Dictionary<string, IQSO>();
        List<IQSO> m_logList = new List<IQSO>();

        // An temporary disabling of saving new qso's

        public bool SaveQsos { get; set; } = true;

        #region Startup/Opsætning
        private ILogEgenskaber m_LogEgenskaber = null;
		private IEdrStationer m_edrStationer = null;
        private ICallsignFactory m_callsignFactory = null;
		private IFDLogSettings m_FDLogSettings = null;
        private ICtyDataStore m_CtyDataStore = null;
        private ILogTotaler m_LogTotaler = null;

        public Log(IFDLogSettings fdLogSettings, ICallsignFactory callsignFactory, ILogEgenskaber logEgenskaber, IEdrStationer edrStationer, ICtyDataStore ctyDataStore, ILogTotaler logTotaler)
        {
            this.m_callsignFactory = callsignFactory;
            this.m_LogEgenskaber = logEgenskaber;
			this.m_edrStationer = edrStationer;
            this.m_FDLogSettings = fdLogSettings;
            m_CtyDataStore = ctyDataStore;
            m_LogTotaler = logTotaler;
        }

        public bool ErEdrStation(ICallsign call)
        {
            return m_edrStationer.ErEdrStation(call);
        }

		#endregion

		/// <summary>
		/// Operatørens call og log create date
		/// </summary>
		public ILogEgenskaber LogEgenskaber
		{
			get { return m_LogEgenskaber; }
			set { m_LogEgenskaber = value; }
		}

        #region Diverse
 
        public int BandModePoints
        {
            get { return m_LogTotaler.GetBandModePoints(m_FDLogSettings.Band, Utils.GetModeGroup(m_FDLogSettings.Mode)); }
        }

        public int BandMultipliers
        {
            get { return m_LogTotaler.GetBandModeMultipliers(m_FDLogSettings.Band, Utils.GetModeGroup(m_FDLogSettings.Mode)); }
        }

        public int TotalSum
        {
            get { return m_LogTotaler.GetTotalSum(); }
        }

        #endregion

        #region EventsHandling
        public void OnDupe(DubletEventArgs e)
        {
            if (Dupe != null)
            {
                Dupe(this, e);
            }
        }

        public void OnMultiplier(MultiplierEventArgs e)
        {
            if (this.Multiplier != null)
            {
                this.Multiplier(this, e);
            }
        }

        public void OnNyQso(NyQsoEventArgs e)
        {
            if (!SaveQsos) return;

            if (NyQso != null)
            {
                NyQso(this, e);
            }
        }

        public void OnLandChanged(LandEventArgs e)
        {
            if (!SaveQsos) return;

            if (LandChanged != null)
            {
                LandChanged(this, e);
            }
        }
        public void OnShowEDRKlubChanged(EDRKlubEventArgs e)
        {
            if (!SaveQsos) return;

            if (ShowEDRKlubChanged != null)
            {
                ShowEDRKlubChanged(this, e);
            }
        }

        public void OnWorkedEDRKlubChanged(EDRKlubEventArgs e)
        {
            if (!SaveQsos) return;

            if (WorkedEDRKlubChanged != null)
            {
                WorkedEDRKlubChanged(this, e);
            }
        }
        public void OnWrkB4Changed(WkdB4EventArgs e)
        {
            if (!SaveQsos) return;

            if (WkdB4Changed != null)
            {
                WkdB4Changed(this, e);
            }
        }
        #endregion

        #region LogHandling
        public void Add(IQSO qso)
        {
            qso.ErDublet = CheckForDupe(qso);
            qso.ErMultiplier = OpdaterMultipliers(qso);
            qso.BeregnPoint(this);

            //  Markerer landet som arbejdet.
            if (qso.Call.Land != null)
            {
                qso.Call.Land.Worked = true;
            }

            if (!qso.ErDublet)
            {
                m_logDictionary.Add(qso.Header, qso);
            }

            m_logList.Add(qso);

            m_LogTotaler.Add(qso);

            m_edrStationer.SetWorkedEDRStation(qso);

            WorkedEDRKlub(qso.Call.StrippedCall);

            NyQsoEventArgs nqea = new NyQsoEventArgs(qso);
            OnNyQso(nqea);

            m_FDLogSettings.UTC = qso.UTC;
            SaveQSO(qso);
            ShowTotaler();
        }

		/// <summary>
		/// Tilføjer en liste af qso's til fildataene. Hvis flaget importerDublet er sat, tilføjes alle qsos også dem der er markeret som dubletter.
		/// Ellers springes disse over. Er opdaterSendtNr sat, får hver qso loggens næste nr på båndet og i modegruppen.
		/// </summary>
		public void AddRange(IList<IQSO> listQSO, bool importerDublet, bool opdaterSendtNr = false)
        {
            SaveQsos = false;
            foreach (IQSO qso in listQSO)
            {
                if (ErDublet(qso.Header) && !importerDublet)
                {
                    continue;
                }
                else
                {
                    if (opdaterSendtNr) qso.SendtNr = GetLastQsoNr(qso.Band, qso.ModeGroup) + 1;
                    Add(qso);
                }
            }
            SaveQsos = true;
            SaveLog(m_FDLogSettings.LogFil);
		}

        public bool CheckForDupe(string call)
        {
            ICallsign c = m_callsignFactory.GetCallsign(call);

            string h = QSO.HeaderString(m_FDLogSettings.Band, Utils.GetModeGroup(m_FDLogSettings.Mode), c.StrippedCall);
            bool erDublet = ErDublet(h);
            return erDublet;
        }
        public bool CheckForDupe(IQSO qso)
        {
            string h = qso.Header;
            bool erDublet = ErDublet(h);
            return erDublet;
        }
        public bool ErDublet(string header)
        {
            bool erDublet = m_logDictionary.ContainsKey(header);
            DubletEventArgs dea = new DubletEventArgs(erDublet);
            OnDupe(dea);
            return dea.ErDublet;
        }

        public void CheckWkdB4(string header)
        {
            if (!SaveQsos)
            {
            }
            else
            {
                List<IQSO> qsoB4 = GetQSOB4(header, m_FDLogSettings.Band, Utils.GetModeGroup(m_FDLogSettings.Mode));

                WkdB4EventArgs wb4ea = new WkdB4EventArgs(qsoB4);
                OnWrkB4Changed(wb4ea);
            }
        }

        /// <summary>
        /// Finder tidligere qso'er på båndet og i modegruppen, hvis kald indeholder header
        /// </summary>
        /// <returns>Listen af qso.er med dette stationskode</returns>

        public List<IQSO> GetQSOB4(string header, BandType band, ModeGroup modeGroup)
        {
            List<IQSO> lstQSO = new List<IQSO>();

            if (!SaveQsos)
            {
                return lstQSO;
            }
            else
            {
                foreach (IQSO qWkd in m_logList.Where(x => x.Band == band && x.ModeGroup == modeGroup && x.Call.StrippedCall.Contains(header)))
                {
                    if (qWkd.Call.StrippedCall.Contains(header))
                    {   
                        lstQSO.Add(qWkd);
                    }

                    if (lstQSO.Count >= Properties.Settings.Default.MaxWkdB4Vist)
                    {
                        break;
                    }
                }
                return lstQSO;
            }

        }

        public IEnumerable<IQSO> GetAllQSOs()
        {
            foreach (IQSO qso in m_logList)
            {
                yield return qso;
            }
        }

        /// <summary>
        /// Alle qso'er sorteret efter tidspunkt
        /// </summary>
        public IEnumerable<IQSO> GetAllQSOsSorted()
        {
            return m_logList.OrderBy(x => x.UTC);
        }

        /// <summary>
        /// Antal qso'er, sum af point og antal multipliers på båndet i modegruppen
        /// </summary>
        public (int, int, int) SumLog(BandType band, ModeGroup group)
        {
            List<IQSO> qsos = m_logList.Where(x => x.Band == band && x.ModeGroup == group).ToList();
            return (qsos.Count, qsos.Sum(x => x.Point), qsos.Count(x => x.ErMultiplier));
        }

        public void Clear()
        {
            m_logDictionary.Clear();
            m_logList.Clear();
        }
		#endregion

		#region LogIOhåndtering
		private void SaveQSO(IQSO qso)
		{
            if (!SaveQsos) return;

            StreamWriter swNy = new StreamWriter(m_FDLogSettings.LogFil, true);
            swNy.WriteLine(qso.ToString());
            swNy.Flush();
            swNy.Close();
        }

        public bool OpretLog(ILogEgenskaber logEgenskaber, string filename)
        {
            //  Start med rent bord - slet hvad der måtte være.
            Clear();

            LogEgenskaber = logEgenskaber;

            StreamWriter swNy = new StreamWriter(filename, false);

            this.SkrivLogHeader(swNy);

            swNy.Flush();
            swNy.Close();
            return true;
        }

        public bool ErEgenOperator(ICallsign call)
        {
            foreach (IQSO qso in m_logDictionary.Values)
            {
                if (qso.Operatør == call.Call)
                    return true;
            }
            return false;
        }
        public List<string> Operatører()
        {
            List<string> opr = new List<string>();
            foreach (IQSO qso in m_logDictionary.Values)
            {
                if (!opr.Contains(qso.Operatør))
                {
                    opr.Add(qso.Operatør);
                }
            } 
            return opr;
        }
		#region Gem log
		public void SaveLog(string filename)
		{
            string path = Path.GetDirectoryName(filename);

            StreamWriter sw = new StreamWriter(path + "\\\\FDLog kopi.txt", false);
            
			this.SkrivLogHeader(sw);

			foreach (IQSO qso in m_logList)
			{
				sw.WriteLine(qso.ToString());
			}
			sw.Flush();
			sw.Close();

			//  Den virkelige log-fil skal først slettes, hvorefter den gemte log fil
			//  kan rykkes over til log filens rigtige navn.

			try
			{
				File.Delete(filename);
			}
			catch (Exception ex)
			{
				MessageBox.Show("Systemfejl. Kopifil ikke slettet." + ex.Message);
				return;
			}

			try
			{
				File.Move(path + "\\\\FDLog kopi.txt", filename);
				m_FDLogSettings.LogFil = filename;
				GemFilename(filename);
			}
			catch (Exception ex)
			{
				MessageBox.Show("Systemfejl. Kopifil ikke fundet." + ex.Message); 
			}
		}

		private void GemFilename(string filename)
		{
			m_FDLogSettings.LogFil = filename;
		}

		private void SkrivLogHeader(StreamWriter sw)
		{
			m_LogEgenskaber.WriteLogHeader(sw);
		}
		#endregion

		#region Læs log
		public bool LoadLog(string filnavn)
		{
			//	String filnavn is set to String.Empty, when a new log is 
			//	opened from the menu.
			//	Begin by clearing any data in the dictionary and in the list.
			Clear();

			if (filnavn == String.Empty)
				return false;
			else
			{
				m_FDLogSettings.LogFil = filnavn;
				string s;
				StreamReader sr = null;
				sr = File.OpenText(m_FDLogSettings.LogFil);

				try
				{
					bool fileIsOk = m_LogEgenskaber.ReadLogHeader(sr);
                    if (!fileIsOk)
                    {
						return false;
                    }

                    // Qso'erne er allerede i filen og må ikke skrives igen
                    SaveQsos = false;
                    while (!sr.EndOfStream)
					{
						s = sr.ReadLine();
						IQSO qso = new QSO(s, m_FDLogSettings, m_callsignFactory);
						Add(qso);
					}
					GemFilename(filnavn);
				}

				catch (Exception ex)
				{
					MessageBox.Show("Kan ikke læse qso'er: " + ex.Message, "Indlæs log");
					m_FDLogSettings.LogFil = String.Empty;
				}
				finally
				{
					sr.Close();
					SaveQsos = true;
				}
				ShowTotaler();
				return true;
			}
		}
		#endregion
		#endregion //Log

        /// <summary>
        /// Viser loggens totaler. Kaldes hvergang en ny qso indsættes i loggen, 
        /// hvergang loggen indlæses fra en fil og hver gang indstillingerne for loggen ændrers.
        /// </summary>
        public void ShowTotaler()
        {
            // Under indlæsning af log må vi ikke opdatere skærmen. 
            if (!SaveQsos)
            {
            }
            else m_LogTotaler.OnLogTotal(new EventArgs());
        }


        public bool OpdaterMultipliers(IQSO qso)
        {

            bool ny = !m_logList.Where(x => x.Band == qso.Band).Where(x => x.ModeGroup == qso.ModeGroup).Any(x => x.Call.Land == qso.Call.Land);

            if (ny == true)
            {
                qso.ErMultiplier = true;
                OnMultiplier(new MultiplierEventArgs(qso.Call.Land));

                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Used when printing the log.
        /// Sorteres på båndtype og inden for båndet på modegruppe. Resultatet gemmes i variablen m_SortedLogList
        /// </summary>
        List<IQSO> m_sortedLogList = new List<IQSO>();

        /// <summary>
        /// Opretter sorteret log, hvor Log'en sorteres på båndtype og inden for båndet på modegruppe.
        /// Resultatet gemmes i variablen m_SortedLogList
        /// </summary>
        /// <returns>Antal qso's i sorteret log</returns>
        public int MakeSortedLogList()
        {
            m_sortedLogList.Clear();

            m_sortedLogList.AddRange(m_logList.OrderBy(x => x.ModeGroup).OrderBy(x => x.Band));
            return m_sortedLogList.Count;
        }

        /// <summary>
        /// Returnerer næste qso fra m_SortedLogList (den sorterede log).
        /// Argumentet printQsoNr bestemmer hvilken qso i listen, som returneres
        /// </summary>
        /// <param name="printQsoNr">Indeks på returneret værdi</param>
        /// <returns>qso i den sorterede liste på position() printQsoNr</returns>
        public IQSO GetNextQSOTilUdskrift(int printQsoNr)
        {
            if (printQsoNr < m_logList.Count)
            {
                return m_sortedLogList[printQsoNr];
            }
            else
                return null;
        }


        /// <summary>
        /// Constructs a text string of the next qso nr to fill out in the log sheets during log competition.
        /// </summary>
        public string GetNextQSOText(BandType band, ModeType mode)
        {
            ModeGroup mg = Utils.GetModeGroup(mode);

            //  
            //  All qso's af samme modegruppe tæller for i eet, og begynder på nr. 001 for hvert nyt bånd 
            //

            //  Numrene på udsendte kort
            string msg = mode == ModeType.SSB ? String.Format("{0} 59-{1:#000}", mode, GetLastQsoNr(band, mg) + 1) : String.Format("{0} 599-{1:#000}", mode, GetLastQsoNr(band, mg) + 1);
            return msg;
        }

        /// <summary>
        /// Returns the highest sent qso nr on the band within the mode group, or 0 if there is none.
        /// </summary>
        public int GetLastQsoNr(BandType band, ModeGroup modeGroup)
        {

            if (m_logList == null)
            {
                return 0;
            }

            if (m_logList.Where(x => x.Band == band).Count() < 1)
            {
                return 0;
            }

            int lastQsoNr = 0;
            if (m_logList.Where(x => x.Band == band).Where(x => x.ModeGroup == modeGroup).Count() > 0)
            {
                lastQsoNr = m_logList.Where(x => x.Band == band).Where(x => x.ModeGroup == modeGroup).Max(x => x.SendtNr);
            }
            else
            {
                return 0;
            }

            return lastQsoNr;
        }

        public void ShowLand(string call)
        {
            if (!SaveQsos) return;

            ILand land = m_CtyDataStore.GetLand(call);
            if (land != null)
            {
                LandEventArgs lea = new LandEventArgs(land);
                OnLandChanged(lea);
            }
        }

        public void ShowEDRKlub(string call)
        {
            if (!SaveQsos) return;

            ICallsign c = m_callsignFactory.GetCallsign(call);
            if (c.Land != null)
            {
                EDRKlubEventArgs ekea = new EDRKlubEventArgs(c);
                OnShowEDRKlubChanged(ekea);
            }
        }
        public void WorkedEDRKlub(string call)
        {
            if (!SaveQsos) return;

            ICallsign c = m_callsignFactory.GetCallsign(call);
            if (c.Land != null)
            {
                EDRKlubEventArgs ekea = new EDRKlubEventArgs(c);
                OnWorkedEDRKlubChanged(ekea);
            }
        }

        public void OnLogTotal(EventArgs e)
        {
        }

        /// <summary>
        /// Returnerer streng med QSO's med samme kald, hvor kun nogle af dem er portable
        /// </summary>
        /// <returns>Streng med mistænkelige QSO's</returns>
        public string CheckStregP()
        {
            StringBuilder sb = new StringBuilder();
            sb.Length = 0;
            SortedDictionary<string, IQSO> checkCallDic = new SortedDictionary<string, IQSO>();
            List<IQSO> lstQSO;

            // Der oprettes et med stregP som nøgle, således at alle kald med samme stregP ligger sammen.
            foreach (IQSO qso in m_logDictionary.Values)
            {
                checkCallDic.Add(qso.StregPHeader, qso);
            }

            // Jagten på kald med mistænkt ens kald kan begynde. De ligger nu sammen

            lstQSO = new List<IQSO>();
            // null til sidst afslutter det sidste kald, så det også tjekkes
            foreach (IQSO qso in checkCallDic.Values.Concat(new IQSO[] { null }))
            {

                // First append to list, from which we will compare the qso's strippedcall part.
                if (lstQSO.Count == 0)
                {
                }
                else if (qso != null && qso.Call.StrippedCall == lstQSO[0].Call.StrippedCall)
                {
                }
                // Now compare call from first QSO in list (all the same)
                else
                {
                    if (lstQSO.Count > 1)
                    {
                        int cntPortabel = 0;
                        int cntIkkePortabel = 0;

                        foreach (IQSO q2 in lstQSO)
                        {
                            if(q2.ErPortabel == true)
                            {
                                cntPortabel++;
                            }
                            
                            if(q2.ErPortabel == false)
                            {
                                cntIkkePortabel++;
                            }
                        }

                        if (cntPortabel != lstQSO.Count && cntIkkePortabel != lstQSO.Count)
                        {
                            foreach (IQSO q2 in lstQSO)
                            {
                                sb.AppendLine(q2.ToString());
                            }
                        }
                    }
                    // Prepare for next call
                    lstQSO.Clear();
                }
                lstQSO.Add(qso);
            }
            return sb.ToString();
        }
    }
}
