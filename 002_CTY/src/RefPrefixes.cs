/*
 * Keeps a list of sub-prefix to main-prefix pairs, stores it as XML in the shared data folder from
 * PathFile, and resolves a callsign to its main prefix. Deserialize replaces the list and then
 * builds a first-character index. The single-argument GetMainPrefix tries ever-shorter starts
 * through the two-argument overload, which uses GetPrefix to normalize slashed calls. The list is
 * null until Deserialize or the setter supplies one.
 */
using CTY.Common;
using CTY.Interfaces;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace CTY
{
    /// <summary>
    ///  Samlinger pr properties(AREA) - navnet er pr. prefix, subprefix i XML-filen.
    /// </summary>
    [Serializable]
    public sealed class RefPrefixes : IRefPrefixes
    {
        #region Private properties

        /// <summary>
        /// Begins with a backslash because it is appended directly to the folder path returned by
        /// PathFile.
        /// </summary>
        string m_xmlfil = @"\config.refprefixes.xml";
        private List<RefPrefix> m_refPrefixList = null;
        private string alfabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
        /// <summary>
        /// alfabet maps a first character to a slot, and alfabetIndex holds for each slot the list
        /// position where entries with that first character begin.
        /// </summary>
        private int[] alfabetIndex = new int[50];

        #endregion

        #region ctor

        public RefPrefixes()
        {
        }

        #endregion

        /// <summary>
        /// Gemmer klassen i xml-filen
        /// </summary>
        public void Serialize()
        {
            string commonPathFile = string.Empty;
            if (!PathFile.GetCommonPathFile(m_xmlfil, ref commonPathFile)) return;
            string fileName = commonPathFile + m_xmlfil;

            // FileMode.Create replaces any existing file; the stream is closed in finally, and a
            // serialization error is rethrown after the message.
            FileStream oFileStream = new FileStream(fileName, FileMode.Create);
            System.Xml.Serialization.XmlSerializer oXmlSerializer = new XmlSerializer(typeof(List<RefPrefix>));
            try
            {
                oXmlSerializer.Serialize(oFileStream, this.RefPrefixList);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Kunne ikke gemme filen " + fileName + ". Grund: " + ex.Message);
                throw;
            }
            finally
            {
                oFileStream.Close();
            }
        }

        /// <summary>
        /// Læser settings for programmet fra xml-filen
        /// </summary>
        /// <returns></returns>
        public void Deserialize()
        {
            try
            {
                string commonPathFile = string.Empty;
                if (!PathFile.GetCommonPathFile(m_xmlfil, ref commonPathFile)) return;
                // A fresh empty list is set before the file is opened, so if reading fails the
                // previous entries are gone. A missing file is caught below, while other errors
                // from opening propagate.
                RefPrefixList = new List<RefPrefix>();
                string fileName = commonPathFile + m_xmlfil;
                FileStream oFileStream = new FileStream(fileName, FileMode.Open);
                System.Xml.Serialization.XmlSerializer oXmlSerializer = new XmlSerializer(typeof(List<RefPrefix>));
                try
                {

                    this.RefPrefixList.Clear();
                    RefPrefixList = (List<RefPrefix>)(oXmlSerializer.Deserialize(oFileStream));
                    OpbygAlfabetIndex();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Kunne ikke læse filen " + fileName + ". Grund: " + ex.Message);
                }
                finally
                {
                    oFileStream.Close();
                }

            }
            catch (FileNotFoundException ex)
            {
                MessageBox.Show(ex.FileName + " ikke fundet.");
            }
        }

        #region Interface
        public List<RefPrefix> RefPrefixList
        {
            get
            {
                return m_refPrefixList;
            }

            set
            {
                m_refPrefixList = value;
            }
        }
        public void Add(RefPrefix refPrefix)
        {
            // An entry already in the list, as judged by List.Contains, is skipped.
            if (!RefPrefixList.Contains(refPrefix))
            {
                RefPrefixList.Add(refPrefix);
            }
        }

        public int GetAntal()
        {
            return RefPrefixList.Count;
        }

        public void Clear()
        {
            RefPrefixList.Clear();
        }

        public RefPrefix GetIndex(int index)
        {
            return RefPrefixList[index];
        }

        public void OpbygAlfabetIndex()      
        {
            try
            {
                string pre = string.Empty;
                int i;
                RefPrefix r = null;
                for (i = 0; i < RefPrefixList.Count; i++)
                {
                    r = RefPrefixList[i];
                    {
                        // Assumes the list is sorted by SubPrefix, since a start position is
                        // recorded only when the first character changes; e.g. "9A", "9H", "A2"
                        // give '9' the position 0 and 'A' the position 2. A first character
                        // outside alfabet makes IndexOf -1 and the write throws.
                        if (r.SubPrefix.Substring(0, 1) != pre)
                        {
                            pre = r.SubPrefix.Substring(0, 1);
                            alfabetIndex[alfabet.IndexOf(pre)] = i;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                string dummy = ex.Message + ex.InnerException;
                throw;
            }
        }

        #endregion

        public string GetMainPrefix(string callsign)
        {
            string rs = String.Empty;
            int i = callsign.Length;

            // Example: "OZ1ABC" tries "OZ1ABC", "OZ1AB" and so on down to "O", and the first
            // non-empty answer wins. At i = 0 the empty start returns String.Empty, so an
            // unmatched call yields String.Empty.
            while (i >= 0)
            {
                rs = GetMainPrefix(callsign.Substring(0, i), 1);
                if (rs != String.Empty)
                {
                    break;
                }
                i--;
            }
            return rs;
        }

        

        public string GetMainPrefix(string callStart, int dummy)
        {
            if (callStart.Length == 0) return String.Empty;
            string strippedPrefix;
            foreach (RefPrefix r in RefPrefixList)
            {
                // The exact match is tried first, so an entry equal to the whole start beats a
                // shorter entry earlier in the list.
                if (r.SubPrefix == callStart)
                {
                    return r.MainPrefix;
                }
            }
            strippedPrefix = GetPrefix(callStart);
            foreach (RefPrefix r in RefPrefixList)
            {
                // Comparing over the shorter length is true only when strippedPrefix begins with
                // SubPrefix: "OZ1ABC" against "OZ" matches, while "OZ" against "OZ1" fails. The
                // first such entry in list order wins.
                int minLen = r.SubPrefix.Length <= strippedPrefix.Length ? r.SubPrefix.Length : strippedPrefix.Length;
                if (strippedPrefix.Substring(0, minLen).StartsWith(r.SubPrefix))
                {
                    return r.MainPrefix;
                }

            }
            return String.Empty;
        }

       

        public string GetPrefix(string prefix)
        {

            string cPref = prefix;
            // A call without a slash is returned unchanged.
            if (cPref.IndexOf("/") < 0) return cPref;
            // Start med at fjerne standard suffixes
            cPref = Common.Utils.FjernStregP(cPref);
            if (cPref.IndexOf("/") < 0) return cPref;

            string[] strArray = cPref.Split(new char[] { '/' });
            // With three parts the second and third swap places: "A/B/C" becomes "A/C/B".
            if (strArray.Length == 3)
            {
                cPref = strArray[0] + "/" + strArray[2] + "/" + strArray[1];
                return cPref;
            }
            else
            {
                // Otherwise only the first slash counts. The part before it is kept when the slash
                // lies before the midpoint, else the part after it: "DL/OZ1ABC" (length 9,
                // midpoint 5, slash at 2) gives "DL", and "OZ1ABC/DL" (slash at 6) also gives
                // "DL".
                if (cPref.IndexOf("/") < (cPref.Length + 1) / 2) cPref = cPref.Remove(cPref.IndexOf("/"));
                else cPref = cPref.Substring(cPref.IndexOf("/") + 1);


                System.Diagnostics.Debug.WriteLine("Stripped prefix: " + cPref + "<");             
                return cPref;           
            }
        }
    }
}
