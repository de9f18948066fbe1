/*
 * A callsign as entered, together with its stripped form, its validation result and error text,
 * its WPX prefix and an optional country. Equals, GetHashCode and CompareTo all use only the
 * stripped call. Two objects whose stripped forms match are therefore equal, whatever their full
 * Call. The private constructor lets XmlSerializer build an empty instance and fill the settable
 * properties.
 */
using CTY.Interfaces;
using Hamradio.Interfaces;

namespace Hamradio.Entities
{
    [System.Serializable]
    public class Callsign : System.IComparable, ICallsign
    {
        #region FelterClasse
        string m_call;
        string m_strippedCall;
        string m_fejltekst = string.Empty;
        bool m_erValid = true;
        ILand m_land = null;
        /// <summary>
        /// Readonly, so it is set only in the public constructor and stays empty after the
        /// parameterless one.
        /// </summary>
        readonly string m_wpxPfx = string.Empty;

        #endregion FelterClasse

        public Callsign(string call, string strippedCall, string fejltekst, bool erValid, string wpxPfx, ILand land = null)
        {
            m_call = call;
            m_strippedCall = strippedCall;
            m_fejltekst = fejltekst;
            m_erValid = erValid;
            m_wpxPfx = wpxPfx;
            m_land = land;
        }
        
        /// <summary>
        /// Til XmlSerializer, der gemmer og læser kaldet i OwnerInfo
        /// </summary>
        private Callsign()
        {
        }

        #region Properties
        
        public string Call { get => m_call; set => m_call = value; }
        public ILand Land { get => m_land; }
        /// <summary>
        /// Null when no country is attached.
        /// </summary>
        public string Kontinent { get => m_land?.Kontinent; }
        public string StrippedCall { get => m_strippedCall; set => m_strippedCall = value; }
        public string Fejltekst { get => m_fejltekst;}
        public string WpxPfx { get => m_wpxPfx; }
        public bool ErValid { get => m_erValid; }
        /// <summary>
        /// ErQrp matches "/QRP" anywhere, but ErPortabel needs "/P" at the very end: "OZ1ABC/P/QRP"
        /// is QRP but not portable. Both throw if Call is null.
        /// </summary>
        public bool ErQrp { get => m_call.Contains("/QRP"); }
        public bool ErPortabel { get => m_call.EndsWith("/P"); }

        #endregion Properties

        public override string ToString() => Call;

        #region Metoder
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (!(obj is Callsign önsket)) return false;
            return StrippedCall == önsket.StrippedCall;
        }
        /// <summary>
        /// The hash comes from the stripped call, with 0 for null, so it stays consistent with
        /// Equals.
        /// </summary>
        public override int GetHashCode()
        {   // Se: https://docs.microsoft.com/en-us/dotnet/api/system.object.gethashcode?view=net-5.0#overriding-gethashcode
            // crucial, it must be overridden together with Equals method to produce consistent results.
            return m_strippedCall?.GetHashCode() ?? 0;
        }

        public int CompareTo(object obj)
        {
            // Null and non-Callsign arguments return -1, which places this instance before them.
            // The comparison throws if this instance's own stripped call is null.
            if (obj == null) return -1;
            if (!(obj is Callsign önsket)) return -1;
            return m_strippedCall.CompareTo(önsket.m_strippedCall);
        }
        #endregion Metoder
    }
}
