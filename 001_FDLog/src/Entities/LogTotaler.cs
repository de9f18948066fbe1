using System.Collections.Generic;
using Hamradio.Enums;
using FDLog.Events;
using FDLog.Interfaces;

namespace FDLog.Entities
{
    public class LogTotaler : ILogTotaler
    {
        private KeyValuePair<BandType, ModeGroup> m_kvp;
        private Dictionary<object, int> m_DictionaryPoint = new Dictionary<object, int>();
        private Dictionary<object, int> m_DictionaryMultiplier = new Dictionary<object, int>();

        public event LogTotalEventHandler LogTotalEvent; // declare the event

        public LogTotaler()
        {
        }
        public void Init()
        {            
            Clear();
            foreach (ModeGroup modeGroup in System.Enum.GetValues(typeof(ModeGroup)))
            {
                AddToDictionary(BandType.b15m, modeGroup);
                AddToDictionary(BandType.b80m, modeGroup);
                AddToDictionary(BandType.b40m, modeGroup);
                AddToDictionary(BandType.b20m, modeGroup);
                AddToDictionary(BandType.b10m, modeGroup);
            }
        }
        private void AddToDictionary(BandType band, ModeGroup mode)
        {
            m_kvp = new KeyValuePair<BandType, ModeGroup>(band, mode);
            m_DictionaryPoint.Add(m_kvp, 0);
            m_DictionaryMultiplier.Add(m_kvp, 0);
            OnLogTotal(new System.EventArgs());
        }
        public void OnLogTotal(System.EventArgs e)
        {
            LogTotalEvent?.Invoke(e);
        }

        void Clear()
        {
            m_DictionaryPoint.Clear();
            m_DictionaryMultiplier.Clear();
        }
        /// <summary>
        /// Funktion når et QSO skal tilføjes
        /// </summary>
        /// <param name="qso">Indtastet QSO</param>
        public void Add(IQSO qso)
        {
            Add(qso.Band, qso.ModeGroup, qso.Point, qso.ErMultiplier);
        }

        /// <summary>
        /// Funktion når et QSO skal tilføjes
        /// </summary>
        /// <param name="band">Bånd</param>
        /// <param name="modegroup">ModeGroup</param>
        /// <param name="point">Point of QSO</param>
        /// <param name="multiplier">True hvis der er en multipier for QSO</param>
        public void Add(BandType band, ModeGroup modegroup, int point, bool multiplier)
        {
            m_kvp = new KeyValuePair<BandType, ModeGroup>(band, modegroup);

            if (!m_DictionaryPoint.ContainsKey(m_kvp))
            {
            }
            else
            {
                m_DictionaryPoint[m_kvp] += point;
                if (multiplier)
                {
                    m_DictionaryMultiplier[m_kvp]++;
                }
            }
        }
        /// <summary>
        /// Funktion til at hente antal point for et angivet bånd og mode
        /// </summary>
        /// <param name="band">Bånd</param>
        /// <param name="modeGroup">Mødegruppe</param>
        /// <returns>Antal point</returns>
        public int GetBandModePoints(BandType band, ModeGroup modeGroup)
        {
            if (m_DictionaryPoint.Count == 0)
            {
                return 0;
            }
            else
            {
                m_kvp = new KeyValuePair<BandType, ModeGroup>(band, modeGroup);
                if (!m_DictionaryPoint.ContainsKey(m_kvp))
                {
                    return 0;
                }
                else
                {
                    return m_DictionaryPoint[m_kvp];
                }
            }
        }
        /// <summary>
        /// Funktion til at hente antal multipliers for et angivet bånd og mode
        /// </summary>
        /// <param name="band">Bånd</param>
        /// <param name="modeGroup">Mødegruppe</param>
        /// <returns>Antal multipliers</returns>
        public int GetBandModeMultipliers(BandType band, ModeGroup modeGroup)
        {
            if (m_DictionaryMultiplier.Count == 0)
            {
                return 0;
            }
            else
            {
                m_kvp = new KeyValuePair<BandType, ModeGroup>(band, modeGroup);
                if (!m_DictionaryMultiplier.ContainsKey(m_kvp))
                {
                    return 0;
                }
                else
                {
                    return m_DictionaryMultiplier[m_kvp];
                }
            }
        }
        /// <summary>
        /// Funktion til at hente antal point på tvers slagene for et bestemt bånd og et bestemt mode
        /// </summary>
        /// <param name="band">Bånd</param>
        /// <param name="modeGroup">Mødegruppe</param>
        /// <returns>Totalsum for points * multipliers</returns>
        public int GetBandModeTotal(BandType band, ModeGroup modeGroup)
        {
            if (m_DictionaryPoint.Count == 0)
            {
                return 0;
            }
            else if (m_DictionaryMultiplier.Count == 0)
            {
                return 0;
            }
            else
            {
                m_kvp = new KeyValuePair<BandType, ModeGroup>(band, modeGroup);
                return m_DictionaryPoint[m_kvp] * m_DictionaryMultiplier[m_kvp];
            }
        }
        /// <summary>
        /// Funktion til at hente antal points multipliceret på tvers af mødegrupperne i et bestemt bånd
        /// </summary>
        /// <param name="band">Bånd</param>
        /// <returns>Alle points for alle mødegrupper * alle multipliers for alle mødegrupper</returns>
        public int GetBandTotal(BandType band)
        {
            int totalSum = 0;
            foreach (ModeGroup modeGroup in System.Enum.GetValues(typeof(ModeGroup)))
            {
                totalSum += GetBandModeTotal(band, modeGroup);
            }

            return totalSum;
        }
        /// <summary>
        /// Funktion til at hente antal point på tvers af alle bånd og alle møder
        /// </summary>
        /// <returns>Antal point</returns>
        public int GetAllBandsTotalPoints()
        {
            int totalPoint = 0;
            foreach (BandType band in BandList.bandTypeList)
            {
                foreach (ModeGroup modeGroup in System.Enum.GetValues(typeof(ModeGroup)))
                {
                    totalPoint += GetBandModePoints(band, modeGroup);
                }
            }

            return totalPoint;
        }

        /// <summary>
        /// Funktion til at hente antal multipliers på tværs af alle bånd og mødegrupperne CW, Phone og Digi
        /// </summary>
        /// <returns>Antal multipliers</returns>
        public int GetAllBandsTotalMultipliers()
        {
            int totalMultiplier = 0;
            totalMultiplier += GetBandModeMultipliers(BandType.b15m, ModeGroup.CW);
            totalMultiplier += GetBandModeMultipliers(BandType.b80m, ModeGroup.CW);
            totalMultiplier += GetBandModeMultipliers(BandType.b40m, ModeGroup.CW);
            totalMultiplier += GetBandModeMultipliers(BandType.b20m, ModeGroup.CW);
            totalMultiplier += GetBandModeMultipliers(BandType.b10m, ModeGroup.CW);

            totalMultiplier += GetBandModeMultipliers(BandType.b15m, ModeGroup.SSB);
            totalMultiplier += GetBandModeMultipliers(BandType.b80m, ModeGroup.SSB);
            totalMultiplier += GetBandModeMultipliers(BandType.b40m, ModeGroup.SSB);
            totalMultiplier += GetBandModeMultipliers(BandType.b20m, ModeGroup.SSB);
            totalMultiplier += GetBandModeMultipliers(BandType.b10m, ModeGroup.SSB);

            totalMultiplier += GetBandModeMultipliers(BandType.b15m, ModeGroup.DIGI);
            totalMultiplier += GetBandModeMultipliers(BandType.b80m, ModeGroup.DIGI);
            totalMultiplier += GetBandModeMultipliers(BandType.b40m, ModeGroup.DIGI);
            totalMultiplier += GetBandModeMultipliers(BandType.b20m, ModeGroup.DIGI);
            totalMultiplier += GetBandModeMultipliers(BandType.b10m, ModeGroup.DIGI);
            return totalMultiplier;
        }

        /// <summary>
        /// Funktion til at hente totalsum for point * multipliers på tværs af bånd og møde
        /// </summary>
        /// <returns>Totalsum for point * multipliers</returns>
        public int GetTotalSum()
        {
            return GetAllBandsTotalPoints() * GetAllBandsTotalMultipliers();
        }
    }
}
