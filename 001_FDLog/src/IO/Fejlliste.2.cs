/*
 * Builds a plain-text error report for the log. Hent sorts all QSOs by their FejlHeader text and
 * writes a title with the own call and the current UTC time. It then walks every band in
 * BandList.bandTypeList and every ModeGroup, writing a section header and, for each QSO in that
 * section, the problems found: unknown country or duplicate. A QSO's own line is printed once,
 * just above its first problem, using the shared gemQso and ikkeVist fields, which is why Hent
 * resets gemQso before each run.
 */
using FDLog.Entities;
using Hamradio.Common;
using Hamradio.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using FDLog.Interfaces;

namespace FDLog.IO
{
    public class Fejlliste
    {
        #region private variabler

        private ILog m_log = null;
        private IFDLogSettings m_fDLogSettings = null;
        /// <summary>
        /// Together with gemQso, this flag records whether the current QSO's line has been written
        /// yet; VisFejl is the only method that changes it.
        /// </summary>
        bool ikkeVist = false;
        IQSO gemQso = null;
        #endregion
        #region public Metoder

        public Fejlliste() { }
        public Fejlliste(ILog log, IFDLogSettings  fDLogSettings)
        {
            m_log = log;
            m_fDLogSettings = fDLogSettings;
        }

        /// <summary>
        /// Fejlindberetning til check af log.
        /// </summary>
        /// <returns>Fejlen i hver QSO'r på en ny linje</returns>
        public string Hent()
        {
            StringBuilder sb = new StringBuilder();
            sb.Length = 0;
            gemQso = null;
            // Sorting by FejlHeader decides the order of QSOs inside each band and mode section of
            // the report.
            if (!GetSortedList(out SortedList<string, IQSO> sortedQsoList))
            {
                return "SortedList kunne ikke opbygges.";
            }

            Overskrift(sb);

            OpbygFejllist(sb, sortedQsoList);

            return sb.ToString();
        }
        #endregion
        #region Public hjælpermetoder

        private void OpbygFejllist(StringBuilder sb, SortedList<string, IQSO> sortedQsoList)
        {
            foreach (BandType bandType in BandList.bandTypeList)
            {
                foreach (ModeGroup modeGroup in Enum.GetValues(typeof(ModeGroup)))
                {
                    SkrivBandModeGroupHeader(sb, bandType, modeGroup);
                    // A section with no QSOs still gets its header, followed by '- Ingen QSOer'.
                    // QSOs on bands missing from BandList.bandTypeList appear in no section.
                    if (sortedQsoList.Values.Where(x => x.Band == bandType && x.ModeGroup == modeGroup).Count() == 0)
                    {
                        sb.AppendLine("- Ingen QSOer");
                        continue;
                    }
                    foreach (IQSO qSO in sortedQsoList.Values.Where(x => x.Band == bandType && x.ModeGroup == modeGroup))
                    {
                        SkrivFejl(sb, qSO);
                    }
                }
            }
        }

        private void SkrivFejl(StringBuilder sb, IQSO qSO)
        {
            //1 check at qso.Call.Landenavn er udfyldt.
            if (qSO.Call.Land.Landenavn == "Ukendt")
            {
                VisFejl(sb, qSO, string.Format("- {0} er ukendt land!", qSO.Call));
            }

            //3 Check at der ikke er dobbelt QSO'er i loggen
            if (qSO.ErDublet)
            {
                VisFejl(sb, qSO, string.Format("- {0} er en dublet!", qSO.Call));
            }
        }
        #endregion
        #region Private hjælpemetoder

        private void Overskrift(StringBuilder sb)
        {
            sb.AppendLine("FDLog fejlliste for " + m_fDLogSettings.Call + ". Dannet d. " + DateTime.UtcNow.ToString("g"));
        }

        private void VisFejl(StringBuilder sb, IQSO qSO, string fejl)
        {
            // A change of QSO re-arms the flag, so consecutive errors for the same QSO print its
            // line only once. For example, a QSO that has both an unknown country and a duplicate
            // gives its line, a blank line, and then both messages.
            if (gemQso != qSO)
            {
                ikkeVist = true;
                gemQso = qSO;
            }
            if (ikkeVist)
            {
                sb.AppendLine(qSO.ToString()); sb.AppendLine();
                ikkeVist = false;
            }
            sb.AppendLine(fejl);
        }

        private static void SkrivBandModeGroupHeader(StringBuilder sb, BandType bandType, ModeGroup modeGroup)
        {
            sb.AppendLine();
            // For example, b80m with PHONE gives 20 '=' signs, ' 80m PHONE ', then 20 more '='
            // signs. Substring(1) drops the leading 'b', and PadRight(4) widens 'CW' to four
            // characters.
            sb.Append("=".PadRight(20, '='));
            sb.Append(" " + bandType.ToString().Substring(1) + " " + modeGroup.ToString().PadRight(4) + " ");
            sb.AppendLine("=".PadRight(20, '='));
            sb.AppendLine();
        }

        /// <summary>
        /// Skal først bruges for at få loggen sorteret.
        /// </summary>
        /// <returns>SortedList hvor nøglen er den første del af hhmm og call</returns>
        public bool GetSortedList(out SortedList<string, IQSO> sortedQsoList)
        {
            sortedQsoList = new SortedList<string, IQSO>();
            foreach (IQSO qSO in m_log.GetAllQSOs())
            {
                string fejlHeader = qSO.FejlHeader;
                // SortedList.Add throws ArgumentException when two QSOs share the same FejlHeader,
                // so the keys must be unique across the log.
                sortedQsoList.Add(fejlHeader, qSO);
            }
            return true;
        }
        #endregion
    }
}
