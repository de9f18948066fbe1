/*
 * Edits one QSO by combining an inner ucQSO control with band and mode combo boxes and an operator
 * picker. The host assigns Qso, Log, CallsignFactory and FDLogSettings, then calls QsoToControls
 * to push them into the controls. validerQSO reverses that path: the inner control validates, and
 * then band, mode and operator are written onto its QSO.
 */
using FDLog;
using Hamradio;
using Hamradio.Enums;
using System;
using System.Resources;
using System.Windows.Forms;

namespace FDLog
{
    public partial class ucRetQso : UserControl
    {
        /// <summary>
        /// QSO being edited; null until assigned, and replaced by the inner control's QSO after a
        /// successful validerQSO.
        /// </summary>
        private FDLog.Interfaces.IQSO qso;
        private Interfaces.ILog m_Log = null;
        private bool retQso = false;

        Hamradio.Interfaces.ICallsignFactory m_callsignFactory = null;
        Interfaces.IFDLogSettings m_FDLogSettings = null;


        public ucRetQso()
        {
            InitializeComponent();
            LoadBandCombo();
            LoadModeCombo();
        }

        public bool RetQso
        { get => retQso; set => retQso = value; }

        public Interfaces.IQSO Qso
        {
            get
            {
                return qso;
            }
            set
            {
                qso = value;
            }
        }

        public Hamradio.Interfaces.ICallsignFactory CallsignFactory
        {
            get => m_callsignFactory;
            set => m_callsignFactory = value;
        }
        public Interfaces.ILog Log
        {
            get => m_Log;
            set => m_Log = value;
        }
        public Interfaces.IFDLogSettings FDLogSettings
        {
            get => m_FDLogSettings;
            set => m_FDLogSettings = value;
        }

        private void LoadBandCombo()
        {
            comboBoxBand.Items.Clear();
            // Band texts get a "b" prefix before parsing as BandType in validerQSO, so "40m" is
            // parsed as "b40m".
            comboBoxBand.Items.Add("80m");
            comboBoxBand.Items.Add("40m");
            comboBoxBand.Items.Add("20m");
            comboBoxBand.Items.Add("15m");
            comboBoxBand.Items.Add("10m");
        }

        private void LoadModeCombo()
        {
            comboBoxMode.Items.Clear();
            comboBoxMode.Items.Add(Hamradio.Enums.ModeType.SSB.ToString());
            comboBoxMode.Items.Add(Hamradio.Enums.ModeType.CW.ToString());
            comboBoxMode.Items.Add(Hamradio.Enums.ModeType.AM.ToString());
            comboBoxMode.Items.Add(Hamradio.Enums.ModeType.FM.ToString());
            comboBoxMode.Items.Add(Hamradio.Enums.ModeType.RTTY.ToString());
        }

        public void QsoToControls()
        {
            // Without a QSO nothing is forwarded, and the inner control keeps its previous state.
            if (qso == null) return;
            // Dependencies are set before the inner QsoToControls runs, so it sees current values.
            ucQSO1. FDLogSettings= this.FDLogSettings;
            ucQSO1.Log = Log;
            ucQSO1.CallsignFactory = CallsignFactory;
            ucQSO1.Qso = qso;

            ucQSO1.QsoToControls();

            // Drops the first character of the band name, which undoes the "b" prefix added in
            // validerQSO.
            comboBoxBand.Text = qso.Band.ToString().Substring(1);
            comboBoxMode.Text = qso.Mode.ToString();
            ucOperatør1.Operatør = qso.Operatør;
        }

        public bool validerQSO()
        {
            // Enum.Parse throws if the mode text is empty or not a ModeType name.
            ModeType mode = (ModeType)Enum.Parse(typeof(ModeType), comboBoxMode.Text);

            if (!ucQSO1.validerQSO(mode)) return false;

            // Band, mode and operator are written only after the inner check passes, so a failed
            // validation leaves the stored QSO unchanged.
            qso = ucQSO1.Qso;

            qso.Band = (BandType)Enum.Parse(typeof(BandType), "b" + comboBoxBand.Text);
            qso.Mode = mode;
            qso.Operatør = ucOperatør1.Operatør;
            ucOperatør1.SaveOperators();
            return true;

        }

        internal void LoadOperators()
        {
            // Passes the settings and factory assigned at call time, so set those properties
            // first.
            ucOperatør1.LoadOperators(this.FDLogSettings, this.CallsignFactory);
        }
    }
}
