/*
 * Builds, for each configured band and mode group, a sorted list of the distinct country main
 * prefixes worked. It uses only contacts the log flags as multipliers and not as duplicates. The
 * constructor stores the log and then runs DanDictionary, which creates an empty list for every
 * band/mode pair, fills the lists from the filtered contacts and sorts each one. The band and mode
 * lists are static, so all instances share them, and they must be set before an instance is
 * constructed. The result is read through MultiplierDictionary and is built only once, in the
 * constructor.
 */
using Hamradio;
using Hamradio.Enums;
using FDLog.Interfaces;
using System.Collections.Generic;
using System.Linq;

namespace FDLog.Entities
{
    /// <summary>
    /// Returnerer en MultiplierDictionary.
    /// </summary>
    public class MultiplierList
    {
        #region variables

        /// <summary>
        /// Default bands and mode groups shared by every instance. Each band/mode pair becomes one
        /// dictionary key, so the defaults give 5 × 3 = 15 lists.
        /// </summary>
        private static List<BandType> bands = new List<BandType> { BandType.b10m, BandType.b15m, BandType.b20m, BandType.b40m, BandType.b80m };
        private static List<ModeGroup> modes = new List<ModeGroup> { ModeGroup.CW, ModeGroup.SSB, ModeGroup.DIGI };

        /// <summary>
        /// Key is the (band, mode group) pair; value is that pair's distinct main prefixes, kept in
        /// sorted order.
        /// </summary>
        private Dictionary<KeyValuePair<Hamradio.Enums.BandType, ModeGroup>, List<string>>
        m_multiplierList = null;

        /// <summary>
        /// Holds the last key touched while building. With the default lists it ends as (b80m,
        /// DIGI), the last pair the sort step visits.
        /// </summary>
        private KeyValuePair<BandType, ModeGroup> m_kvp;

        #endregion variables

        #region properties

        public static List<ModeGroup> Modes
        {
            get { return modes; }
            // Replacing the list affects only instances constructed afterwards; existing
            // dictionaries keep the keys they were built with.
            set { modes = value; }
        }

        public static List<BandType> Bands
        {
            get
            {
                return bands;
            }
            set
            {
                bands = value;
            }
        }

        public KeyValuePair<BandType, ModeGroup> Kvp
        {
            get { return m_kvp; }
            set { m_kvp = value; }
        }

        #endregion properties

        #region constructor

        private ILog m_log = null;
        /// <summary>
        /// Initialize the Multiplier-dictionary and the Multplier-list
        /// Initializes a new instance of the <see cref="MultiplierList"/> class.
        /// </summary>
        public MultiplierList(ILog log)
        {
            // Must be assigned before DanDictionary runs, because that method reads m_log to get
            // the contacts.
            m_log = log;
            DanDictionary(Bands, Modes, out m_multiplierList, out m_kvp);
        }

        #endregion constructor

        #region private methods

        private void DanDictionary(List<BandType> bands, List<ModeGroup> modes,
            out Dictionary<KeyValuePair<BandType, ModeGroup>, List<string>> multiplierList,
            out KeyValuePair<BandType, ModeGroup> kvp)
        {
            multiplierList = new Dictionary<KeyValuePair<BandType, ModeGroup>, List<string>>();
            // The query is deferred and is enumerated inside FillMultiplierList. Its ordering does
            // not affect the result, since every list is sorted afterwards.
            IEnumerable<IQSO>
                    listQso = (from x in m_log.GetAllQSOs()
                               where x.ErDublet == false && x.ErMultiplier == true
                               orderby x.Band, x.ModeGroup
                               select x);

            // Every pair gets an empty list up front. Pairs with no contacts therefore still
            // appear, and the sort step's indexer never meets a missing key.
            InitDictionary(bands, modes, multiplierList);
            kvp = new KeyValuePair<BandType, ModeGroup>();

            kvp = FillMultiplierList(multiplierList, listQso, kvp);

            kvp = SortMultiplierList(bands, modes, multiplierList, kvp);
        }

        public Dictionary<KeyValuePair<BandType, ModeGroup>, List<string>> MultiplierDictionary
        {
            get
            {
                return m_multiplierList;
            }
        }

        private static void InitDictionary(List<BandType> band1, List<ModeGroup> mode1, Dictionary<KeyValuePair<BandType, ModeGroup>, List<string>> multiplierList)
        {
            foreach (BandType band in band1)
            {
                foreach (ModeGroup mode in mode1)
                {
                    // A repeated entry in Bands or Modes makes Add throw ArgumentException for the
                    // duplicate key.
                    multiplierList.Add(new KeyValuePair<BandType, ModeGroup>(band, mode), new List<string>());
                }
            }
        }

        private static KeyValuePair<BandType, ModeGroup> FillMultiplierList(Dictionary<KeyValuePair<BandType, ModeGroup>, List<string>> multiplierList, IEnumerable<IQSO> listQso, KeyValuePair<BandType, ModeGroup> kvp)
        {
            foreach (IQSO qso in listQso)
            {
                kvp = new KeyValuePair<BandType, ModeGroup>(qso.Band, qso.ModeGroup);
                // Contacts on a band or mode group outside the configured lists are skipped rather
                // than added as new keys.
                if (multiplierList.ContainsKey(kvp))
                {
                    // Keeps each prefix once per pair: two multiplier contacts with prefix DL on
                    // b14 CW add a single DL.
                    if (!multiplierList[kvp].Contains(qso.Call.Land.MainPrefix))
                    {
                        multiplierList[kvp].Add(qso.Call.Land.MainPrefix);
                    }
                }
            }

            return kvp;
        }

        private static KeyValuePair<BandType, ModeGroup> SortMultiplierList(List<BandType> band1, List<ModeGroup> mode1, Dictionary<KeyValuePair<BandType, ModeGroup>, List<string>> multiplierList, KeyValuePair<BandType, ModeGroup> kvp)
        {
            foreach (BandType band in band1)
            {
                foreach (ModeGroup mode in mode1)
                {
                    kvp = new KeyValuePair<BandType, ModeGroup>(band, mode);
                    // Uses the default string ordering, so a list [G, DL] becomes [DL, G].
                    multiplierList[kvp].Sort();
                }
            }

            return kvp;
        }

        #endregion
    }
}
