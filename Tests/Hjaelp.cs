/*
 * Helpers for the tests: the data files in place as the program's start puts them, message boxes
 * closed and their texts kept, a log joined of the program's own classes, private fields read and
 * another culture set for a while.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CTY;
using FDLog.Entities;
using FDLog.Files;
using Hamradio;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FDLog.Tests
{
    public static class Hjaelp
    {
        public const string FilesDirectory = "FDLogTestFiles";

        /// <summary>
        /// Tømmer files-mappen og lægger alle de leverede filer i den og i CTY's fælles mappe
        /// (testværten starter ikke fra FDLog.exe's mappe, som programmet kopierer fra).
        /// </summary>
        public static void KlarFiler()
        {
            // Under Mono læser indstillingerne testværtens .config, ikke testens: mappen sættes her.
            System.Configuration.ApplicationSettingsBase settings = (System.Configuration.ApplicationSettingsBase)typeof(Log).Assembly
                .GetType("FDLog.Properties.Settings").GetProperty("Default").GetValue(null);
            settings["FilesDirectory"] = FilesDirectory;
            string fra = AppDomain.CurrentDomain.BaseDirectory;
            if (Directory.Exists(FilesDirectory)) Directory.Delete(FilesDirectory, true);
            Directory.CreateDirectory(FilesDirectory);
            foreach (string f in new[] { "FDLogSettings.xml", "edr.txt", "cty.dat", "startinfo.txt" }
                .Concat(Directory.GetFiles(fra, "*.htm").Concat(Directory.GetFiles(fra, "*.jpg")).Select(Path.GetFileName)))
                File.Copy(Path.Combine(fra, f), Path.Combine(FilesDirectory, f));
            string fælles = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "OZ1IVAs Hamradio Programs", "Hamradio");
            Directory.CreateDirectory(fælles);
            foreach (string f in new[] { "config.lande.xml", "config.refprefixes.xml" })
                File.Copy(Path.Combine(fra, f), Path.Combine(fælles, f), true);
        }

        /// <summary>
        /// Kører handlingen og lukker de beskedbokse den viser; returnerer deres tekster. En anden
        /// dialog, der åbnes undervejs, gives til udfyld én gang.
        /// </summary>
        public static List<string> LukBeskeder(Action handling, Action<Form> udfyld = null)
        {
            List<string> tekster = new List<string>();
            List<Form> udfyldt = new List<Form>();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.Modal && x.Visible).ToList())
                    {
                        if (f.GetType().Name == "MessageBoxForm")
                        {
                            tekster.Add(Felt<string>(f, "msgbox_text"));
                            f.Close();
                        }
                        else if (udfyld != null && !udfyldt.Contains(f))
                        {
                            udfyldt.Add(f);
                            f.BeginInvoke(udfyld, f);
                        }
                    }
                };
                timer.Start();
                handling();
            }
            return tekster;
        }

        /// <summary>
        /// Vælger filen i en åben fil-dialog (Mono's), som brugeren gør det.
        /// </summary>
        public static void VælgFil(FileDialog dialog, string filnavn)
        {
            Felt<ComboBox>(dialog, "fileNameComboBox").Text = Path.GetFullPath(filnavn);
            typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Kører handlingen med maskinens sprog sat til det givne, og sætter det tilbage bagefter.
        /// </summary>
        public static void MedKultur(string navn, Action handling)
        {
            System.Globalization.CultureInfo kultur = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(navn);
            try { handling(); }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = kultur; }
        }

        public static T Felt<T>(object o, string navn)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(navn, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (fi != null) return (T)fi.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, navn);
        }

        public static void Klik(object o, string menupunkt)
        {
            Felt<ToolStripMenuItem>(o, menupunkt).PerformClick();
        }

        /// <summary>
        /// Taster et kald i ucQSO og trykker Enter; returnerer de beskeder det gav.
        /// </summary>
        public static List<string> IndtastQso(ucQSO uc, string call, string sendtRST = "")
        {
            Felt<TextBox>(uc, "textBoxCall").Text = call;
            Felt<TextBox>(uc, "textBoxSendtRST").Text = sendtRST;
            MethodInfo keyDown = typeof(ucQSO).GetMethod("textBox_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
            return LukBeskeder(() => keyDown.Invoke(uc, new object[] { uc, new KeyEventArgs(Keys.Enter) }));
        }

        /// <summary>
        /// Starter hovedvinduet som programmet gør, med de givne indstillinger i FDLogSettings.xml.
        /// </summary>
        public static FormFDLog Start(FDLogSettings settings, bool klarFiler = true)
        {
            if (klarFiler) KlarFiler();
            string fejl = string.Empty;
            Assert.True(new FDLogSettingsHandler().Serialize(settings, ref fejl), fejl);
            FormFDLog form = new FormFDLog();
            form.Show();
            Application.DoEvents();
            return form;
        }
    }

    /// <summary>
    /// En log sat sammen af programmets egne klasser, som hovedvinduet gør det, med en ny logfil.
    /// </summary>
    public class TestLog
    {
        public FDLogSettings Settings = new FDLogSettings { Call = "OZ1ABC/P", Operatør = "OZ9OP" };
        public CallsignFactory Factory = new CallsignFactory();
        public EdrStationer Edr = new EdrStationer();
        public LogTotaler Totaler = new LogTotaler();
        public LogEgenskaber Egenskaber;
        public Log Log;
        public string Filnavn;

        public TestLog()
        {
            Hjaelp.KlarFiler();
            CtyDataStore cty = new CtyDataStore(true);
            Factory.SetCtyDataStore(cty);
            Edr.Deserialize();
            Totaler.Init();
            Egenskaber = new LogEgenskaber(Factory) { Callsign = Factory.GetCallsign(Settings.Call) };
            Log = new Log(Settings, Factory, Egenskaber, Edr, cty, Totaler);
            Filnavn = Path.GetFullPath(Path.Combine(Hjaelp.FilesDirectory, "test.txt"));
            Log.OpretLog(Egenskaber, Filnavn);
            Settings.LogFil = Filnavn;
        }

        public QSO Add(string call, Hamradio.Enums.BandType band = Hamradio.Enums.BandType.b80m, Hamradio.Enums.ModeType mode = Hamradio.Enums.ModeType.CW)
        {
            QSO qso = new QSO();
            Settings.QsoNr = Log.GetLastQsoNr(band, Utils.GetModeGroup(mode));
            qso.Init(Settings.Operatør, band, mode, Settings);
            qso.Call = Factory.GetCallsign(call);
            Log.Add(qso);
            return qso;
        }
    }
}
