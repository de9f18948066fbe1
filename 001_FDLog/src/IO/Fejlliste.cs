/*
 * Builds a plain-text error report for the whole log. Hent sorts every QSO by its FejlHeader and
 * writes a title line. It then walks each band in BandList.bandTypeList and each ModeGroup value,
 * writing a banner for each pair and running SkrivFejl over that pair's QSOs. Each failed check
 * goes to VisFejl, which prints the QSO itself once before its messages, using gemQso.
 */
using FDLog.Entities;
using FDLog.Interfaces;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace FDLog.IO
{
	public class Fejlliste
	{
		#region Private Fields

		private ILog m_log = null;
        private IFDLogSettings m_fDLogSettings = null;
        /// <summary>
        /// The QSO whose header was printed last; Hent clears it, so the first error always prints
        /// a header.
        /// </summary>
        private IQSO gemQso = null;

		#endregion Private Fields

		#region Public Constructors

		public Fejlliste()
		{
		}

		public Fejlliste(ILog log, IFDLogSettings fDLogSettings)
		{
			m_log = log;
            m_fDLogSettings = fDLogSettings;

		}

		#endregion Public Constructors

		#region Public Methods

		public string Hent()
		{
			StringBuilder sb = new StringBuilder();
			sb.Length = 0;
			gemQso = null;
			SortedList<string,IQSO> sortedQsoList;
			if (!GetSortedList(out sortedQsoList))
			{
				return "SortedList kunne ikke opbygges.";
			}

			Overskrift(sb);

			OpbygFejllist(sb, sortedQsoList);

			return sb.ToString();
		}

		/// <summary>
		/// Caller - Resultat
		/// </summary>
		public void SkrivFejl(StringBuilder sb, IQSO qSO)
		{
			// The checks run independently, so one QSO can collect several messages under a single
			// header.
			if (!qSO.Call.ErValid)
			{
				VisFejl(sb, qSO, $"- Call er ikke validt! Fejl: {qSO.Call.Fejltekst}");
			}
			if (qSO.Call.Land.Landenavn == "Ukendt")
			{
				VisFejl(sb, qSO, "- Er ukendt land.");
			}
			if (qSO.ErDublet)
			{
				VisFejl(sb, qSO, "- Er en dublet.");
			}
			if (!qSO.SendtRST.ErValid())
			{
				VisFejl(sb, qSO, $"- SendtRST {qSO.SendtRST}. {qSO.SendtRST.Fejl}.");
			}
			if (qSO.SendtNr == 0)
			{
				VisFejl(sb, qSO, "- Sendt nr er 0.");
			}
			if (!qSO.ModtRST.ErValid())
			{
				VisFejl(sb, qSO, $"- ModtRST {qSO.ModtRST}. {qSO.ModtRST.Fejl}.");
			}
			if (qSO.ModtNr == 0)
			{
				VisFejl(sb, qSO, "- Modtaget nr er 0.");
			}
			if (qSO.Point != 0 && qSO.ErDublet)
			{
				VisFejl(sb, qSO, "- Dublet giver 0 point.");
			}
			if (qSO.ErDublet && qSO.ErMultiplier)
			{
				VisFejl(sb, qSO, "- Dublet kan ikke være multiplier.");
			}
			// Points are recomputed through the QSO's own BeregnPoint with the log and compared
			// with the stored value; e.g. stored 2 but computed 0 gives "Point er 2 Fejl: Point
			// skal være 0."
			int point = qSO.BeregnPoint(m_log);
			if (qSO.Point != point)
			{
				VisFejl(sb, qSO, $"- Point er {qSO.Point} Fejl: Point skal være {point}.");
			}
			if (qSO.Operatør.Length == 0)
			{
				VisFejl(sb, qSO, "- Operatør skal udfyldes.");
			}
		}

		#endregion Public Methods

		#region Private Methods

		private void Overskrift(StringBuilder sb)
		{
			sb.AppendLine("FDLog fejlliste for " + m_fDLogSettings.Call +
    ". Dannet d. " + DateTime.UtcNow.ToString("dd-MM-yyyy HH:mm", CultureInfo.InvariantCulture));
		}

		#endregion Private Methods

		private void VisFejl(StringBuilder sb, IQSO qSO, string fejl)
		{
			// Each QSO gets its own header before its first message, also when two QSOs share a call.
			if (gemQso != qSO)
			{
				gemQso = qSO;
				sb.AppendLine();
				sb.AppendLine(qSO.ToString());
				sb.AppendLine();
			}
			sb.AppendLine(fejl);
		}
		private void OpbygFejllist(StringBuilder sb, SortedList<string, IQSO> sortedQsoList)
		{
			foreach (Hamradio.Enums.BandType bandType in BandList.bandTypeList)
			{
				foreach (Hamradio.Enums.ModeGroup modeGroup in Enum.GetValues(typeof(Hamradio.Enums.ModeGroup)))
				{
					SkrivBandModeGroupHeader(sb, bandType, modeGroup);
					// A band/mode pair with no QSOs still gets its banner, followed by the single
					// no-QSO line.
					if (sortedQsoList.Values.Where(x => x.Band == bandType && x.ModeGroup == modeGroup).Count() == 0)
					{
						sb.AppendLine("- Ingen QSOer");
					}
					else
					{

						foreach (IQSO qSO in sortedQsoList.Values.Where(x => x.Band == bandType && x.ModeGroup == modeGroup))
						{
							SkrivFejl(sb, qSO);
						}
					}
				}
			}
        }

		private static void SkrivBandModeGroupHeader(StringBuilder sb, Hamradio.Enums.BandType bandType, Hamradio.Enums.ModeGroup modeGroup)
		{
			sb.AppendLine();
			sb.Append("=".PadRight(20, '='));
			// Substring(1) drops the first character of the band's enum name; the mode group is
			// padded to four characters so the banners line up.
			sb.Append(" " + bandType.ToString().Substring(1) + " " +
				modeGroup.ToString().PadRight(4) + " ");
			sb.AppendLine("=".PadRight(20, '='));
			sb.AppendLine();
		}

		public bool GetSortedList(out SortedList<string, IQSO> sortedQsoList)
		{
			sortedQsoList = new SortedList<string, IQSO>();
			foreach (IQSO qso in m_log.GetAllQSOs())
			{
				// Keys must be unique, since SortedList.Add throws ArgumentException on a repeated
				// FejlHeader. The key order sets the order of QSOs inside each group.
				string key = qso.FejlHeader;
				sortedQsoList.Add(key, qso);
			}
			return true;
		}

	}
}
