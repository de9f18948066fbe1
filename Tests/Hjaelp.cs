/*
 * Helpers for the tests: the data files in place as the program's start puts them, message boxes
 * closed and their texts kept, a log joined of the program's own classes, and private fields read.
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
        /// Tømmer files-mappen og lægger de leverede datafiler i den og i CTY's fælles mappe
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
            foreach (string f in new[] { "FDLogSettings.xml", "edr.txt", "cty.dat", "startinfo.txt" })
                File.Copy(Path.Combine(fra, f), Path.Combine(FilesDirectory, f));
            string fælles = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "OZ1IVAs Hamradio Programs", "Hamradio");
            Directory.CreateDirectory(fælles);
            foreach (string f in new[] { "config.lande.xml", "config.refprefixes.xml" })
                File.Copy(Path.Combine(fra, f), Path.Combine(fælles, f), true);
        }

        /// <summary>
        /// Kører handlingen og lukker de beskedbokse den viser; returnerer deres tekster.
        /// </summary>
        public static List<string> LukBeskeder(Action handling)
        {
            List<string> tekster = new List<string>();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.GetType().Name == "MessageBoxForm").ToList())
                    {
                        tekster.Add(Felt<string>(f, "msgbox_text"));
                        f.Close();
                    }
                };
                timer.Start();
                handling();
            }
            return tekster;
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

        public static void Kald(object o, string metode, params object[] args)
        {
            o.GetType().GetMethod(metode, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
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
