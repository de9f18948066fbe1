/*
 * Shows band and mode choices as two groups of button-style radio buttons and turns their checked
 * state into BandType and ModeType values. WinForms keeps one radio button checked per group box,
 * so the getters scan the buttons and the setters check and focus one of them. A user click on any
 * button reads both Band and Mode and passes them to the single BandMode object through
 * OnBandMode. Setting Band or Mode from code changes Checked but raises no Click, so nothing is
 * passed on then.
 */
using System;
using System.Windows.Forms;
using Hamradio.Enums;
using FDLog.Events;

namespace FDLog
{
    public partial class ucBandMode : UserControl
    {
        /// <summary>
        /// Created once with the control and returned unchanged by the BandMode property, so
        /// whoever holds it receives every band and mode pair sent from radioButton_Click.
        /// </summary>
        private BandMode m_bandMode = new BandMode();

        public ucBandMode()
        {
            InitializeComponent();
        }

        private void ucBandMode_Load(object sender, EventArgs e)
        {
        }

        public BandMode BandMode
        {
            get { return m_bandMode; }
        }

        public BandType Band
        {
            get
            {
                // Starts at b10m, so the getter also returns 10m when no band button is checked
                // yet; each later check overrides the earlier ones.
                BandType bandType = BandType.b10m;
                if (radioButton10m.Checked) bandType = BandType.b10m;
                if (radioButton15m.Checked) bandType = BandType.b15m;
                if (radioButton20m.Checked) bandType = BandType.b20m;
                if (radioButton40m.Checked) bandType = BandType.b40m;
                if (radioButton80m.Checked) bandType = BandType.b80m;
                return bandType;
            }
            set
            {
                // Values outside the five listed cases fall through and keep the current
                // selection.
                switch (value)
                {
                    case BandType.b10m:
                        radioButton10m.Checked = true;
                        radioButton10m.Focus();
                        break;
                    case BandType.b15m:
                        radioButton15m.Checked = true;
                        radioButton15m.Focus();
                        break;
                    case BandType.b20m:
                        radioButton20m.Checked = true;
                        radioButton20m.Focus();
                        break;
                    case BandType.b40m:
                        radioButton40m.Checked = true;
                        radioButton40m.Focus();
                        break;
                    case BandType.b80m:
                        radioButton80m.Checked = true;
                        radioButton80m.Focus();
                        break;
                }
            }
        }

        public ModeGroup ModeGroup
        {
            get
            {
                // CW, HELL, PSK and RTTY all count as the CW group; SSB checked, or no mode
                // checked at all, returns SSB. For example, PSK checked gives ModeGroup.CW.
                if (radioButtonCW.Checked || radioButtonHELL.Checked || radioButtonPSK.Checked || radioButtonRTTY.Checked)
                    return ModeGroup.CW;
                else
                    return ModeGroup.SSB;
            }
        }

        public ModeType Mode
        {
            get
            {
                // Stays UNKNOWN when no mode button is checked; the PSK button maps to
                // ModeType.PSK31.
                ModeType mode = ModeType.UNKNOWN;
                if (radioButtonCW.Checked) mode = ModeType.CW;
                if (radioButtonSSB.Checked) mode = ModeType.SSB;
                if (radioButtonPSK.Checked) mode = ModeType.PSK31;
                if (radioButtonRTTY.Checked) mode = ModeType.RTTY;
                if (radioButtonHELL.Checked) mode = ModeType.HELL;
                return mode;
            }
            set
            {
                // AM, FM, M2CW and UNKNOWN have no button, so they leave the checked mode as it
                // is.
                switch (value)
                {
                    case ModeType.AM:
                        break;
                    case ModeType.CW:
                        radioButtonCW.Checked = true;
                        radioButtonCW.Focus();
                        break;
                    case ModeType.FM:
                        break;
                    case ModeType.M2CW:
                        break;
                    case ModeType.HELL:
                        radioButtonHELL.Checked = true;
                        radioButtonHELL.Focus();
                        break;
                    case ModeType.UNKNOWN:
                        break;
                    case ModeType.PSK31:
                        radioButtonPSK.Checked = true;
                        radioButtonPSK.Focus();
                        break;
                    case ModeType.RTTY:
                        radioButtonRTTY.Checked = true;
                        radioButtonRTTY.Focus();
                        break;
                    case ModeType.SSB:
                        radioButtonSSB.Checked = true;
                        radioButtonSSB.Focus();
                        break;
                }
            }

        }


        /// <summary>
        /// Wired to the Click of all ten buttons, so a band click also reports the current mode and
        /// the other way round. For example, clicking 40m while CW is checked sends Band b40m and
        /// Mode CW.
        /// </summary>
        private void radioButton_Click(object sender, EventArgs e)
        {
            BandModeEventArgs eventArgs = new BandModeEventArgs();
            eventArgs.Band = Band;
            eventArgs.Mode = Mode;
            m_bandMode.OnBandMode(eventArgs);
        }
    }
}
