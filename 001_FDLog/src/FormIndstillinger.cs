/*
 * Fills a settings dialog from an IFDLogSettings object on Load and writes the edited values back
 * into that same object only after OK is pressed and the callsign passes Valider. Cancel closes
 * through the designer's DialogResult without writing anything. Equipment settings go through
 * ucUdstyr's Set and Get.
 */
using System;
using System.Windows.Forms;

using Hamradio.Interfaces;
using FDLog.Interfaces;

namespace FDLog
{
	public partial class FormIndstillinger : Form
	{
		private IEdrStationer m_edrStationer = null;
		private ICallsignFactory m_callsignFactory = null;
		private IFDLogSettings m_FDLogSettings = null;

		public FormIndstillinger( IFDLogSettings fdlogSettings, IEdrStationer edrStationer, ICallsignFactory callsignFactory )
		{
			InitializeComponent();
			m_edrStationer = edrStationer;
			m_callsignFactory = callsignFactory;
			m_FDLogSettings = fdlogSettings;
		}

		private void FormIndstillinger_Load( object sender, EventArgs e )
		{
			UdfyldFelter();
		}

		private void UdfyldFelter()
		{
			this.textBoxContestCall.Text = m_FDLogSettings.Call;
			this.textBoxKontaktTlf.Text = m_FDLogSettings.KontaktTlf;

			// If Klasse is none of A, B or C, all three buttons end unchecked, and GemValues then
			// leaves Klasse unchanged.
			radioButtonKlasseA.Checked = (m_FDLogSettings.Klasse == Enums.eKlasse.A);
			radioButtonKlasseB.Checked = (m_FDLogSettings.Klasse == Enums.eKlasse.B);
			radioButtonKlasseC.Checked = (m_FDLogSettings.Klasse == Enums.eKlasse.C);

			checkBoxIndtastUnderTest.Checked = m_FDLogSettings.IndtastUnderTest;
			checkBoxStopUr.Checked = m_FDLogSettings.StopUr;
			// NumericUpDown throws if StationsNr is below the designer Minimum of 1 or above its
			// Maximum.
			numericUpDownStationsnr.Value = m_FDLogSettings.StationsNr;

			// UDP Client
			textBoxUDPPort.Text = m_FDLogSettings.UDPPort;
			checkBoxUDPActive.Checked = m_FDLogSettings.UDPActive;

			// Udstyr
			ucUdstyr1.Set( m_FDLogSettings );
		}

		private void GemValues()
		{
			m_FDLogSettings.Call = textBoxContestCall.Text;
			m_FDLogSettings.KontaktTlf = textBoxKontaktTlf.Text;

			// The checks are independent ifs; with radio buttons only one is normally checked, so
			// the last true branch decides.
			if ( radioButtonKlasseA.Checked )
			{
				m_FDLogSettings.Klasse = Enums.eKlasse.A;
			}
			if ( radioButtonKlasseB.Checked )
			{
				m_FDLogSettings.Klasse = Enums.eKlasse.B;
			}
			if ( radioButtonKlasseC.Checked )
			{
				m_FDLogSettings.Klasse = Enums.eKlasse.C;
			}

			m_FDLogSettings.IndtastUnderTest = checkBoxIndtastUnderTest.Checked;
			m_FDLogSettings.StopUr = checkBoxStopUr.Checked;
			m_FDLogSettings.StationsNr = ( int )numericUpDownStationsnr.Value;

			// UDP Client
			m_FDLogSettings.UDPPort = textBoxUDPPort.Text;
			m_FDLogSettings.UDPActive = checkBoxUDPActive.Checked;

			// udsyr
			ucUdstyr1.Get( ref m_FDLogSettings );
		}

		private void buttonOK_Click( object sender, EventArgs e )
		{
			if ( Valider() )
			{
				GemValues();
				// Setting DialogResult closes the modal form; when validation fails the form stays
				// open.
				DialogResult = DialogResult.OK;
			}
		}

		/// <summary>
		/// Valider værdierne
		/// </summary>
		private bool Valider()
		{
			ICallsign cs = m_callsignFactory.GetCallsign( textBoxContestCall.Text );

			if ( !cs.ErValid )
			{
				MessageBox.Show( "Call er ikke validt. Det skal være i formatet: OZ0ABC/P" );
				textBoxContestCall.Focus();
				return false;
			}

			// Checks cs.Call rather than the raw text: "OZ0ABC/P" passes for class A or B, while
			// "OZ0ABC/P" with class C fails the next check.
			if ( !cs.Call.EndsWith( "/P" ) && !radioButtonKlasseC.Checked )
			{
				MessageBox.Show( "FD klasse A/B calls skal ende med /P. Det skal være i formatet: OZ0ABC/P" );
				textBoxContestCall.Focus();
				return false;
			}

			if ( !cs.Call.EndsWith( "/A" ) && radioButtonKlasseC.Checked )
			{
				MessageBox.Show( "FD klasse C calls skal ende med /A. Det skal være i formatet: OZ0ABC/A" );
				textBoxContestCall.Focus();
				return false;
			}

			return true;

		}

		private void buttonReset_Click( object sender, EventArgs e )
		{
			if (MessageBox.Show( "Er du sikker på du vil resette?", "Reset", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				// Only the port text is reset, and it reaches the settings object only after OK.
				textBoxUDPPort.Text = "2237";
			}
		}
	}
}
