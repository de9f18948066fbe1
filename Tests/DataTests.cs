/*
 * The data files the program reads: the country of a call from the shipped country data, the
 * settings and the EDR club stations.
 */
using System.IO;
using FDLog.Entities;
using FDLog.Files;
using Hamradio.Enums;
using Xunit;

namespace FDLog.Tests
{
    public class DataTests
    {
        [Fact]
        public void LandFindesUdFraKaldet()
        {
            TestLog t = new TestLog();
            // Lowercase input and a /p suffix still map to the right country, and M0 maps to
            // England.
            Assert.Equal("Denmark", t.Factory.GetCallsign("oz1abc/p").Land.Landenavn);
            Assert.Equal("Germany", t.Factory.GetCallsign("DL1ABC").Land.Landenavn);
            Assert.Equal("England", t.Factory.GetCallsign("M0ABC").Land.Landenavn);
            Assert.Equal("NA", t.Factory.GetCallsign("W1AW").Land.Kontinent);
            // A prefix with no match yields the country name Ukendt.
            Assert.Equal("Ukendt", t.Factory.GetCallsign("ZZ1ABC").Land.Landenavn);
            // Et lager bygget uden at indlæse henter landedata ved første opslag
            Assert.Equal("Germany", new CTY.CtyDataStore().GetLand("DL1ABC").Landenavn);
        }

        [Fact]
        public void IndstillingerGemmesOgLæsesIgen()
        {
            Hjaelp.KlarFiler();
            FDLogSettingsHandler handler = new FDLogSettingsHandler();
            // With the settings file deleted, Deserialize returns defaults, including UDP port
            // 2237.
            File.Delete(Path.Combine(Hjaelp.FilesDirectory, "FDLogSettings.xml"));
            Assert.Equal("2237", handler.Deserialize().UDPPort);

            FDLogSettings settings = new FDLogSettings { Call = "OZ7ABC/P", Band = BandType.b15m, Mode = ModeType.SSB, UDPActive = true, LogFil = "log.txt" };
            string fejl = string.Empty;
            // Serialize reports success as its return value and would put any failure reason in
            // fejl.
            Assert.True(handler.Serialize(settings, ref fejl));

            var læst = handler.Deserialize();
            Assert.Equal("OZ7ABC/P", læst.Call);
            Assert.Equal(BandType.b15m, læst.Band);
            Assert.Equal(ModeType.SSB, læst.Mode);
            Assert.True(læst.UDPActive);
            Assert.Equal("log.txt", læst.LogFil);
        }

        [Fact]
        public void IndstillingerDerIkkeKanGemmesGiverGrunden()
        {
            Hjaelp.KlarFiler();
            // Removing the whole files directory makes saving fail, so Serialize must return false
            // and explain why in fejl.
            Directory.Delete(Hjaelp.FilesDirectory, true);
            string fejl = string.Empty;

            Assert.False(new FDLogSettingsHandler().Serialize(new FDLogSettings(), ref fejl));
            Assert.NotEqual(string.Empty, fejl);
        }

        [Fact]
        public void EdrStationerLæsesOgMarkeresKørt()
        {
            TestLog t = new TestLog();
            // A /P suffix does not stop a club call from being recognised as an EDR station.
            Assert.True(t.Edr.ErEdrStation(t.Factory.GetCallsign("OZ5EDR/P")));
            Assert.Equal("EDR Aarhus afdeling", t.Edr.GetEDRKlub(t.Factory.GetCallsign("OZ5EDR")));
            // A call that is not an EDR station gives an empty club name rather than null.
            Assert.Equal(string.Empty, t.Edr.GetEDRKlub(t.Factory.GetCallsign("DL1ABC")));

            // Logging a QSO with an EDR station sets its dictionary entry to true, while other
            // stations stay false.
            t.Add("OZ5EDR");
            Assert.True(t.Edr.EdrStationerDictionary["OZ5EDR"]);
            Assert.False(t.Edr.EdrStationerDictionary["OZ7EDR"]);

            // Without edr.txt, Deserialize returns an error text instead of throwing.
            File.Delete(Path.Combine(Hjaelp.FilesDirectory, "edr.txt"));
            Assert.StartsWith("Kunne ikke læse EDR stationer", new EdrStationer().Deserialize());
        }
    }
}
