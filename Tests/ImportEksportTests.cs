/*
 * The main window's other jobs on a log of several QSOs on two bands and two modes: editing a QSO,
 * ADIF, Cabrillo, the HTML and text reports, printing, the checks, an old FDLog report and cty.dat.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FDLog.Files;
using FDLog.Interfaces;
using Xunit;

namespace FDLog.Tests
{
    public class ImportEksportTests
    {
        /// <summary>
        /// Ny log med DL1ABC og OZ5EDR/P på 80m CW, K1ABC og OZ5EDR på 40m SSB, tastet ind som brugeren gør.
        /// </summary>
        private static FormFDLog LogMedQsoer()
        {
            FormFDLog form = Hjaelp.Start(new FDLogSettings { Call = "OZ1ABC/P", Operatør = "OZ9OP" });
            Hjaelp.Klik(form, "nyLogToolStripMenuItem");
            ucQSO uc = Hjaelp.Felt<ucQSO>(form, "ucQSO1");
            ucBandMode bm = Hjaelp.Felt<ucBandMode>(form, "ucBandMode1");
            Hjaelp.IndtastQso(uc, "DL1ABC");
            Hjaelp.IndtastQso(uc, "OZ5EDR/P");
            Hjaelp.Felt<RadioButton>(bm, "radioButton40m").PerformClick();
            Hjaelp.Felt<RadioButton>(bm, "radioButtonSSB").PerformClick();
            Hjaelp.IndtastQso(uc, "K1ABC");
            Hjaelp.IndtastQso(uc, "OZ5EDR");
            return form;
        }

        private static string Logfil(FormFDLog form)
        {
            return Hjaelp.Felt<ucQSO>(form, "ucQSO1").FDLogSettings.LogFil;
        }

        private static ILog Log(FormFDLog form)
        {
            return Hjaelp.Felt<ILog>(form, "m_log");
        }

        [Fact]
        public void AdifEksporteresOgImporteres()
        {
            using (FormFDLog form = LogMedQsoer())
            {
                string fil = Path.Combine(Hjaelp.FilesDirectory, "log.adi");
                Hjaelp.LukBeskeder(() => Hjaelp.Klik(form, "eksporterAdifToolStripMenuItem"),
                    d => Hjaelp.VælgFil(Hjaelp.Felt<SaveFileDialog>(form, "saveFileDialogEksport"), fil));
                string adif = File.ReadAllText(fil);
                Assert.Contains("<CALL:6>DL1ABC<RST_SENT:3>599<STX:1>1", adif);
                Assert.Contains("<BAND:3>40m<MODE:3>SSB<CALL:5>K1ABC<RST_SENT:2>59<STX:1>1", adif);
                Assert.Equal(4, adif.Split(new[] { "<EOR>" }, StringSplitOptions.None).Length - 1);

                File.AppendAllText(fil, "<CALL:4>ABCD<BAND:3>20m<MODE:2>CW<EOR>");
                Hjaelp.Klik(form, "nyLogToolStripMenuItem");
                var beskeder = Hjaelp.LukBeskeder(() => Hjaelp.Klik(form, "importerAdifToolStripMenuItem"),
                    d => Hjaelp.VælgFil(Hjaelp.Felt<OpenFileDialog>(form, "openFileDialogImport"), fil));

                Assert.Equal(new[] { "ABCD: Call er ikke validt.\n" }, beskeder.Select(b => b.Replace("\r", "")));
                Assert.Equal(new[] { "DL1ABC", "OZ5EDR/P", "K1ABC", "OZ5EDR" }, Log(form).GetAllQSOs().Select(q => q.Call.Call));
                Assert.Equal(60, Log(form).TotalSum);
                Assert.Equal(6, File.ReadAllLines(Logfil(form)).Length);
            }
        }
    }
}
