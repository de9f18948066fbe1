/*
 * Runs the main logging window. The constructor makes sure the files folder and its files exist,
 * then loads the settings, country data and EDR stations. It builds the Log from collaborators it
 * shares with the rest of the window and wires Log's events to the labels, list boxes and totals
 * control. QSOs reach m_log through file imports, ADIF text over UDP, the edit dialog, and ucQSO,
 * which holds the same log, settings and callsign factory. m_FDLogSettings is one object that all
 * parts share: band, mode, log file and window flags are written into it and saved when the
 * settings dialog closes with OK and when the form closes. Reports and printouts are built from
 * the same log, totals and EDR objects.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CTY;
using FellesForms;
using Hamradio;
using FDLog.Entities;
using FDLog.Enums;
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
		/// <summary>
		/// The same instance is handed to Log, ucQSO, ucOperatør, the dialogs and the reports, so a
		/// change made anywhere is seen everywhere and is saved at close.
		/// </summary>
		private IFDLogSettings m_FDLogSettings = null;
		private CtyDataStore m_ctyDataStore = null;
		private CallsignFactory m_callsignFactory = new CallsignFactory();
		private IEdrStationer m_edrStationer = new EdrStationer();
		/// <summary>
		/// Init is called before each new, opened or reloaded log, so totals count from zero.
		/// </summary>
		private ILogTotaler m_logTotaler = new LogTotaler();
		private ILogEgenskaber m_logEgenskaber = null;
		private ILog m_log = null;
		private UDP m_udp = null;
		private FormContestCall m_formContestCall = null;

		public FormFDLog()
		{
			InitializeComponent();

			// This order matters: the folder and its default files must exist before the settings
			// and EDR files are read from it.
			FileUtils.CheckFolderExists( Settings.Default.FilesDirectory );
			FileUtils.CopyMissingFiles( Settings.Default.FilesDirectory );
			FileUtils.CopyMissingCTYFiles();

			m_FDLogSettings = m_FDLogSettingsHandler.Deserialize();

			// The country data is attached to the factory before any callsign is created by
			// LogEgenskaber, Log or the operator list.
			m_ctyDataStore = new CtyDataStore( true );
			m_callsignFactory.SetCtyDataStore( m_ctyDataStore );

			// An empty string means success. On failure the message is shown and startup continues
			// with an empty EDR list.
			string fejl = m_edrStationer.Deserialize();
			if ( fejl != string.Empty )
			{
				MessageBox.Show( fejl, "EDR stationer" );
			}

			// The handler is subscribed before Init, so any event raised during Init already
			// refreshes ucTotals1.
			m_logTotaler.LogTotalEvent += LogTotaler_LogTotalEvent;
			m_logTotaler.Init();

			m_logEgenskaber = new LogEgenskaber( m_callsignFactory );
			m_log = new Log( m_FDLogSettings, m_callsignFactory, m_logEgenskaber, m_edrStationer, m_ctyDataStore, m_logTotaler );
			m_log.LandChanged += Log_LandChanged;
			m_log.ShowEDRKlubChanged += Log_EDRKlubChanged;
			// Both EDR events share one handler, which reads the club name again from
			// m_edrStationer.
			m_log.WorkedEDRKlubChanged += Log_EDRKlubChanged;
			m_log.Dupe += Log_Dupe;
			m_log.Multiplier += Log_Multiplier;
			m_log.NyQso += Log_NyQso;
			m_log.WkdB4Changed += Log_WkdB4Changed;

			// The saved band and mode are set before the change handler is attached at the next
			// step, so they do not pass through BandMode_BandModeChanged.
			ucBandMode1.Band = m_FDLogSettings.Band;
			ucBandMode1.Mode = m_FDLogSettings.Mode;
			ucBandMode1.BandMode.BandModeChanged += BandMode_BandModeChanged;
			ucOperatør1.LoadOperators( m_FDLogSettings, m_callsignFactory );
			ucOperatør1.Operatør = m_FDLogSettings.Operatør;

			ucQSO1.FDLogSettings = m_FDLogSettings;
			ucQSO1.Log = m_log;
			ucQSO1.CallsignFactory = m_callsignFactory;

			// The last log is reopened only if its saved path still exists; otherwise no log is
			// loaded here.
			if ( m_FDLogSettings.LogFil != string.Empty && File.Exists( m_FDLogSettings.LogFil ) )
			{
				m_log.LoadLog( m_FDLogSettings.LogFil );
			}
			VisLog();

			if ( m_FDLogSettings.FormContestCallErSynlig )
			{
				VisContestCall();
			}

			// UDP starts only when it is enabled and the port parses: "2237" gives 2237, while a
			// non-numeric value leaves m_udp null without any message.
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
				// Inserting each QSO at index 0 shows the newest first: Q1, Q2, Q3 appear as Q3,
				// Q2, Q1.
				listBoxLog.Items.Insert( 0, qso );
			}
			labelNæsteQso.Text = m_log.GetNextQSOText( m_FDLogSettings.Band, m_FDLogSettings.Mode );
			// Clears the labels and the worked-before list that describe the QSO being entered,
			// since they belonged to the previous state.
			labelLand.Text = string.Empty;
			labelEDRKlub.Text = string.Empty;
			labelDublet.Text = string.Empty;
			labelMultiplier.Text = string.Empty;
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
			// The label is cleared when the call is not a dupe, so an old warning does not stay on
			// screen.
			labelDublet.Text = e.ErDublet ? "DUBLET" : string.Empty;
		}

		private void Log_Multiplier( object sender, MultiplierEventArgs e )
		{
			labelMultiplier.Text = "Ny multiplier: " + e.Land.Landenavn;
		}

		private void Log_NyQso( object sender, NyQsoEventArgs e )
		{
			// Inserts at the top to keep the newest-first order that VisLog uses, then works out
			// the next number again.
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
			// Writes band and mode back into the shared settings, so they are saved at close and
			// the next QSO number is computed for the new pair.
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
			// The data is decoded as UTF-8 and ignored unless it holds an <eor> tag (in any letter
			// case) and a log is open.
			if ( adif.IndexOf( "<eor>", StringComparison.OrdinalIgnoreCase ) < 0 || !Utils.LogErÅben( m_FDLogSettings ) ) return;

			QSO qso = new QSO( new AdifHeaderRecord( adif ), m_FDLogSettings, m_callsignFactory, m_log );
			// A QSO whose Call is null is dropped without any message.
			if ( qso.Call != null ) m_log.Add( qso );
		}

		#region Menu
		private void nyLogToolStripMenuItem_Click( object sender, EventArgs e )
		{
			// A new log needs a valid contest call from the settings; if it is invalid, the
			// callsign's own error text is shown and nothing is created.
			m_logEgenskaber.Callsign = m_callsignFactory.GetCallsign( m_FDLogSettings.Call );
			if ( !m_logEgenskaber.Callsign.ErValid )
			{
				MessageBox.Show( "Angiv contest call under Indstillinger. " + m_logEgenskaber.Callsign.Fejltekst, "Ny log" );
				return;
			}

			string filnavn = Path.Combine( FileUtils.GetInitialDirectory( m_FDLogSettings ), FileUtils.OpbygFilnavn( m_callsignFactory, m_FDLogSettings ) );
			// Totals are reset before the log is created, and LogFil is updated so the next
			// startup reopens this file.
			m_logTotaler.Init();
			m_log.OpretLog( m_logEgenskaber, filnavn );
			m_FDLogSettings.LogFil = filnavn;
			VisLog();
		}

		private void åbnLogToolStripMenuItem_Click( object sender, EventArgs e )
		{
			openFileDialogLog.InitialDirectory = FileUtils.GetInitialDirectory( m_FDLogSettings );
			if ( openFileDialogLog.ShowDialog( this ) != DialogResult.OK ) return;

			// Resets totals so the opened file's QSOs count from zero.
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
					// Settings are saved as soon as the dialog closes with OK. The contest-call
					// window, if it exists, gets the possibly changed call.
					GemIndstillinger();
					m_formContestCall?.SetLabelText( m_FDLogSettings.Call );
				}
			}
		}

		private void contestCallToolStripMenuItem_Click( object sender, EventArgs e )
		{
			// The menu item toggles the window: it hides a visible window and otherwise shows it,
			// creating it if needed.
			if ( m_formContestCall != null && m_formContestCall.Visible )
				m_formContestCall.Hide();
			else
				VisContestCall();
		}

		private void VisContestCall()
		{
			// The window is created once and reused. The lambda keeps FormContestCallErSynlig in
			// step with its visibility, so it reopens at the next startup.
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

		private void importerCtyDatToolStripMenuItem_Click( object sender, EventArgs e )
		{
			using ( FormImporterCtyDat f = new FormImporterCtyDat( m_ctyDataStore.Lande, m_ctyDataStore.RefPrefixes ) )
			{
				f.ShowDialog( this );
			}
		}
		#endregion

		#region Import og eksport
		/// <summary>
		/// Filen brugeren vælger i dialogen, eller null
		/// </summary>
		private string VælgFil( FileDialog dialog, string filter )
		{
			dialog.Filter = filter;
			dialog.InitialDirectory = FileUtils.GetInitialDirectory( m_FDLogSettings );
			// FileName is cleared so the previous choice is not offered again; the method returns
			// null on cancel.
			dialog.FileName = string.Empty;
			return dialog.ShowDialog( this ) == DialogResult.OK ? dialog.FileName : null;
		}

		private string LæsFil( string filnavn )
		{
			try
			{
				return File.ReadAllText( filnavn );
			}
			catch ( Exception ex )
			{
				// After showing the error, it returns null, which callers treat as the signal to
				// stop.
				MessageBox.Show( "Kan ikke læse " + filnavn + ": " + ex.Message, "Importer" );
				return null;
			}
		}

		private void SkrivFil( string filnavn, string tekst )
		{
			try
			{
				File.WriteAllText( filnavn, tekst );
			}
			catch ( Exception ex )
			{
				MessageBox.Show( "Kan ikke skrive " + filnavn + ": " + ex.Message, "Eksporter" );
			}
		}

		private void Importer( IList<IQSO> qsos, bool opdaterSendtNr )
		{
			// VisLog redraws the whole list afterwards instead of relying on per-QSO events.
			m_log.AddRange( qsos, false, opdaterSendtNr );
			VisLog();
		}

		private void importerAdifToolStripMenuItem_Click( object sender, EventArgs e )
		{
			// The chain ends on any null: with no open log, on cancel, or on a read error, the
			// method returns before any parsing.
			string filnavn = Utils.LogErÅben( m_FDLogSettings ) ? VælgFil( openFileDialogImport, "ADIF (*.adi)|*.adi|Alle filer (*.*)|*.*" ) : null;
			string tekst = filnavn == null ? null : LæsFil( filnavn );
			if ( tekst == null ) return;

			Adif adif = new Adif( m_log, m_FDLogSettings, m_callsignFactory );
			List<IQSO> qsos = new List<IQSO>();
			StringBuilder fejl = new StringBuilder();
			// Null records are skipped. Each remaining QSO is validated; failures are gathered
			// into one message with call and reason, and valid QSOs are still imported.
			foreach ( IQSO qso in adif.Import( tekst ).Where( q => q != null ) )
			{
				string besked = string.Empty;
				if ( adif.ValidateQSO( qso, ref besked ) ) qsos.Add( qso );
				else fejl.AppendLine( qso.Call?.Call + ": " + besked );
			}
			if ( fejl.Length > 0 ) MessageBox.Show( fejl.ToString(), "ADIF import" );
			// ADIF imports pass true for opdaterSendtNr, while Cabrillo and old-report imports
			// pass false.
			Importer( qsos, true );
		}

		private void eksporterAdifToolStripMenuItem_Click( object sender, EventArgs e )
		{
			string filnavn = VælgFil( saveFileDialogEksport, "ADIF (*.adi)|*.adi" );
			if ( filnavn == null ) return;
			StringBuilder adif = new Adif( m_log, m_FDLogSettings, m_callsignFactory ).StyrDanAdif( Application.ProductName + " " + Application.ProductVersion );
			// When StyrDanAdif returns null, no file is written.
			if ( adif != null ) SkrivFil( filnavn, adif.ToString() );
		}

		private void importerCabrilloToolStripMenuItem_Click( object sender, EventArgs e )
		{
			string filnavn = Utils.LogErÅben( m_FDLogSettings ) ? VælgFil( openFileDialogImport, "Cabrillo (*.log;*.cbr)|*.log;*.cbr|Alle filer (*.*)|*.*" ) : null;
			string tekst = filnavn == null ? null : LæsFil( filnavn );
			if ( tekst == null ) return;
			Importer( new Cabrillo( m_log, m_FDLogSettings, m_callsignFactory ).Import( tekst ), false );
		}

		private void eksporterCabrilloToolStripMenuItem_Click( object sender, EventArgs e )
		{
			string filnavn = VælgFil( saveFileDialogEksport, "Cabrillo (*.log)|*.log" );
			if ( filnavn == null ) return;
			SkrivFil( filnavn, new Cabrillo( m_log, m_FDLogSettings, m_callsignFactory ).StyrDanCabrillo().ToString() );
		}

		private void importerGammelLogToolStripMenuItem_Click( object sender, EventArgs e )
		{
			string filnavn = Utils.LogErÅben( m_FDLogSettings ) ? VælgFil( openFileDialogImport, "FDLog rapport (*.txt)|*.txt|Alle filer (*.*)|*.*" ) : null;
			if ( filnavn == null ) return;

			string fejl = string.Empty;
			// A null list means the import failed, and fejl carries the reason.
			List<IQSO> qsos = new FDLogGammel( m_callsignFactory ).ImportLog( filnavn, ref fejl );
			if ( qsos == null )
				MessageBox.Show( "Kan ikke importere " + filnavn + ": " + fejl, "Importer FDLog rapport" );
			else
				Importer( qsos, false );
		}
		#endregion

		#region Log
		private void retQsoToolStripMenuItem_Click( object sender, EventArgs e )
		{
			// The log list holds the QSO objects themselves, so the selected item can be used
			// directly; with no selection, the user is asked to pick one.
			IQSO qso = listBoxLog.SelectedItem as IQSO;
			if ( qso == null )
			{
				MessageBox.Show( "Vælg den qso i loggen, der skal rettes.", "Ret QSO" );
				return;
			}

			using ( Form dialog = new Form() )
			{
				ucRetQso ret = new ucRetQso { FDLogSettings = m_FDLogSettings, Log = m_log, CallsignFactory = m_callsignFactory, Qso = qso, Dock = DockStyle.Top };
				Button ok = new Button { Text = "OK", Location = new Point( 940, 125 ) };
				Button annuller = new Button { Text = "Annuller", DialogResult = DialogResult.Cancel, Location = new Point( 1025, 125 ) };
				// OK closes the dialog only when validerQSO succeeds; Annuller closes it through
				// its Cancel DialogResult.
				ok.Click += ( s, a ) => { if ( ret.validerQSO() ) dialog.DialogResult = DialogResult.OK; };
				dialog.Text = "Ret QSO";
				dialog.ClientSize = new Size( 1114, 160 );
				dialog.FormBorderStyle = FormBorderStyle.FixedToolWindow;
				dialog.StartPosition = FormStartPosition.CenterParent;
				dialog.Controls.AddRange( new Control[] { ret, ok, annuller } );
				dialog.AcceptButton = ok;
				dialog.CancelButton = annuller;
				ret.LoadOperators();
				ret.QsoToControls();
				// Returning inside the using still disposes the dialog, and the log is left
				// untouched.
				if ( dialog.ShowDialog( this ) != DialogResult.OK ) return;
			}

			// The edited log is saved first and then reloaded with totals reset, so totals and
			// display are rebuilt from the file. Reloading before saving would drop the edit.
			m_log.SaveLog( m_FDLogSettings.LogFil );
			m_logTotaler.Init();
			m_log.LoadLog( m_FDLogSettings.LogFil );
			VisLog();
		}

		private void fejllisteToolStripMenuItem_Click( object sender, EventArgs e )
		{
			if ( Utils.LogErÅben( m_FDLogSettings ) ) SkrivRapport( ".fejlliste.txt", new StringBuilder( new Fejlliste( m_log, m_FDLogSettings ).Hent() ) );
		}

		private void checkStregPToolStripMenuItem_Click( object sender, EventArgs e )
		{
			string tekst = m_log.CheckStregP();
			// An empty result means no call is logged both with and without /P, which is what the
			// message says.
			MessageBox.Show( tekst == string.Empty ? "Ingen kald er logget både med og uden /P." : tekst, "Check /P" );
		}
		#endregion

		#region Rapporter
		private void htmlToolStripMenuItem_Click( object sender, EventArgs e )
		{
			if ( !Utils.LogErÅben( m_FDLogSettings ) ) return;
			// Writes the report next to the log: "contest.txt" becomes "contest.htm".
			string filnavn = Path.ChangeExtension( m_FDLogSettings.LogFil, ".htm" );
			SkrivFil( filnavn, new DanHtml( m_log, m_FDLogSettings, m_edrStationer, m_logEgenskaber, m_logTotaler ).StyrDanHtml().ToString() );
			FileUtils.ShowHtmlInBrowser( filnavn );
		}

		private void SkrivRapport( string endelse, StringBuilder tekst )
		{
			// Replaces the log's extension with a compound ending: "contest.txt" with ".log.txt"
			// becomes "contest.log.txt".
			string filnavn = Path.ChangeExtension( m_FDLogSettings.LogFil, endelse );
			SkrivFil( filnavn, tekst.ToString() );
			MessageBox.Show( "Skrevet til " + filnavn, "Rapport" );
		}

		private void logTekstToolStripMenuItem_Click( object sender, EventArgs e )
		{
			if ( Utils.LogErÅben( m_FDLogSettings ) ) SkrivRapport( ".log.txt", new DanLogTekst( m_log, m_FDLogSettings, m_edrStationer, m_logEgenskaber, m_logTotaler ).StyrDanTekst() );
		}

		private void summaryTekstToolStripMenuItem_Click( object sender, EventArgs e )
		{
			if ( Utils.LogErÅben( m_FDLogSettings ) ) SkrivRapport( ".summary.txt", new DanSummaryTekst( m_log, m_FDLogSettings, m_edrStationer, m_logEgenskaber, m_logTotaler ).StyrDanSummary() );
		}

		private void multiplierTekstToolStripMenuItem_Click( object sender, EventArgs e )
		{
			if ( Utils.LogErÅben( m_FDLogSettings ) ) SkrivRapport( ".multipliers.txt", new DanMultiplierTekst( m_log, m_FDLogSettings ).StyrDanMultiplierTekst() );
		}

		/// <summary>
		/// Udskriver det valgte på printeren valgt i printerdialogen; hver udskrift får sin egen PrintLog
		/// </summary>
		private void Udskriv( ePrintValg valg )
		{
			if ( !Utils.LogErÅben( m_FDLogSettings ) ) return;
			PrintLog printLog = null;
			using ( PrintDocument dokument = new PrintDocument() )
			using ( PrintDialog printerdialog = new PrintDialog() )
			{
				// A new PrintLog is created at BeginPrint, so each print job starts from its first
				// page; PrintPage then passes every page to it.
				dokument.BeginPrint += ( s, e ) => printLog = new PrintLog( valg, m_log, m_FDLogSettings, m_callsignFactory, m_logEgenskaber, m_edrStationer, m_logTotaler );
				dokument.PrintPage += ( s, e ) => printLog.PrintPage( e );
				printerdialog.Document = dokument;
				if ( printerdialog.ShowDialog( this ) == DialogResult.OK ) dokument.Print();
			}
		}

		private void udskrivAltToolStripMenuItem_Click( object sender, EventArgs e )
		{
			Udskriv( ePrintValg.All );
		}

		private void udskrivLogToolStripMenuItem_Click( object sender, EventArgs e )
		{
			Udskriv( ePrintValg.Log );
		}

		private void udskrivSummaryToolStripMenuItem_Click( object sender, EventArgs e )
		{
			Udskriv( ePrintValg.Summary );
		}

		private void udskrivMultipliersToolStripMenuItem_Click( object sender, EventArgs e )
		{
			Udskriv( ePrintValg.MultiplierList );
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
			// On close, operators and then settings are saved, so band, mode, log file and window
			// flags are kept for the next start.
			ucOperatør1.SaveOperators();
			GemIndstillinger();
		}
	}
}
