using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using CTY;
using FellesForms;
using Hamradio;
using FDLog.Entities;
using FDLog.Events;
using FDLog.Files;
using FDLog.Interfaces;
using FDLog.IO;
using FDLog.Properties;
using M0LTE.AdifLib;

namespace FDLog
{
	public partial class FormFDLog : Form
	{
		private IFDLogSettingsHandler m_FDLogSettingsHandler = new FDLogSettingsHandler();
		private IFDLogSettings m_FDLogSettings = null;
		private CtyDataStore m_ctyDataStore = null;
		private CallsignFactory m_callsignFactory = new CallsignFactory();
		private IEdrStationer m_edrStationer = new EdrStationer();
		private ILogTotaler m_logTotaler = new LogTotaler();
		private ILogEgenskaber m_logEgenskaber = null;
		private ILog m_log = null;
		private UDP m_udp = null;
		private FormContestCall m_formContestCall = null;

		public FormFDLog()
		{
			InitializeComponent();

			FileUtils.CheckFolderExists( Settings.Default.FilesDirectory );
			FileUtils.CopyMissingFiles( Settings.Default.FilesDirectory );
			FileUtils.CopyMissingCTYFiles();

			m_FDLogSettings = m_FDLogSettingsHandler.Deserialize();

			m_ctyDataStore = new CtyDataStore( true );
			m_callsignFactory.SetCtyDataStore( m_ctyDataStore );

			string fejl = m_edrStationer.Deserialize();
			if ( fejl != string.Empty )
			{
				MessageBox.Show( fejl, "EDR stationer" );
			}

			m_logTotaler.LogTotalEvent += LogTotaler_LogTotalEvent;
			m_logTotaler.Init();

			m_logEgenskaber = new LogEgenskaber( m_callsignFactory );
			m_log = new Log( m_FDLogSettings, m_callsignFactory, m_logEgenskaber, m_edrStationer, m_ctyDataStore, m_logTotaler );
			m_log.LandChanged += Log_LandChanged;
			m_log.ShowEDRKlubChanged += Log_EDRKlubChanged;
			m_log.WorkedEDRKlubChanged += Log_EDRKlubChanged;
			m_log.Dupe += Log_Dupe;
			m_log.Multiplier += Log_Multiplier;
			m_log.NyQso += Log_NyQso;
			m_log.WkdB4Changed += Log_WkdB4Changed;

			ucBandMode1.Band = m_FDLogSettings.Band;
			ucBandMode1.Mode = m_FDLogSettings.Mode;
			ucBandMode1.BandMode.BandModeChanged += BandMode_BandModeChanged;
			ucOperatør1.LoadOperators( m_FDLogSettings, m_callsignFactory );
			ucOperatør1.Operatør = m_FDLogSettings.Operatør;

			ucQSO1.FDLogSettings = m_FDLogSettings;
			ucQSO1.Log = m_log;
			ucQSO1.CallsignFactory = m_callsignFactory;

			if ( m_FDLogSettings.LogFil != string.Empty && File.Exists( m_FDLogSettings.LogFil ) )
			{
				m_log.LoadLog( m_FDLogSettings.LogFil );
			}
			VisLog();

			if ( m_FDLogSettings.FormContestCallErSynlig )
			{
				VisContestCall();
			}

			if ( m_FDLogSettings.UDPActive && int.TryParse( m_FDLogSettings.UDPPort, out int port ) )
			{
				m_udp = new UDP( port );
				m_udp.NewMessageReceived += Udp_NewMessageReceived;
				m_udp.receiveMessage();
			}

			FellesForms.Utils.AddRevisionToCaption( this, this );
		}

		/// <summary>
		/// Viser loggens qso'er, næste qso nr og totalerne
		/// </summary>
		private void VisLog()
		{
			listBoxLog.Items.Clear();
			foreach ( IQSO qso in m_log.GetAllQSOs() )
			{
				listBoxLog.Items.Insert( 0, qso );
			}
			labelNæsteQso.Text = m_log.GetNextQSOText( m_FDLogSettings.Band, m_FDLogSettings.Mode );
			labelLand.Text = string.Empty;
			labelEDRKlub.Text = string.Empty;
			labelDublet.Text = string.Empty;
			listBoxWkdB4.Items.Clear();
			ucTotals1.VisTotaler( m_logTotaler );
		}

		#region Log events
		private void LogTotaler_LogTotalEvent( EventArgs e )
		{
			ucTotals1.VisTotaler( m_logTotaler );
		}

		private void Log_LandChanged( object sender, LandEventArgs e )
		{
			labelLand.Text = e.Land.Landenavn + " (" + e.Land.Kontinent + ")";
		}

		private void Log_EDRKlubChanged( object sender, EDRKlubEventArgs e )
		{
			labelEDRKlub.Text = m_edrStationer.GetEDRKlub( e.Callsign );
		}

		private void Log_Dupe( object sender, DubletEventArgs e )
		{
			labelDublet.Text = e.ErDublet ? "DUBLET" : string.Empty;
		}

		private void Log_Multiplier( object sender, MultiplierEventArgs e )
		{
			labelMultiplier.Text = "Ny multiplier: " + e.Land.Landenavn;
		}

		private void Log_NyQso( object sender, NyQsoEventArgs e )
		{
			listBoxLog.Items.Insert( 0, e.Qso );
			labelNæsteQso.Text = m_log.GetNextQSOText( m_FDLogSettings.Band, m_FDLogSettings.Mode );
		}

		private void Log_WkdB4Changed( object sender, WkdB4EventArgs e )
		{
			listBoxWkdB4.Items.Clear();
			foreach ( IQSO qso in e.QsoB4 )
			{
				listBoxWkdB4.Items.Add( qso );
			}
		}
		#endregion

		private void BandMode_BandModeChanged( object sender, BandModeEventArgs e )
		{
			m_FDLogSettings.Band = e.Band;
			m_FDLogSettings.Mode = e.Mode;
			labelNæsteQso.Text = m_log.GetNextQSOText( m_FDLogSettings.Band, m_FDLogSettings.Mode );
		}

		/// <summary>
		/// En qso som et digitalt program har logget og sendt som ADIF tekst
		/// </summary>
		private void Udp_NewMessageReceived( object sender, UDPEventArgs e )
		{
			string adif = Encoding.UTF8.GetString( e.data );
			if ( adif.IndexOf( "<eor>", StringComparison.OrdinalIgnoreCase ) < 0 ) return;

			m_log.Add( new QSO( new AdifHeaderRecord( adif ), m_FDLogSettings, m_callsignFactory, m_log ) );
		}

		#region Menu
		private void nyLogToolStripMenuItem_Click( object sender, EventArgs e )
		{
			m_logEgenskaber.Callsign = m_callsignFactory.GetCallsign( m_FDLogSettings.Call );
			if ( !m_logEgenskaber.Callsign.ErValid )
			{
				MessageBox.Show( "Angiv contest call under Indstillinger. " + m_logEgenskaber.Callsign.Fejltekst, "Ny log" );
				return;
			}

			string filnavn = Path.Combine( FileUtils.GetInitialDirectory( m_FDLogSettings ), FileUtils.OpbygFilnavn( m_callsignFactory, m_FDLogSettings ) );
			m_logTotaler.Init();
			m_log.OpretLog( m_logEgenskaber, filnavn );
			m_FDLogSettings.LogFil = filnavn;
			VisLog();
		}

		private void åbnLogToolStripMenuItem_Click( object sender, EventArgs e )
		{
			openFileDialogLog.InitialDirectory = FileUtils.GetInitialDirectory( m_FDLogSettings );
			if ( openFileDialogLog.ShowDialog( this ) != DialogResult.OK ) return;

			m_logTotaler.Init();
			m_log.LoadLog( openFileDialogLog.FileName );
			VisLog();
		}

		private void indstillingerToolStripMenuItem_Click( object sender, EventArgs e )
		{
			using ( FormIndstillinger f = new FormIndstillinger( m_FDLogSettings, m_edrStationer, m_callsignFactory ) )
			{
				if ( f.ShowDialog( this ) == DialogResult.OK )
				{
					GemIndstillinger();
					m_formContestCall?.SetLabelText( m_FDLogSettings.Call );
				}
			}
		}

		private void contestCallToolStripMenuItem_Click( object sender, EventArgs e )
		{
			if ( m_formContestCall != null && m_formContestCall.Visible )
				m_formContestCall.Hide();
			else
				VisContestCall();
		}

		private void VisContestCall()
		{
			if ( m_formContestCall == null )
			{
				m_formContestCall = new FormContestCall( m_FDLogSettings.Call );
				m_formContestCall.VisibleChanged += ( s, e ) => m_FDLogSettings.FormContestCallErSynlig = m_formContestCall.Visible;
			}
			m_formContestCall.SetLabelText( m_FDLogSettings.Call );
			m_formContestCall.Show();
		}

		private void afslutToolStripMenuItem_Click( object sender, EventArgs e )
		{
			Close();
		}
		#endregion

		private void GemIndstillinger()
		{
			string fejl = string.Empty;
			if ( !m_FDLogSettingsHandler.Serialize( m_FDLogSettings, ref fejl ) )
			{
				MessageBox.Show( "Indstillingerne kunne ikke gemmes: " + fejl, "Indstillinger" );
			}
		}

		private void FormFDLog_FormClosing( object sender, FormClosingEventArgs e )
		{
			GemIndstillinger();
		}
	}
}
