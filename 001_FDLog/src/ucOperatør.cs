/*
 * Keeps an editable, sorted list of operator callsigns that is read from and written to
 * operator.txt in the settings' log folder. LoadOperators must run first: it stores the settings
 * and callsign factory that the Return-key and selection handlers use, then fills the list from
 * the file. Pressing Return checks the typed text through the factory, adds a new valid call to
 * the list and makes it the current operator in the settings. Picking from the list sets it
 * directly, and SaveOperators writes the list back to the same file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using Hamradio.Interfaces;
using FDLog.Interfaces;

namespace FDLog
{
    public partial class ucOperatør : UserControl
    {
        public ucOperatør()
        {
            InitializeComponent();
        }

        private ICallsignFactory m_callsignFactory { get; set; } = null;

        /// <summary>
        /// True while the combo box has input focus, set by its Enter and Leave handlers.
        /// </summary>
        public bool OperatorEntering { get; private set; } = false;

        private IFDLogSettings m_fdLogSettings = null;

        public void LoadOperators(IFDLogSettings fdLogSettings, ICallsignFactory callsignFactory)
        {
            m_callsignFactory = callsignFactory;
            m_fdLogSettings = fdLogSettings;
            List<string> opList = Read(fdLogSettings);
            comboBoxOperatør.Items.Clear();
            // Read returns null after it has already shown an error, and in that case the list
            // stays empty.
            if (opList != null)
                comboBoxOperatør.Items.AddRange(opList.ToArray());
        }

        public string Operatør
        {
            get { return comboBoxOperatør.Text; }
            set { comboBoxOperatør.Text = value; }
        }

        public List<string> GetOperatorList()
        {
            List<string> opList = new List<string>();
            // The cast holds because this control only ever adds strings to Items.
            foreach (string s in comboBoxOperatør.Items)
            {
                opList.Add(s);
            }
            return opList;
        }

        private void comboBoxOperatør_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void comboBoxOperatør_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsLetter(e.KeyChar))
            {
                // Upper-cases typed letters so calls are stored and compared in one case; other
                // characters pass through unchanged.
                e.KeyChar = char.ToUpper(e.KeyChar);
            }
        }

        private void comboBoxOperatør_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Only Return triggers the check. For an invalid call the settings keep the
                // previous operator and an error is shown.
                ICallsign callsign = m_callsignFactory.GetCallsign(comboBoxOperatør.Text);
                if (callsign.ErValid)
                {
                    // Skips calls already in the list, so the saved file gets no duplicates.
                    if (!comboBoxOperatør.Items.Contains(callsign.Call))
                    {
                        comboBoxOperatør.Items.Add(callsign.Call);
                    }
                    m_fdLogSettings.Operatør = callsign.Call;
                }
                else
                {
                    Utils.ShowErrorMessage("Fejl i operatørcall:" + callsign.Call);
                }
            }
        }

        private void ucOperatør_Load(object sender, EventArgs e)
        {
        }

        private void comboBoxOperatør_Leave(object sender, EventArgs e)
        {
            OperatorEntering = false;
        }

        private void comboBoxOperatør_Enter(object sender, EventArgs e)
        {
            OperatorEntering = true;
        }

        private List<string> Read(IFDLogSettings fdLogSettings)
        {
            try
            {
                List<string> opList = new List<string>();
                string filnavn = Path.Combine(fdLogSettings.LogBibliotek, "operator.txt");
                // A missing file is not an error and gives an empty list.
                if (File.Exists(filnavn))
                {
                    string[] linjer = File.ReadAllLines(filnavn);
                    opList.AddRange(linjer);
                }
                return opList;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return null;
            }
        }

        public void SaveOperators()
        {
            // Returns without writing until LoadOperators has supplied the settings, because the
            // folder comes from them.
            if (m_fdLogSettings == null) return;
            List<string> opList = GetOperatorList();
            string filnavn = Path.Combine(m_fdLogSettings.LogBibliotek, "operator.txt");
            // Overwrites the file with one call per line, in the combo box's sorted order.
            File.WriteAllLines(filnavn, opList.ToArray());
        }

        private void comboBoxOperatør_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_fdLogSettings.Operatør = comboBoxOperatør.Text;
        }
    }
}
