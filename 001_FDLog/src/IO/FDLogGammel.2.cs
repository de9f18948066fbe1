/*
 * Reads a fixed-column text log from disk into QSO objects. ImportLog takes the band from the file
 * name and passes it, with each line, to QsoFromString. QsoFromString cuts the line at fixed
 * offsets and fills a QSO, building the callsign through the factory given to the constructor. Any
 * exception while reading or parsing ends the import: the message goes to ErrorMessage and null is
 * returned.
 */
using Hamradio;
using Hamradio.Enums;
using Hamradio.Interfaces;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using FDLog.Entities;
using FDLog.Interfaces;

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
        /// Leveling for fejlmeldinger
        /// </summary>
        public List<IQSO> ImportLog(string filename, ref string ErrorMessage)
        {
            try
            {
                string baseFilename = Path.GetFileNameWithoutExtension(filename);
                // Characters 3 to 5 of the name without extension give the band. For example, base
                // name 'xx80m' yields '80m', which QsoFromString turns into BandType.b80m. A name
                // shorter than five characters throws, and the error is reported through
                // ErrorMessage.
                string band = baseFilename.Substring(2, 3);

                List<IQSO> log = new List<IQSO>();
                string[] lines = File.ReadAllLines(filename);
                foreach (string line in lines)
                {
                    IQSO qso = QsoFromString(line, band);
                    log.Add(qso);
                }
                return log;
            }
            catch (Exception e)
            {
                ErrorMessage = e.Message;
                return null;
            }
        }

        public IQSO QsoFromString(string qsostring, string band)
        {
            IQSO qso = new QSO();

            // The offsets assume every line is at least 79 characters long. A shorter line,
            // including an empty one, throws ArgumentOutOfRangeException and fails the whole
            // import.
            string hhmm = qsostring.Substring(0, 5);
            string call = qsostring.Substring(6, 15).Trim();
            string sendtRST = qsostring.Substring(22, 3).Trim();
            string sendtNr = qsostring.Substring(26, 4).Trim();
            string modtRST = qsostring.Substring(31, 3).Trim();
            string modtNr = qsostring.Substring(35, 4).Trim();
            string point = qsostring.Substring(40, 2).Trim();
            string op = qsostring.Substring(43, 2).Trim();
            string oper = qsostring.Substring(54, 10).Trim();
            string mode = qsostring.Substring(65, 5).Trim();
            string dato = qsostring.Substring(71, 8).Trim();

            qso.Call = m_factory.GetCallsign(call);
            qso.Band = (BandType)Enum.Parse(typeof(BandType), "b" + band);
            // The mode text must match a ModeType name exactly. Any mode in the digital group is
            // then stored as DIG before the RSTs are built, because the RSTs depend on the mode.
            qso.Mode = (ModeType)Enum.Parse(typeof(ModeType), mode);
            if (qso.ModeGroup == ModeGroup.DIGI) qso.Mode = ModeType.DIG;
            qso.SendtRST = new RST(sendtRST, qso.Mode);
            qso.ModtRST = new RST(modtRST, qso.Mode);
            qso.SendtNr = int.Parse(sendtNr);
            qso.ModtNr = int.Parse(modtNr);
            qso.Operatør = oper;
            qso.Point = int.Parse(point);
            // hhmm holds five characters such as '14:05' and dato holds 'yy-MM-dd'; together they
            // are parsed as UTC. If parsing fails, the QSO keeps its default time.
            bool res = DateTime.TryParseExact(dato + " " + hhmm, "yy-MM-dd HH:mm",
                CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal, out DateTime UTC);
            if (res)
            {
                qso.UTC = UTC;
            }
            return qso;
        }
    }
}
