/*
 * Holds one country from cty.dat: main prefix, name, continent, coordinates, UTC offset, a DXCC
 * flag and a worked flag. Equality and the hash code depend only on MainPrefix, which matches
 * Lande, since Lande keys its dictionary on that value. Every property has a public getter and
 * setter except Ukendt, which is computed from Landenavn. The parameterless constructor lets
 * XmlSerializer rebuild lists of Land when Lande deserializes.
 */
using System.Diagnostics;
using System.Text;
using CTY.Interfaces;

namespace CTY
{
    /// <summary>
    /// Definition af et land.
    /// </summary>
    public class Land : ILand
    {
        private string m_mainPrefix = null;
        private string m_landenavn = string.Empty;
        private string m_kontinent = string.Empty;
        private float m_lattitude = 0;
        private float m_longtidtude = 0;
        private float m_utcOffset = 0;
        private bool m_dxccLand = false;
        /// <summary>
        /// Not set by either constructor; Lande.SetLandWorked and ResetKørteLande change it, and as
        /// a public read-write property it is written out with the rest when Lande serializes.
        /// </summary>
        private bool m_worked = false;

        /// <summary>
        /// Needed by XmlSerializer, which creates the object before setting properties; MainPrefix
        /// stays null unless the data supplies it.
        /// </summary>
        public Land()
        {

        }

        /// <summary>
        /// Land som defineret i cty.dat
        /// </summary>
        /// <param name="mainPrefix"></param>
        /// <param name="landenavn"></param>
        /// <param name="kontinent"></param>
        /// <param name="lattitude"></param>
        /// <param name="longtitude"></param>
        /// <param name="utcoffset"></param>
        /// <param name="dxccland"></param>
        public Land(string mainPrefix, string landenavn,
                    string kontinent, float lattitude, float longtitude, float utcoffset, bool dxccland)
        {
            m_mainPrefix = mainPrefix;
            m_landenavn = landenavn;
            m_kontinent = kontinent;
            m_lattitude = lattitude;
            m_longtidtude = longtitude;
            m_utcOffset = utcoffset;
            m_dxccLand = dxccland;
        }

        /// <summary>
        /// Hoved prefix i cty.dat
        /// </summary>
        public string MainPrefix
        {
            get { return m_mainPrefix; }
            set { m_mainPrefix = value; }
        }

        public string Landenavn
        {
            get { return m_landenavn; }
            set { m_landenavn = value; }
        }

        public string Kontinent
        {
            get { return m_kontinent; }
            set { m_kontinent = value; }
        }

        public float Lattitude
        {
            get { return m_lattitude; }
            set { m_lattitude = value; }
        }

        public float Longtidtude
        {
            get { return m_longtidtude; }
            set { m_longtidtude = value; }
        }

        public float UtcOffset
        {
            get { return m_utcOffset; }
            set { m_utcOffset = value; }
        }

        public bool DxccLand
        {
            get { return m_dxccLand; }
            set { m_dxccLand = value; }
        }

        public bool Worked
        {
            get { return m_worked; }
            set { m_worked = value; }
        }

        public bool Ukendt
        {
            // True for the placeholder from Lande.UkendtLand, whose name is 'Ukendt', and for any
            // country whose name is exactly that string.
            get { return this.Landenavn == "Ukendt"; }
        }

        /// <summary>
        /// Udskriv (debug print) det aktuelle land
        /// </summary>
        public void DebugPrint()
        {
            Debug.WriteLine(this.ToString());
        }

        /// <summary>
        /// Sammenlign med et andet Land på MainPrefix.
        /// </summary>
        /// <param name="obj">Land</param>
        /// <returns>true hvis lige eller er begge null.</returns>
        public override bool Equals(object obj)
        {
            Land another = obj as Land;
            if (another == null)
                return false;

            // Two lands with null main prefixes compare equal; a null on only one side gives false
            // through the string comparison below.
            if (m_mainPrefix == null && another.MainPrefix == null)
            {
                return true;
            }

            return m_mainPrefix == another.MainPrefix;
        }

        public override int GetHashCode()
        {
            // A null main prefix hashes like an empty one, so the two null-prefix lands that
            // Equals treats as equal also share a hash.
            return (m_mainPrefix ?? string.Empty).GetHashCode();
        }

        /// <summary>
        /// Konverter objektet til en string
        /// </summary>
        /// <returns>objekt som string</returns>
        public override string ToString()
        {
            StringBuilder returnString = new StringBuilder();
            returnString.Length = 0;
            returnString.Append("mainPrefix: " + m_mainPrefix);
            returnString.Append(", landenavn: " + m_landenavn);
            returnString.Append(", kontinent: " + m_kontinent);
            returnString.Append(", lattitude: " + m_lattitude);
            returnString.Append(", longtitude: " + m_longtidtude);
            returnString.Append(", utcOffset: " + m_utcOffset);
            returnString.Append(", dxccLand: " + m_dxccLand);
            returnString.Append(", worked: " + m_worked);

            return returnString.ToString();
        }

        public string ToShortString()
        {
            // Uses only the prefix and the name, for short displays; ToString lists every field,
            // including Worked.
            string returnString = this.MainPrefix + ", " + m_landenavn;

            return returnString;
        }
    }
}
