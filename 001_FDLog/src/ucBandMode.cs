using System;
using System.Windows.Forms;
using Hamradio.Enums;
using FDLog.Events;

namespace FDLog
{
    public partial class ucBandMode : UserControl
    {
        private BandMode m_bandMode = null;

        public ucBandMode()
        {
            InitializeComponent();
        }

        private void ucBandMode_Load(object sender, EventArgs e)
        {
            m_bandMode = new BandMode();
        }

        public BandType Band
        {
            get
            {
                BandType bandType = BandType.Band10m;
                if (radioButton10m.Checked) bandType = BandType.Band10m;
                if (radioButton15m.Checked) bandType = BandType.Band15m;
                if (radioButton20m.Checked) bandType = BandType.Band20m;
                if (radioButton40m.Checked) bandType = BandType.Band40m;
                if (radioButton80m.Checked) bandType = BandType.Band80m;
                return bandType;
            }
            set
            {
                switch (value)
                {
                    case BandType.Band10m:
                        radioButton10m.Checked = true;
                        radioButton10m.Focus();
                        break;
                    case BandType.Band15m:
                        radioButton15m.Checked = true;
                        radioButton15m.Focus();
                        break;
                    case BandType.Band20m:
                        radioButton20m.Checked = true;
                        radioButton20m.Focus();
                        break;
                    case BandType.Band40m:
                        radioButton40m.Checked = true;
                        radioButton40m.Focus();
                        break;
                    case BandType.Band80m:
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
                if (radioButtonCW.Checked || radioButtonHELL.Checked || radioButtonPSK.Checked || radioButtonRTTY.Checked)
                    return ModeGroup.Ciffer;
                else
                    return ModeGroup.Phone;
            }
        }

        public ModeType Mode
        {
            get
            {
                ModeType mode = ModeType.Missing;
                if (radioButtonCW.Checked) mode = ModeType.CW;
                if (radioButtonSSB.Checked) mode = ModeType.SSB;
                if (radioButtonPSK.Checked) mode = ModeType.PSK;
                if (radioButtonRTTY.Checked) mode = ModeType.RTTY;
                if (radioButtonHELL.Checked) mode = ModeType.HELL;
                return mode;
            }
            set
            {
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
                    case ModeType.Missing:
                        break;
                    case ModeType.PSK:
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


        private void radioButton_Click(object sender, EventArgs e)
        {
            BandModeEventArgs eventArgs = new BandModeEventArgs();
            eventArgs.Band = Band;
            eventArgs.Mode = Mode;
            m_bandMode.OnBandMode(eventArgs);
        }
    }
}
