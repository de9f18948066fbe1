using System;
using System.Collections.Generic;
using Felles;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using CTY.Common;
using CTY.Interfaces;

namespace CTY
{
    /// <summary>
    /// Klassen håndterer en samling af Land klasser.
    /// </summary>
    [Serializable]
    public sealed class Lande : ILande
    {
        private string m_xmlfil = @"\config.lande.xml";
        private IDictionary<string, Land> m_landeDictionary = new Dictionary<string, Land>();

        public Lande()
        {

        }

        /// <summary>
        /// Skriv listen ned på en fil.
        /// </summary>
        public void Serialize()
        {
            string configPathFile = string.Empty;
            if (!PathFile.GetCommonPathFile(m_xmlfil, ref configPathFile))
                return;
            string configFil = configPathFile + m_xmlfil;
            FileStream fs = new FileStream(configFil, FileMode.Create);

            XmlSerializer seri = new XmlSerializer(typeof(List<Land>));
            IList<Land> landeList = this.GetLandeList();
            try
            {
                seri.Serialize(fs, landeList);
            }
            catch (Exception exc)
            {
                MessageBox.Show("Kunne ikke gemme filen " + configFil + ". Grund: " + exc.Message);
                throw;
            }
            finally
            {
                fs.Close();
            }
        }

        /// <summary>
        /// Indlæs liste af Land fra fil.
        /// </summary>
        public void Deserialize()
        {
            try
            {
                string configPathFile = string.Empty;
                if (!PathFile.GetCommonPathFile(m_xmlfil, ref configPathFile))
                    return;
                string configFil = configPathFile + m_xmlfil;
                FileStream fs = new FileStream(configFil, FileMode.Open);

                XmlSerializer seri = new XmlSerializer(typeof(List<Land>));
                IList<Land> landeList = new List<Land>();
                try
                {
                    landeList = (List<Land>)seri.Deserialize(fs);
                }
                catch (Exception exc)
                {
                    MessageBox.Show("Kunne ikke læse filen " + configFil + ". Grund: " + exc.Message);
                }
                finally
                {
                    fs.Close();
                }

                this.LoadDictionary(landeList);
                landeList.Clear();
            }
            catch (FileNotFoundException exc)
            {
                MessageBox.Show(exc.FileName + " ikke fundet.");
            }
        }

        /// <summary>
        /// Indlæs liste af Land i en dictionary.
        /// </summary>
        /// <param name="landeList"></param>
        private void LoadDictionary(IList<Land> landeList)
        {
            foreach (Land land in landeList)
            {
                if (!m_landeDictionary.ContainsKey(land.MainPrefix))
                {
                    m_landeDictionary.Add(land.MainPrefix, land);
                }
            }
        }

        /// <summary>
        /// Håndter en generisk liste
        /// </summary>
        /// <returns>Liste af Land.</returns>
        private IList<Land> GetLandeList()
        {
            IList<Land> landeList = new List<Land>(m_landeDictionary.Values);
            return landeList;
        }

        /// <summary>
        /// Tilføj et Land til dictionary
        /// </summary>
        /// <param name="land"></param>
        public void Add(Land land)
        {
            m_landeDictionary.Add(land.MainPrefix, land);
        }

        /// <summary>
        /// Antal af lande i landelisten
        /// </summary>
        /// <returns></returns>
        public int GetAntal()
        {
            return m_landeDictionary.Count;
        }

        public void Clear()
        {
            m_landeDictionary.Clear();
        }

        /// <summary>
        /// Sæt alle worked flags til false;
        /// </summary>
        public void ResetKørteLande()
        {
            foreach (ILand land in m_landeDictionary.Values)
            {
                land.Worked = false;
            }
        }

        /// <summary>
        /// Sæt worked flag til true for det giveende main præfix
        /// </summary>
        /// <param name="mainPrefix"></param>
        public void SetLandWorked(string mainPrefix)
        {
            ILand ldx = this.GetLand(mainPrefix);
            if (ldx != null)
                ldx.Worked = true;
        }

        /// <summary>
        /// Hent et Land-objekt baseret på Hoved præfix. 
        /// </summary>
        public Land GetLand(string mainPrefix)
        {
            return this.GetLand(mainPrefix, true);
        }

        /// <summary>
        /// Hent et Land-objekt baseret på Hoved præfix. 
        /// </summary>
        /// <param name="mainPrefix">Eget land for operatør</param>
        /// <returns>Land objekt</returns>
        public Land GetLand(string mainPrefix, bool dxcc = true)
        {
            if (m_landeDictionary.Keys.Contains(mainPrefix))
            {
                Land land = m_landeDictionary[mainPrefix];
                if (land != null && land.DxccLand == dxcc)
                {
                    return land;
                }
            }

            return this.UkendtLand;
        }

        public Land UkendtLand
        {
            get
            {
                Land ldx = new Land("Ukendt", "Ukendt", "Ukendt", 0, 0, 0, false);
                return ldx;
            }
        }
    }
}
