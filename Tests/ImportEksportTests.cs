/*
 * The main window's other jobs on a log of several QSOs on two bands and two modes: editing a QSO,
 * ADIF, Cabrillo, the HTML and text reports, printing, the checks, an old FDLog report and cty.dat.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CTY;
using Hamradio;
using Hamradio.Enums;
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
            // The new log holds four QSOs worth 3 (DL1ABC), 5 (OZ5EDR/P), 6 (K1ABC) and 1 (OZ5EDR)
            // points, 15 in all, with four multipliers (DL and OZ on 80m CW, K and OZ on 40m SSB),
            // so the total the tests expect is 15 × 4 = 60.
            FormFDLog form = Hjaelp.Start(new FDLogSettings { Call = "OZ1ABC/P", Operatør = "OZ9OP" });
            Hjaelp.Klik(form, "nyLogToolStripMenuItem");
            ucQSO uc = Hjaelp.Felt<ucQSO>(form, "ucQSO1");
            ucBandMode bm = Hjaelp.Felt<ucBandMode>(form, "ucBandMode1");
            Hjaelp.IndtastQso(uc, "DL1ABC");
            Hjaelp.IndtastQso(uc, "OZ5EDR/P");
            // The band and mode stay on 40m SSB for every QSO typed in after this, including the
            // ones later tests add to this log.
            Hjaelp.Felt<RadioButton>(bm, "radioButton40m").PerformClick();
            Hjaelp.Felt<RadioButton>(bm, "radioButtonSSB").PerformClick();
            Hjaelp.IndtastQso(uc, "K1ABC");
            Hjaelp.IndtastQso(uc, "OZ5EDR");
            return form;
        }

        private static string Logfil(FormFDLog form)
        {
            // The settings shared by ucQSO carry the file name of the log that the new-log menu
            // item created.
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
                // The callback's own argument is ignored: the dialog that is open is the form's
                // saveFileDialogEksport, which is filled in with the target path and confirmed.
                Hjaelp.LukBeskeder(() => Hjaelp.Klik(form, "eksporterAdifToolStripMenuItem"),
                    d => Hjaelp.VælgFil(Hjaelp.Felt<SaveFileDialog>(form, "saveFileDialogEksport"), fil));
                string adif = File.ReadAllText(fil);
                // Serial numbers start over in each band and mode group, so DL1ABC (80m CW) and
                // K1ABC (40m SSB) are both sent number 1; CW gets RST 599 and SSB gets 59.
                Assert.Contains("<CALL:6>DL1ABC<RST_SENT:3>599<STX:1>1", adif);
                Assert.Contains("<BAND:3>40m<MODE:3>SSB<CALL:5>K1ABC<RST_SENT:2>59<STX:1>1", adif);
                Assert.Contains("<MULT:2>K1", adif);
                // Splitting on <EOR> gives one piece more than there are records, so subtracting
                // one counts the four exported QSOs.
                Assert.Equal(4, adif.Split(new[] { "<EOR>" }, StringSplitOptions.None).Length - 1);

                // A record with an invalid call is added so the import must skip it with a message
                // and still take the four valid ones.
                File.AppendAllText(fil, "<CALL:4>ABCD<BAND:3>20m<MODE:2>CW<EOR>");
                Hjaelp.Klik(form, "nyLogToolStripMenuItem");
                var beskeder = Hjaelp.LukBeskeder(() => Hjaelp.Klik(form, "importerAdifToolStripMenuItem"),
                    d => Hjaelp.VælgFil(Hjaelp.Felt<OpenFileDialog>(form, "openFileDialogImport"), fil));

                // Carriage returns are removed so the check does not depend on how the message box
                // text ends its lines.
                Assert.Equal(new[] { "ABCD: Call er ikke validt.\n" }, beskeder.Select(b => b.Replace("\r", "")));
                Assert.Equal(new[] { "DL1ABC", "OZ5EDR/P", "K1ABC", "OZ5EDR" }, Log(form).GetAllQSOs().Select(q => q.Call.Call));
                Assert.Equal(60, Log(form).TotalSum);
                // Six lines are the two header lines (REV and CALL) plus the four imported QSOs.
                Assert.Equal(6, File.ReadAllLines(Logfil(form)).Length);

                // Små bogstaver, en post over to linjer, tid uden sekunder og ingen løbenumre
                File.WriteAllText(fil, "<call:6>SM5AAA<qso_date:8>20260620<time_on:4>1405\n<band:3>20m<mode:2>cw<eor>\n<call:6>LA1ABC<band:3>20m<mode:3>ssb<eor>\n");
                // No message box at all is expected, even with lowercase tags and a record that
                // spans two lines.
                Assert.Empty(Hjaelp.LukBeskeder(() => Hjaelp.Klik(form, "importerAdifToolStripMenuItem"),
                    d => Hjaelp.VælgFil(Hjaelp.Felt<OpenFileDialog>(form, "openFileDialogImport"), fil)));
                IQSO sm = Log(form).GetAllQSOs().Single(q => q.Call.Call == "SM5AAA");
                // QSO_DATE 20260620 and TIME_ON 1405 become 14:05:00 on 20 June 2026.
                Assert.Equal(new DateTime(2026, 6, 20, 14, 5, 0), sm.UTC);
                Assert.Equal(ModeType.CW, sm.Mode);
                Assert.Equal(ModeType.SSB, Log(form).GetAllQSOs().Single(q => q.Call.Call == "LA1ABC").Mode);
            }
        }

        [Fact]
        public void QsoRettesOgLogfilenSkrivesIgen()
        {
            using (FormFDLog form = LogMedQsoer())
            {
                ListBox liste = Hjaelp.Felt<ListBox>(form, "listBoxLog");
                // Selecting the QSO in the list decides which one the edit menu item opens.
                liste.SelectedItem = liste.Items.Cast<IQSO>().Single(q => q.Call.Call == "DL1ABC");
                var beskeder = Hjaelp.LukBeskeder(() => Hjaelp.Klik(form, "retQsoToolStripMenuItem"), dialog =>
                {
                    TextBox call = Hjaelp.Felt<TextBox>(Hjaelp.Felt<ucQSO>(dialog.Controls.OfType<ucRetQso>().Single(), "ucQSO1"), "textBoxCall");
                    Button ok = dialog.Controls.OfType<Button>().Single(b => b.Text == "OK");
                    Assert.Equal("DL1ABC", call.Text);
                    // A one-letter call is rejected with a message box while the dialog stays
                    // open, so a second value can be tried with the same OK button.
                    call.Text = "X";
                    ok.PerformClick();
                    call.Text = "K2ABC";
                    ok.PerformClick();
                });

                Assert.Equal(new[] { "Et kaldesignal skal være på mindst 3 tegn" }, beskeder);
                string[] linjer = File.ReadAllLines(Logfil(form));
                // Index 2 is the first QSO line after the two header lines, so the edited QSO
                // keeps its place in the rewritten file.
                Assert.Contains("K2ABC", linjer[2]);
                Assert.DoesNotContain(linjer, l => l.Contains("DL1ABC"));
                // Replacing DL1ABC (3 points) with K2ABC (6 points) gives 15 − 3 + 6 = 18 points;
                // K on 80m CW is a new multiplier in place of DL, so there are still 4 of them.
                Assert.Equal((15 + 3) * 4, Log(form).TotalSum);
            }
        }

        [Fact]
        public void CabrilloEksporteresOgImporteres()
        {
            using (FormFDLog form = LogMedQsoer())
            {
                string fil = Path.Combine(Hjaelp.FilesDirectory, "log.cbr");
                Hjaelp.LukBeskeder(() => Hjaelp.Klik(form, "eksporterCabrilloToolStripMenuItem"),
                    d => Hjaelp.VælgFil(Hjaelp.Felt<SaveFileDialog>(form, "saveFileDialogEksport"), fil));
                string[] linjer = File.ReadAllLines(fil);
                Assert.Equal("START-OF-LOG: 2.0", linjer.First());
                Assert.Contains("CLAIMED-SCORE: 60", linjer);
                Assert.Equal(4, linjer.Count(l => l.StartsWith("QSO:")));
                // 40m SSB is written as frequency 7000 and mode PH, dated with today's UTC date
                // because the QSOs were just logged.
                Assert.StartsWith("QSO:  7000 PH " + DateTime.UtcNow.ToString("yyyy-MM-dd"), linjer.Single(l => l.Contains("K1ABC")));

                Hjaelp.Klik(form, "nyLogToolStripMenuItem");
                Hjaelp.LukBeskeder(() => Hjaelp.Klik(form, "importerCabrilloToolStripMenuItem"),
                    d => Hjaelp.VælgFil(Hjaelp.Felt<OpenFileDialog>(form, "openFileDialogImport"), fil));

                IQSO[] qsos = Log(form).GetAllQSOs().ToArray();
                Assert.Equal(new[] { "DL1ABC", "OZ5EDR/P", "K1ABC", "OZ5EDR" }, qsos.Select(q => q.Call.Call));
                // The operator is expected to come back from the Cabrillo file unchanged for every
                // QSO.
                Assert.All(qsos, q => Assert.Equal("OZ9OP", q.Operatør));
                Assert.Equal(60, Log(form).TotalSum);
            }
        }

        [Fact]
        public void HtmlOgTekstrapporterSkrivesVedSidenAfLoggen()
        {
            using (FormFDLog form = LogMedQsoer())
            {
                // The HTML report is requested outside LukBeskeder, while each of the three text
                // reports must raise exactly one message box.
                Hjaelp.Klik(form, "htmlToolStripMenuItem");
                var beskeder = Hjaelp.LukBeskeder(() =>
                {
                    Hjaelp.Klik(form, "logTekstToolStripMenuItem");
                    Hjaelp.Klik(form, "summaryTekstToolStripMenuItem");
                    Hjaelp.Klik(form, "multiplierTekstToolStripMenuItem");
                });
                Assert.Equal(3, beskeder.Count);

                // ChangeExtension swaps only the last extension, so the reports sit beside the log
                // file with the same base name, such as name.log.txt.
                string html = File.ReadAllText(Path.ChangeExtension(Logfil(form), ".htm"));
                Assert.Contains("Summary for OZ1ABC/P", html);
                // The totals row reads 4 QSOs, 4 multipliers, 15 points and the bold score 60.
                Assert.Contains("Alle b&aring;nd og modes                  <TD>4<TD>4<TD>15<TD><TD><B>60</B>", html);
                // Hvert bånd begynder med sin CW-række; 40m's SSB-række står under 40m
                Assert.Matches("ROWSPAN=\"3\">40m<TD>CW<TD>\\s*0<TD>0<TD>0<TD>0<TD ROWSPAN=\"3\">\\d+<BR>\\s*<TR ALIGN=\"Center\"><TD>SSB<TD>\\s*2<TD>", html);
                Assert.Contains("K1ABC", File.ReadAllText(Path.ChangeExtension(Logfil(form), ".log.txt")));
                Assert.Contains("60", File.ReadAllText(Path.ChangeExtension(Logfil(form), ".summary.txt")));

                // Første række under 15 kolonner: 10m, 15m, 20m, 40m, 80m med CW, SSB og DIGI
                string række = File.ReadAllLines(Path.ChangeExtension(Logfil(form), ".multipliers.txt"))[5];
                // After a 7-character first column every column is 5 wide: column 12 is 80m CW (7
                // + 60 = 67), where DL is the multiplier, and column 10 is 40m SSB (7 + 50 = 57),
                // where K is.
                Assert.Equal("DL", række.Substring(7 + 12 * 5, 5).Trim());
                Assert.Equal("K", række.Substring(7 + 10 * 5, 5).Trim());
            }
        }

        [Theory]
        [InlineData("udskrivAltToolStripMenuItem", 4)]
        [InlineData("udskrivLogToolStripMenuItem", 2)]
        [InlineData("udskrivSummaryToolStripMenuItem", 1)]
        [InlineData("udskrivMultipliersToolStripMenuItem", 1)]
        public void UdskriftSendesTilPrinterenMedSiderneForValget(string menupunkt, int sider)
        {
            using (FormFDLog form = LogMedQsoer())
            {
                // With this four-QSO log, printing everything takes 4 pages, the log 2, and the
                // summary and the multiplier list 1 each.
                Assert.Equal(sider, Udskriv(form, menupunkt));
            }
        }

        private static int Udskriv(FormFDLog form, string menupunkt)
        {
            int udskrevet = 0;
            Hjaelp.LukBeskeder(() => Hjaelp.Klik(form, menupunkt), d =>
            {
                // The dialog form shown is reached through its owner field to get the PrintDialog;
                // every PrintPage event is counted before the accept button starts printing.
                PrintDialog printerdialog = Hjaelp.Felt<PrintDialog>(d, "owner");
                printerdialog.Document.PrintPage += (s, e) => udskrevet++;
                Hjaelp.Felt<Button>(printerdialog, "accept_button").PerformClick();
            });
            return udskrevet;
        }

        [Fact]
        public void MultiplierlistenFortsætterPåNæsteSide()
        {
            using (FormFDLog form = Hjaelp.Start(new FDLogSettings { Call = "OZ1ABC/P", Operatør = "OZ9OP" }))
            {
                // 80 lande, alle kørt på 80m CW: flere multipliers end én side rummer
                string[] præfikser = "TVYZ".SelectMany(a => "ABCDEFGHIJKLMNOPQRST".Select(b => a + b.ToString())).ToArray();
                string fil = Path.Combine(Hjaelp.FilesDirectory, "ny cty.dat");
                // Each prefix gets a country header line padded to 26 characters and a prefix
                // line, the same two-line layout as cty.dat.
                File.WriteAllLines(fil, præfikser.SelectMany(p => new[] { ("Land " + p + ":").PadRight(26) + "14:  18:  EU:   50.00:   -10.00:    -1.0:  " + p + ":", "    " + p + ";" }));
                ImporterCtyDat(form, fil);
                Hjaelp.Klik(form, "nyLogToolStripMenuItem");
                fil = Path.Combine(Hjaelp.FilesDirectory, "lande.adi");
                File.WriteAllText(fil, string.Concat(præfikser.Select(p => "<CALL:6>" + p + "1ABC<BAND:3>80m<MODE:2>CW<EOR>\n")));
                Hjaelp.LukBeskeder(() => Hjaelp.Klik(form, "importerAdifToolStripMenuItem"),
                    d => Hjaelp.VælgFil(Hjaelp.Felt<OpenFileDialog>(form, "openFileDialogImport"), fil));
                // Every QSO is in a different country on the same band and mode, so all 80 count
                // as multipliers.
                Assert.Equal(80, Log(form).GetAllQSOs().Count(q => q.ErMultiplier));

                // Eighty multipliers do not fit on one page, so the list must run onto a second
                // page.
                Assert.Equal(2, Udskriv(form, "udskrivMultipliersToolStripMenuItem"));
            }
        }

        [Fact]
        public void FejllisteOgStregPVises()
        {
            using (FormFDLog form = LogMedQsoer())
            {
                // Entering K1ABC again on the still selected 40m SSB makes a dupe of the earlier
                // K1ABC.
                Hjaelp.IndtastQso(Hjaelp.Felt<ucQSO>(form, "ucQSO1"), "K1ABC");
                string fil = Path.ChangeExtension(Logfil(form), ".fejlliste.txt");
                // The error list is written to a file next to the log, and a single message box
                // reports its path.
                Assert.Equal("Skrevet til " + fil, Assert.Single(Hjaelp.LukBeskeder(() => Hjaelp.Klik(form, "fejllisteToolStripMenuItem"))));
                // Dubletten står under sin egen linje, ikke under det første K1ABC
                Assert.Equal(2, File.ReadAllLines(fil).Count(l => l.Contains("K1ABC")));

                string stregP = Assert.Single(Hjaelp.LukBeskeder(() => Hjaelp.Klik(form, "checkStregPToolStripMenuItem")));
                // The /P check reports the same base call logged both with and without /P; field 3
                // of each semicolon-separated line is the call.
                Assert.Equal(new[] { "OZ5EDR", "OZ5EDR/P" }, stregP.Split('\n').Where(l => l.Trim() != "").Select(l => l.Split(';')[3].Trim()));
            }
        }

        [Fact]
        public void GammelFDLogRapportImporteres()
        {
            using (FormFDLog form = LogMedQsoer())
            {
                string fil = Path.Combine(Hjaelp.FilesDirectory, "FD40m.txt");
                // Neither line names a band; the test expects 40m, the band in the file name, and
                // reads the date 26-06-18 as 18 June 2026.
                File.WriteAllLines(fil, new[] {
                    "12:05 SM5AAA          599 0007 599 0012  3            OZ2OP      CW    26-06-18",
                    "12:07 LA1ABC          599 0008 579 0013  3            OZ2OP      CW    26-06-18" });
                Hjaelp.LukBeskeder(() => Hjaelp.Klik(form, "importerGammelLogToolStripMenuItem"),
                    d => Hjaelp.VælgFil(Hjaelp.Felt<OpenFileDialog>(form, "openFileDialogImport"), fil));

                IQSO sm = Log(form).GetAllQSOs().Single(q => q.Call.Call == "SM5AAA");
                Assert.Equal(Hamradio.Enums.BandType.b40m, sm.Band);
                // The sent number comes from the field 0007, with its leading zeros dropped.
                Assert.Equal(7, sm.SendtNr);
                Assert.Equal(new DateTime(2026, 6, 18, 12, 5, 0), sm.UTC.ToUniversalTime());
                // Eight lines are the two header lines, the four earlier QSOs and the two imported
                // ones.
                Assert.Equal(8, File.ReadAllLines(Logfil(form)).Length);

                // A line cut short after the call cannot be parsed, and the import is expected to
                // stop with one message.
                File.WriteAllLines(fil, new[] { "12:05 SM5AAA" });
                var beskeder = Hjaelp.LukBeskeder(() => Hjaelp.Klik(form, "importerGammelLogToolStripMenuItem"),
                    d => Hjaelp.VælgFil(Hjaelp.Felt<OpenFileDialog>(form, "openFileDialogImport"), fil));
                Assert.StartsWith("Kan ikke importere ", Assert.Single(beskeder));
            }
        }

        [Fact]
        public void CtyDatImporteresOgBrugesTilNyeKald()
        {
            using (FormFDLog form = Hjaelp.Start(new FDLogSettings { Call = "OZ1ABC/P" }))
            {
                CallsignFactory factory = Hjaelp.Felt<CallsignFactory>(form, "m_callsignFactory");
                // The stock data files have no entry for OH, so the call resolves to the
                // placeholder country.
                Assert.Equal("Ukendt", factory.GetCallsign("OH1ABC").Land.Landenavn);
                string fil = Path.Combine(Hjaelp.FilesDirectory, "ny cty.dat");
                // The stock cty.dat is copied and one country is appended, so both old and new
                // prefixes can be checked after the import.
                File.WriteAllLines(fil, File.ReadAllLines(Path.Combine(Hjaelp.FilesDirectory, "cty.dat")).Concat(new[] {
                    "Finland:                  15:  18:  EU:   63.78:   -27.08:    -2.0:  OH:",
                    "    OF,OG,OH,OI,OJ(16)[19];" }));

                // Tallene læses med punktum, også på en maskine der bruger punktum som decimaltegn
                Hjaelp.MedKultur("en-US", () => ImporterCtyDat(form, fil));

                Assert.Equal("Finland", factory.GetCallsign("OH1ABC").Land.Landenavn);
                // Countries from the original file must survive the import.
                Assert.Equal("Germany", factory.GetCallsign("DL1ABC").Land.Landenavn);
                // A fresh CtyDataStore reads what the import saved, showing that the new data was
                // written out and not only held in memory.
                CtyDataStore gemt = new CtyDataStore(true);
                Assert.Equal("Finland", gemt.GetLand("OH1ABC").Landenavn);
                RefPrefix oh = gemt.RefPrefixes.RefPrefixList.Single(p => p.SubPrefix == "OH");
                Assert.Equal("15", oh.Cq);
                Assert.Equal("18", oh.Itu);
                // OJ(16)[19] overrides the country's CQ zone 15 and ITU zone 18 for that prefix
                // alone.
                RefPrefix oj = gemt.RefPrefixes.RefPrefixList.Single(p => p.SubPrefix == "OJ");
                Assert.Equal("16", oj.Cq);
                Assert.Equal("19", oj.Itu);
                Assert.Equal(63.78f, gemt.GetLand("OH1ABC").Lattitude);
                Assert.Equal(-2.0f, gemt.GetLand("OH1ABC").UtcOffset);
            }
        }

        private static void ImporterCtyDat(FormFDLog form, string fil)
        {
            FormImporterCtyDat import = null;
            // LukBeskeder hands each new modal form to the callback once: first the import window,
            // then the file dialog that its browse button opens.
            Hjaelp.LukBeskeder(() => Hjaelp.Klik(form, "importerCtyDatToolStripMenuItem"), d =>
            {
                if (d is FormImporterCtyDat i)
                {
                    import = i;
                    Hjaelp.Felt<Button>(import, "buttonGennemse").PerformClick();
                    // The import button is clicked only after the file dialog has closed and the
                    // browse click has returned.
                    Hjaelp.Felt<Button>(import, "buttonImporter").PerformClick();
                }
                else Hjaelp.VælgFil(Hjaelp.Felt<OpenFileDialog>(import, "openFileDialog1"), fil);
            });
        }
    }
}
