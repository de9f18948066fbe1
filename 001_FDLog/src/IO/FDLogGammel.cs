/*
 * Reads a log in an older fixed-column text format and turns each line into a QSO. ImportLog takes
 * the band from characters 3 to 5 of the file name and passes it, with each line, to
 * QsoFromString. QsoFromString cuts fields at fixed offsets, builds the callsign through the
 * injected ICallsignFactory and parses mode, reports, serials, points, operator and date.
 */
using System;
using System.IO;
using System.Collections.Generic;
using FDLog.Entities;
using FDLog.Interfaces;
using Hamradio.Interfaces;

namespace FDLog.IO
{
    public class FDLogGammel
    {
        private ICallsignFactory m_factory = null;
        public FDLogGammel(ICallsignFactory factory)
        {
            m_factory = factory;
        }
        /// <summary>
        /// Any failure is caught, from a file name stem under five characters to one bad line. The
        /// message goes to ErrorMessage and null is returned, so no partial list survives. Every
        /// line, blank ones included, is parsed as a QSO.
        /// </summary>
        public List<IQSO> ImportLog(string filename, ref string ErrorMessage)
        {
            try
            {
                string p1 = Path.GetFileNameWithoutExtension(filename);
                // For example, a stem of AB040 gives 040, which QsoFromString later looks up as
                // the enum name b040.
                string p2 = p1.Substring(2, 3);

                List<IQSO> QSOlist = new List<IQSO>();
                string[] QSOs = File.ReadAllLines(filename);
                foreach (string qso in QSOs)
                {
                    IQSO q1 = QsoFromString(qso, p2);
                    QSOlist.Add(q1);
                }
                return QSOlist;
            }
            catch (Exception ex)
            {
                ErrorMessage = ex.Message;
                return null;
            }
        }

        public IQSO QsoFromString(string qsostring, string band)
        {
            // Returns QSO from a string in FD Report format

            IQSO q = new QSO();

            // The offsets need lines of at least 79 characters; Substring throws on a shorter
            // line, which ends the whole import.
            string Tid = qsostring.Substring(0, 5);
            string Call = qsostring.Substring(6, 15).Trim();
            string SendtRST = qsostring.Substring(22, 3).Trim();
            string SendtNr = qsostring.Substring(26, 4).Trim();
            string ModtRST = qsostring.Substring(31, 3).Trim();
            string ModtNr = qsostring.Substring(35, 4).Trim();
            string point = qsostring.Substring(40, 2).Trim();
            string Qsl = qsostring.Substring(43, 2).Trim();
            string Operatør = qsostring.Substring(54, 10).Trim();
            string Mode = qsostring.Substring(65, 5).Trim();
            string Dato = qsostring.Substring(71, 8).Trim();

            q.Call = m_factory.GetCallsign(Call);
            // Enum.Parse is case-sensitive and throws when no BandType is named "b" plus the band
            // text; the mode text must likewise match a ModeType name exactly.
            q.Band = (Hamradio.Enums.BandType)Enum.Parse(typeof(Hamradio.Enums.BandType), "b" + band);
            q.Mode = (Hamradio.Enums.ModeType)Enum.Parse(typeof(Hamradio.Enums.ModeType), Mode);
            // ModeGroup is read after Mode is set: any mode in the Digi group is stored as DIGI,
            // and both reports are then built with that mode.
            if (q.ModeGroup == Hamradio.Enums.ModeGroup.DIGI) q.Mode = Hamradio.Enums.ModeType.DIGI;
            q.SendtRST = new Hamradio.RST(SendtRST, q.Mode);
            q.ModtRST = new Hamradio.RST(ModtRST, q.Mode);
            q.SendtNr = int.Parse(SendtNr);
            q.ModtNr = int.Parse(ModtNr);
            q.Operatør = Operatør;
            q.Point = int.Parse(point);

            //q.Multiplier er ikke med i FD Report
            if (DateTime.TryParseExact(Dato + " " + Tid, "yy-MM-dd HH:mm", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeUniversal, out DateTime dt))
            {
                q.UTC = dt;
            }
            return q;
        }
    }
}
