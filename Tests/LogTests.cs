/*
 * The rules the log rests on: the points of a QSO, dupes and multipliers, the totals of every
 * contest band and the log file written and read back.
 */
using System;
using System.IO;
using System.Linq;
using FDLog.Interfaces;
using Hamradio.Enums;
using Xunit;

namespace FDLog.Tests
{
    public class LogTests
    {
        /// <summary>
        /// Each case gets a fresh log in which OZ2OP has already logged SM5AAA, so the operator and
        /// dupe cases have something to match.
        /// </summary>
        [Theory]
        [InlineData("DL1ABC", 3)]     // samme kontinent
        [InlineData("OZ1XYZ", 1)]     // OZ
        [InlineData("DL1ABC/P", 5)]   // portabel
        [InlineData("OZ1XYZ/P", 5)]   // OZ og portabel
        [InlineData("K1ABC", 6)]      // andet kontinent
        [InlineData("ZZ1ABC", 0)]     // ukendt land
        [InlineData("OZ1ABC/P", 0)]   // loggens eget call
        [InlineData("OZ2OP", 0)]      // en af loggens operatører
        [InlineData("OZ9OP", 0)]      // operatøren der logger
        [InlineData("SM5AAA", 0)]     // dublet
        public void BeregnPointGiverReglensPoint(string call, int point)
        {
            TestLog t = new TestLog();
            // Logging SM5AAA as OZ2OP makes OZ2OP one of the log's operators, and switching back
            // to OZ9OP leaves that QSO as the earlier one a later SM5AAA dupes.
            t.Settings.Operatør = "OZ2OP";
            t.Add("SM5AAA");
            t.Settings.Operatør = "OZ9OP";

            Assert.Equal(point, t.Add(call).Point);
        }

        [Fact]
        public void AddMarkererDubletOgMultiplier()
        {
            TestLog t = new TestLog();
            bool dubletVist = false;
            // The flag is or-ed so it stays set once any Dupe event has reported a dupe.
            t.Log.Dupe += (s, e) => dubletVist |= e.ErDublet;

            IQSO første = t.Add("DL1ABC");
            Assert.True(første.ErMultiplier);
            Assert.False(første.ErDublet);
            Assert.False(dubletVist);

            IQSO igen = t.Add("DL1ABC");
            Assert.True(igen.ErDublet);
            Assert.True(dubletVist);
            Assert.Equal(0, igen.Point);

            // DL is already a multiplier on 80m CW, while 40m and then the SSB mode group each
            // start their own multiplier count.
            Assert.False(t.Add("DL2XYZ").ErMultiplier);
            Assert.True(t.Add("DL2XYZ", BandType.b40m).ErMultiplier);
            Assert.True(t.Add("DL2XYZ", BandType.b40m, ModeType.SSB).ErMultiplier);
        }

        [Fact]
        public void TotalerTællerAlleFemBånd()
        {
            TestLog t = new TestLog();
            BandType[] bånd = { BandType.b80m, BandType.b40m, BandType.b20m, BandType.b15m, BandType.b10m };
            foreach (BandType b in bånd) t.Add("DL1ABC", b);

            foreach (BandType b in bånd)
            {
                Assert.Equal(3, t.Totaler.GetBandModePoints(b, ModeGroup.CW));
                Assert.Equal(3, t.Totaler.GetBandTotal(b));
            }
            // DL1ABC is worth 3 points on each of five bands: 15 points, 5 multipliers, 15 × 5 =
            // 75.
            Assert.Equal(15, t.Totaler.GetAllBandsTotalPoints());
            Assert.Equal(5, t.Totaler.GetAllBandsTotalMultipliers());
            Assert.Equal(75, t.Totaler.GetTotalSum());
        }

        [Fact]
        public void LogfilSkrivesOgLæsesIgen()
        {
            TestLog t = new TestLog();
            t.Add("DL1ABC");
            t.Add("K1ABC", BandType.b20m, ModeType.SSB);
            string[] linjer = File.ReadAllLines(t.Filnavn);
            Assert.Equal(new[] { "REV.: 2", "CALL: OZ1ABC/P" }, linjer.Take(2));

            // Tiden læses som dd-MM-yyyy HH:mm, også på en maskine der skriver måneden først
            linjer[2] = "03-04-2026 14:05" + linjer[2].Substring(16);
            // The new TestLog empties the files folder again, so the edited lines, held in memory,
            // are written after it is created.
            TestLog ny = new TestLog();
            File.WriteAllLines(ny.Filnavn, linjer);
            Hjaelp.MedKultur("en-US", () => Assert.True(ny.Log.LoadLog(ny.Filnavn)));

            IQSO[] qsos = ny.Log.GetAllQSOs().ToArray();
            Assert.Equal(new[] { "DL1ABC", "K1ABC" }, qsos.Select(q => q.Call.Call));
            // The date 03-04-2026 is read as 3 April, not as 4 March.
            Assert.Equal(new DateTime(2026, 4, 3, 14, 5, 0), qsos[0].UTC);
            Assert.Equal(BandType.b20m, qsos[1].Band);
            Assert.Equal(ModeType.SSB, qsos[1].Mode);
            Assert.Equal("59", qsos[1].SendtRST.Rst);
            // Nine points are DL1ABC's 3 plus K1ABC's 6.
            Assert.Equal(9, ny.Totaler.GetAllBandsTotalPoints());
            // Loading must rewrite the file line for line as it was read.
            Assert.Equal(linjer, File.ReadAllLines(ny.Filnavn));
        }

        [Fact]
        public void LogMedForkertRevisionAfvises()
        {
            TestLog t = new TestLog();
            File.WriteAllLines(t.Filnavn, new[] { "REV.: 1", "CALL: OZ1ABC/P" });
            // Starting at true means the assertion below can only pass if LoadLog itself returns
            // false.
            bool læst = true;

            var beskeder = Hjaelp.LukBeskeder(() => læst = t.Log.LoadLog(t.Filnavn));

            Assert.False(læst);
            Assert.Contains("Log revision (1.linie) skal være 2 for denne version af programmet. Indlæsning afbrydes.", beskeder);
        }
    }
}
