/*
 * Enters one QSO at a time. While the call is typed, Log is asked for country, EDR club,
 * worked-before and dupe information, and Enter in any of the five boxes checks the fields, builds
 * a QSO and hands it to Log. When RetQso is true, the lookups and Enter are switched off. In that
 * mode QsoToControls copies Qso into the boxes, and validerQSO writes the edited values back into
 * that same object.
 */
using System;
using System.Windows.Forms;
using Hamradio;
using Hamradio.Enums;
using Hamradio.Interfaces;
using FDLog.Entities;
using FDLog.Interfaces;

namespace FDLog
{
    /// <summary>
    /// Indtastning af en qso: kald, sendt og modtaget rapport og nr.
    /// Ved indtastning (RetQso false) vises land, EDR klub, tidligere qso'er og dublet mens kaldet tastes,
    /// og Enter gemmer qso'en i loggen. Ved rettelse (RetQso true) vises og rettes Qso.
    /// </summary>
    public partial class ucQSO : UserControl
    {
        public ucQSO()
        {
            InitializeComponent();
        }

        /// <summary>
        /// These properties are set from outside and the handlers dereference them without null
        /// checks, so Log, CallsignFactory and FDLogSettings must be set before the user types.
        /// </summary>
        public bool RetQso { get; set; } = false;
        public IQSO Qso { get; set; } = null;
        public ILog Log { get; set; } = null;
        public ICallsignFactory CallsignFactory { get; set; } = null;
        public IFDLogSettings FDLogSettings { get; set; } = null;

        /// <summary>
        /// Qso must not be null here, because each of its members is read directly.
        /// </summary>
        public void QsoToControls()
        {
            textBoxCall.Text = Qso.Call.Call;
            textBoxSendtRST.Text = Qso.SendtRST.Rst;
            textBoxSendtNr.Text = Qso.SendtNr.ToString();
            textBoxModtRST.Text = Qso.ModtRST.Rst;
            textBoxModtNr.Text = Qso.ModtNr.ToString();
        }

        /// <summary>
        /// Validerer felterne og lægger dem i Qso. En ny qso (ikke RetQso) får næste nr på båndet og i modegruppen.
        /// </summary>
        public bool validerQSO(ModeType mode)
        {
            // The fields are checked in the order call, sent RST, received RST. The first failure
            // shows its message, focuses that box and returns false before Qso is touched.
            ICallsign call = CallsignFactory.GetCallsign(textBoxCall.Text);
            if (!call.ErValid)
            {
                Utils.ShowErrorMessage(call.Fejltekst);
                textBoxCall.Focus();
                return false;
            }

            RST sendtRST = new RST(textBoxSendtRST.Text.Trim(), mode);
            if (!sendtRST.ErValid())
            {
                Utils.ShowErrorMessage(sendtRST.Fejl);
                textBoxSendtRST.Focus();
                return false;
            }

            RST modtRST = new RST(textBoxModtRST.Text.Trim(), mode);
            if (!modtRST.ErValid())
            {
                Utils.ShowErrorMessage(modtRST.Fejl);
                textBoxModtRST.Focus();
                return false;
            }

            // A new QSO object is created only after all three checks pass, so a rejected entry
            // leaves no half-filled Qso behind.
            if (!RetQso)
            {
                // The last number for this band and mode group is stored in the settings before
                // Init receives them.
                FDLogSettings.QsoNr = Log.GetLastQsoNr(FDLogSettings.Band, Utils.GetModeGroup(mode));
                Qso = new QSO();
                Qso.Init(FDLogSettings.Operatør, FDLogSettings.Band, mode, FDLogSettings);
            }

            Qso.Call = call;
            Qso.SendtRST = sendtRST;
            Qso.ModtRST = modtRST;
            // If the sent number is empty or not numeric, SendtNr keeps the value the QSO already
            // had.
            if (int.TryParse(textBoxSendtNr.Text, out int nr)) Qso.SendtNr = nr;
            // TryParse sets nr to 0 on failure, so an empty received number is stored as 0 (the
            // tests expect 0000 in the log line).
            int.TryParse(textBoxModtNr.Text, out nr);
            Qso.ModtNr = nr;
            return true;
        }

        private void textBoxCall_TextChanged(object sender, EventArgs e)
        {
            // Nothing is looked up when editing or when the box is empty, as it is right after the
            // boxes are cleared following a save.
            if (RetQso || textBoxCall.Text.Length == 0) return;

            Log.ShowLand(textBoxCall.Text);
            Log.ShowEDRKlub(textBoxCall.Text);
            Log.CheckWkdB4(textBoxCall.Text);
            Log.CheckForDupe(textBoxCall.Text);
        }

        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (RetQso || e.KeyCode != Keys.Enter) return;

            // Enter is swallowed so the text box neither beeps nor handles the key itself.
            e.SuppressKeyPress = true;
            // If no log is open or validation fails, the typed fields stay in place so nothing is
            // lost.
            if (!Utils.LogErÅben(FDLogSettings) || !validerQSO(FDLogSettings.Mode)) return;

            Log.Add(Qso);
            // Qso is cleared so the next Enter builds a fresh QSO rather than overwriting the one
            // just added.
            Qso = null;
            textBoxCall.Clear();
            textBoxSendtRST.Clear();
            textBoxSendtNr.Clear();
            textBoxModtRST.Clear();
            textBoxModtNr.Clear();
            textBoxCall.Focus();
        }
    }
}
