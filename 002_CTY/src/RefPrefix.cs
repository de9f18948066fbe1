using System;
using System.Diagnostics;
using System.Text;

namespace CTY
{
    /// <summary>
    /// Bruges til håndtering af 1 præfix i cty.dat
    /// </summary>
    public class RefPrefix : IComparable
    {
        private string m_mainPrefix = string.Empty;
        private string m_subPrefix = string.Empty;
        private string m_itu = string.Empty;
        private string m_cq = string.Empty;

        public RefPrefix()
        {

        }

        public RefPrefix(string mainPrefix, string subPrefix, string itu, string cq)
        {
            m_mainPrefix = mainPrefix;
            m_subPrefix = subPrefix;
            m_itu = itu;
            m_cq = cq;
        }

        /// <summary>
        /// Hoved præfix på landet som en streng
        /// </summary>
        public string MainPrefix
        {
            get { return m_mainPrefix; }
            set { m_mainPrefix = value; }
        }

        /// <summary>
        /// Præfix for ikke hoved land som en streng
        /// </summary>
        public string SubPrefix
        {
            get { return m_subPrefix; }
            set { m_subPrefix = value; }
        }

        /// <summary>
        /// ITU zone som streng
        /// </summary>
        public string Itu
        {
            get { return m_itu; }
            set { m_itu = value; }
        }

        /// <summary>
        /// CQ zone som streng
        /// </summary>
        public string Cq
        {
            get { return m_cq; }
            set { m_cq = value; }
        }

        /// <summary>
        /// Udskriv (debug print) det aktuelle præfiks
        /// </summary>
        public void DebugPrint()
        {
            Debug.WriteLine(this.ToString());
        }

        /// <summary>
        /// Implementation af IComparable.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns>0 hvis samme præfiks.</returns>
        public int CompareTo(object obj)
        {
            RefPrefix refPfx = obj as RefPrefix;
            if (refPfx != null)
            {
                return String.CompareOrdinal(m_subPrefix, refPfx.m_subPrefix);
            }
            else
                throw new ArgumentException("object er ikke en RefPrefix");
        }

        public override bool Equals(object obj)
        {
            RefPrefix refPfx = obj as RefPrefix;
            if (refPfx == null)
                return false;

            return this.SubPrefix == refPfx.SubPrefix;
        }

        public override int GetHashCode()
        {
            return (m_subPrefix ?? string.Empty).GetHashCode();
        }

        public string ToShortString()
        {
            string returnString = m_mainPrefix + ", " + this.SubPrefix;
            return returnString;
        }

        public override string ToString()
        {
            StringBuilder retnString = new StringBuilder();
            retnString.Length = 0;
            retnString.Append("refPfx: " + m_mainPrefix);
            retnString.Append(", pfx: " + m_subPrefix);
            retnString.Append(", itu: " + m_itu);
            retnString.Append(", cq: " + m_cq);
            return retnString.ToString();
        }
    }
}
