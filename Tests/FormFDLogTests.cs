/*
 * The main window as the program starts it: the start, QSO entry with its totals and dupes, a new
 * and a reopened log, the settings dialog, the contest-call window and QSOs received over UDP.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using FDLog.Files;
using FellesForms;
using Xunit;

namespace FDLog.Tests
{
    public class FormFDLogTests
    {
        /// <summary>
        /// The call and operator shared by every test. The /P call is what the contest-call window
        /// shows, and OZ9OP appears in each logged line.
        /// </summary>
        private static FDLogSettings Settings()
        {
            return new FDLogSettings { Call = "OZ1ABC/P", Operatør = "OZ9OP" };
        }

        /// <summary>
        /// Finds the totals row whose first two columns match band and mode, then joins every later
        /// column with slashes. For example, one QSO on 80 m CW gives 1/3/3. Single throws if no
        /// row or several rows match, so this also checks the row is unique.
        /// </summary>
        private static string Totalrække(FormFDLog form, string bånd, string mode)
        {
            ListView liste = Hjaelp.Felt<ListView>(Hjaelp.Felt<ucTotals>(form, "ucTotals1"), "listViewTotals");
            ListViewItem række = liste.Items.Cast<ListViewItem>().Single(i => i.Text == bånd && i.SubItems[1].Text == mode);
            return string.Join("/", række.SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(2).Select(x => x.Text));
        }

        [Fact]
        public void IndtastetQsoGemmesMedPointOgDubletMarkeres()
        {
            using (FormFDLog form = Hjaelp.Start(Settings()))
            {
                Hjaelp.Klik(form, "nyLogToolStripMenuItem");
                ucQSO uc = Hjaelp.Felt<ucQSO>(form, "ucQSO1");
                string logfil = uc.FDLogSettings.LogFil;
                // The file name is built from the call without /P, the current UTC year and Radio
                // 1.
                Assert.Equal("FDLog OZ1ABC " + DateTime.UtcNow.Year + " Radio 1.txt", Path.GetFileName(logfil));

                // IndtastQso returns the message boxes that appeared, so an empty result means the
                // QSO was accepted.
                Assert.Empty(Hjaelp.IndtastQso(uc, "DL1ABC"));
                Assert.Equal("1/3/3", Totalrække(form, "80m", "CW"));
                // After the first QSO the next-QSO label moves on to serial 002.
                Assert.Equal("CW 599-002", Hjaelp.Felt<Label>(form, "labelNæsteQso").Text);

                // Setting the call text fires the lookups that fill the dupe, country and
                // worked-before controls.
                Hjaelp.Felt<TextBox>(uc, "textBoxCall").Text = "DL1ABC";
                Assert.Equal("DUBLET", Hjaelp.Felt<Label>(form, "labelDublet").Text);
                Assert.Equal("Germany (EU)", Hjaelp.Felt<Label>(form, "labelLand").Text);
                Assert.Single(Hjaelp.Felt<ListBox>(form, "listBoxWkdB4").Items);
                // A dupe is still logged; the marking only warns.
                Assert.Empty(Hjaelp.IndtastQso(uc, "DL1ABC"));

                // A two-digit RST is rejected with a single message and nothing is logged.
                Assert.Equal(new[] { "RST skal være på 3 cifre" }, Hjaelp.IndtastQso(uc, "SM5AAA", "59"));

                string[] linjer = File.ReadAllLines(logfil);
                // The file has four lines: the two lines written with the new log, then the two
                // DL1ABC QSOs.
                Assert.Equal(4, linjer.Length);
                Assert.Contains("DL1ABC", linjer[2]);
                // The first QSO carries sent serial 0001, RST 599, received number 0000 from the
                // empty box, and operator OZ9OP.
                Assert.Contains("0001;599;0000;OZ9OP", linjer[2].Replace(" ", ""));
                Assert.Contains("0002", linjer[3]);
                // The totals are unchanged after the dupe, so a dupe does not add to them.
                Assert.Equal("1/3/3", Totalrække(form, "80m", "CW"));

                // Operatøren tastes og Enter trykkes: kun et gyldigt call kommer på listen, én gang
                ucOperatør op = Hjaelp.Felt<ucOperatør>(form, "ucOperatør1");
                ComboBox combo = Hjaelp.Felt<ComboBox>(op, "comboBoxOperatør");
                var beskeder = new System.Collections.Generic.List<string>();
                // Each operator call is typed and Return is sent through the private handlers by
                // reflection, PreviewKeyDown before KeyDown, the order in which Windows Forms
                // raises them.
                foreach (string call in new[] { "OZ2OP", "X" })
                {
                    combo.Text = call;
                    beskeder.AddRange(Hjaelp.LukBeskeder(() =>
                    {
                        typeof(ucOperatør).GetMethod("comboBoxOperatør_PreviewKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(op, new object[] { combo, new PreviewKeyDownEventArgs(Keys.Return) });
                        typeof(ucOperatør).GetMethod("comboBoxOperatør_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(op, new object[] { combo, new KeyEventArgs(Keys.Return) });
                    }));
                }
                // X is rejected with an error message, and only the valid OZ2OP ends up in the
                // list, once.
                Assert.Equal(new[] { "Fejl i operatørcall:X" }, beskeder);
                Assert.Equal(new[] { "OZ2OP" }, op.GetOperatorList());
            }
        }

        [Fact]
        public void QsoUdenÅbenLogGemmesIkke()
        {
            using (FormFDLog form = Hjaelp.Start(Settings()))
            {
                ucQSO uc = Hjaelp.Felt<ucQSO>(form, "ucQSO1");
                // With no log created or opened, Enter shows a message and the log list stays
                // empty.
                Assert.Equal(new[] { "Opret eller åbn en log først." }, Hjaelp.IndtastQso(uc, "DL1ABC"));
                Assert.Empty(Hjaelp.Felt<ListBox>(form, "listBoxLog").Items);
                // The call stays in its box so the operator can retry after opening a log.
                Assert.Equal("DL1ABC", Hjaelp.Felt<TextBox>(uc, "textBoxCall").Text);
            }
        }

        [Fact]
        public void LogGenåbnesVedStartOgÅbnesFraMenuen()
        {
            string logfil;
            // This first window creates a log with one QSO and closes, which stores the log file
            // name in the settings.
            using (FormFDLog form = Hjaelp.Start(Settings()))
            {
                Hjaelp.Klik(form, "nyLogToolStripMenuItem");
                ucQSO uc = Hjaelp.Felt<ucQSO>(form, "ucQSO1");
                Hjaelp.IndtastQso(uc, "K1ABC");
                logfil = uc.FDLogSettings.LogFil;
                form.Close();
            }

            // A second window built directly, without the test settings helper, must reopen the
            // saved log on Show.
            using (FormFDLog form = new FormFDLog())
            {
                form.Show();
                Assert.Contains(" - v. ", form.Text);
                Assert.Equal(logfil, Hjaelp.Felt<ucQSO>(form, "ucQSO1").FDLogSettings.LogFil);
                Assert.Single(Hjaelp.Felt<ListBox>(form, "listBoxLog").Items);
                // The reopened log shows its single K1ABC QSO again, with totals 1/6/6.
                Assert.Equal("1/6/6", Totalrække(form, "80m", "CW"));
                // Three lines: the two written with the log plus one QSO.
                Assert.Equal(3, File.ReadAllLines(logfil).Length);

                string anden = Path.Combine(Hjaelp.FilesDirectory, "anden log.txt");
                // The second log copies the first and appends the QSO line again with W1ABC in
                // place of K1ABC, giving two QSOs.
                File.WriteAllLines(anden, File.ReadAllLines(logfil).Concat(new[] { File.ReadAllLines(logfil)[2].Replace("K1ABC", "W1ABC") }));
                // The dialog handler picks the file in the open dialog while the menu click runs.
                Hjaelp.LukBeskeder(() => Hjaelp.Klik(form, "åbnLogToolStripMenuItem"),
                    d => Hjaelp.VælgFil(Hjaelp.Felt<OpenFileDialog>(form, "openFileDialogLog"), anden));
                Assert.Equal(Path.GetFullPath(anden), Hjaelp.Felt<ucQSO>(form, "ucQSO1").FDLogSettings.LogFil);
                Assert.Equal(2, Hjaelp.Felt<ListBox>(form, "listBoxLog").Items.Count);
                // Opening replaces the previous log entirely, so the list and totals reflect only
                // the two QSOs in the chosen file.
                Assert.Equal("1/12/12", Totalrække(form, "80m", "CW"));
            }
        }

        [Fact]
        public void IndstillingerGemmesMedOK()
        {
            using (FormFDLog form = Hjaelp.Start(Settings()))
            {
                string call = "OZ7ABC";
                var beskeder = Hjaelp.LukBeskeder(() => Hjaelp.Klik(form, "indstillingerToolStripMenuItem"), dialog =>
                {
                    TextBox tekst = Hjaelp.Felt<TextBox>(dialog, "textBoxContestCall");
                    Button ok = Hjaelp.Felt<Button>(dialog, "buttonOK");
                    // The first OK with a call lacking /P must be refused with a message while the
                    // dialog stays open. The second OK with /P then saves.
                    tekst.Text = call;
                    ok.PerformClick();
                    tekst.Text = call + "/P";
                    ok.PerformClick();
                });

                // Exactly one message appears, which shows that the second OK was accepted.
                Assert.Equal(new[] { "FD klasse A/B calls skal ende med /P. Det skal være i formatet: OZ0ABC/P" }, beskeder);
                Assert.Equal("OZ7ABC/P", new FDLogSettingsHandler().Deserialize().Call);
            }
        }

        [Fact]
        public void ContestCallVisesOgSkjules()
        {
            using (FormFDLog form = Hjaelp.Start(Settings()))
            {
                // The menu item shows the contest-call window, which displays the contest call
                // from the settings.
                Hjaelp.Klik(form, "contestCallToolStripMenuItem");
                FormContestCall vindue = Hjaelp.Felt<FormContestCall>(form, "m_formContestCall");
                Assert.True(vindue.Visible);
                Assert.Equal("OZ1ABC/P", Hjaelp.Felt<Label>(vindue, "labelText").Text);

                // Closing the window only hides it, since the same instance reports Visible again
                // after the next menu click.
                vindue.Close();
                Assert.False(vindue.Visible);
                // Hiding the window clears the visibility flag in the settings.
                Assert.False(Hjaelp.Felt<ucQSO>(form, "ucQSO1").FDLogSettings.FormContestCallErSynlig);

                Hjaelp.Klik(form, "contestCallToolStripMenuItem");
                Assert.True(vindue.Visible);
                form.Close();
                // Closing the main form while the window is shown saves the flag as true.
                Assert.True(new FDLogSettingsHandler().Deserialize().FormContestCallErSynlig);
            }
        }

        [Fact]
        public void QsoModtagetOverUdpLogges()
        {
            FDLogSettings settings = Settings();
            // UDP receiving is switched on at a fixed test port, which the datagrams below are
            // sent to.
            settings.UDPActive = true;
            settings.UDPPort = "52237";
            using (FormFDLog form = Hjaelp.Start(settings))
            {
                Hjaelp.Klik(form, "nyLogToolStripMenuItem");
                ListBox log = Hjaelp.Felt<ListBox>(form, "listBoxLog");
                // Først en post uden bånd, som QSO afviser; derefter lyttes der stadig
                string[] adif = { "<call:6>OZ9ZZZ <eor>",
                    "<adif_ver:5>3.1.0 <eoh> <call:6>DL1ABC <band:3>40m <mode:3>FT8 <qso_date:8>20260618 <time_on:6>120500 <rst_sent:3>-10 <rst_rcvd:2>-3 <eor>" };
                var beskeder = Hjaelp.LukBeskeder(() =>
                {
                    using (UdpClient klient = new UdpClient())
                    {
                        foreach (string post in adif)
                        {
                            byte[] data = Encoding.UTF8.GetBytes(post);
                            // Each datagram goes to the loopback address, and the UI message loop
                            // is then pumped until the log gets an entry or 2 seconds pass. For
                            // the rejected first record this waits the full 2 seconds.
                            klient.Send(data, data.Length, "127.0.0.1", 52237);
                            Stopwatch ur = Stopwatch.StartNew();
                            while (log.Items.Count == 0 && ur.ElapsedMilliseconds < 2000) Application.DoEvents();
                        }
                    }
                });

                // One message, from the rejected record, and one logged QSO.
                Assert.Single(beskeder);
                Assert.Single(log.Items);

                string linje = File.ReadAllLines(Hjaelp.Felt<ucQSO>(form, "ucQSO1").FDLogSettings.LogFil).Last().Replace(" ", "");
                // The ADIF date and time are written as day-month-year and hours:minutes. The FT8
                // dB reports -10 and -3 are stored as 549 and 559, and both serials become 0001.
                Assert.Equal("18-06-202612:05;40m;FT8;DL1ABC;549;0001;559;0001;OZ9OP;", linje);
                // The FT8 QSO is counted in the 40 m SSB row of the totals.
                Assert.Equal("1/3/3", Totalrække(form, "40m", "SSB"));
            }
        }
    }
}
