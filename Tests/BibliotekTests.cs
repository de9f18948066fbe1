/*
 * The library calls of 004_Hamradio and 002_CTY that the program does not make itself.
 */
using System.IO;
using System.Reflection;
using CTY;
using Hamradio;
using Hamradio.Entities;
using Hamradio.Enums;
using Xunit;

namespace FDLog.Tests
{
    /// <summary>
    /// Exercises callsign parsing, RST checks, the QSO model and owner data directly, without a
    /// form.
    /// </summary>
    public class BibliotekTests
    {
        [Fact]
        public void KaldRapportQsoOgEjerdataVirker()
        {
            Hjaelp.KlarFiler();
            CallsignFactory factory = new CallsignFactory();
            factory.SetCtyDataStore(new CtyDataStore(true));
            // A lowercase call with a /p suffix still resolves to Germany with the WPX prefix DL1.
            var call = factory.GetCallsign("dl1abc/p");
            Assert.Equal("Germany", call.Land.Landenavn);
            Assert.Equal("DL1", call.WpxPfx);
            Assert.Equal("K1", factory.GetCallsign("K1ABC").WpxPfx);
            Assert.Equal("G4", factory.GetCallsign("G4ABC").WpxPfx);

            // The asserted message shows that 69 is rejected for SSB because its first digit 6
            // falls outside 1 to 5.
            RST ssb = new RST("69", ModeType.SSB);
            Assert.False(ssb.ErValid());
            Assert.Equal("Første ciffer i RST skal være mellem 1 og 5.", ssb.Fejl);

            LogQso qso = new LogQso { Callsign = call, Band = BandType.b20m, Mode = ModeType.CW, SentRST = new RST(ModeType.CW) };
            // The frequency is derived from the band alone, so 20 m gives 14000, and RST built
            // from the mode alone gives 599 for CW.
            Assert.Equal(14000, qso.kHz);
            Assert.Equal("599", qso.SentRST.Rst);

            OwnerInfo owner = OwnerInfo.Instance();
            // The private xmlfil field is pointed by reflection at a file in the test directory,
            // so Serialize and Deserialize use that file.
            typeof(OwnerInfo).GetField("xmlfil", BindingFlags.NonPublic | BindingFlags.Instance)
                .SetValue(owner, Path.GetFullPath(Path.Combine(Hjaelp.FilesDirectory, "config.ownerinfo.xml")));
            owner.Callsign = (Callsign)factory.GetCallsign("OZ1ABC");
            owner.Navn = "Ole";
            owner.Serialize();
            // Navn is blanked before Deserialize so the assertion proves the value came back from
            // the file.
            owner.Navn = string.Empty;
            owner.Deserialize();
            Assert.Equal("Ole", owner.Navn);
            Assert.Equal("OZ1ABC", OwnerInfo.Instance().Callsign.Call);
        }
    }
}
