/*
 * The QSO entry control refuses a wrong call or report with the code's own text.
 */
using System.Windows.Forms;
using Hamradio.Enums;
using Xunit;

namespace FDLog.Tests
{
    public class UcQsoTests
    {
        /// <summary>
        /// Each case breaks one rule: a two-letter call, a call with no digit, a four-digit RST,
        /// and an RST whose first digit is 6.
        /// </summary>
        [Theory]
        [InlineData("OZ", "", "Et kaldesignal skal være på mindst 3 tegn")]
        [InlineData("OZABC", "", "Der skal være både tal og bogstaver i et kaldesignal")]
        [InlineData("DL1ABC", "5999", "RST skal være på 3 cifre")]
        [InlineData("DL1ABC", "699", "Første ciffer i RST skal være mellem 1 og 5.")]
        public void ForkertKaldEllerRapportAfvises(string call, string rst, string besked)
        {
            TestLog t = new TestLog();
            ucQSO uc = new ucQSO { Log = t.Log, FDLogSettings = t.Settings, CallsignFactory = t.Factory };
            Hjaelp.Felt<TextBox>(uc, "textBoxCall").Text = call;
            Hjaelp.Felt<TextBox>(uc, "textBoxSendtRST").Text = rst;
            // Starts true so the false assertion only passes if validerQSO really ran and returned
            // false.
            bool ok = true;

            var beskeder = Hjaelp.LukBeskeder(() => ok = uc.validerQSO(ModeType.CW));

            Assert.False(ok);
            // The list must hold just the one expected text, so a second message from the same
            // attempt would fail the case.
            Assert.Equal(new[] { besked }, beskeder);
            // A refused entry must not leave a QSO behind.
            Assert.Null(uc.Qso);
        }
    }
}
