/*
 * Loads the country list and the prefix table from their serialized files on demand and answers
 * country lookups from them. GetLand maps a stripped call to a main prefix through RefPrefixes,
 * then to a Land through Lande, running Load first while either collection is null. Load stores
 * any exception message in ErrorMessage and returns false instead of throwing.
 */
using System;
using CTY.Interfaces;

namespace CTY
{
    public class CtyDataStore : ICtyDataStore
    {
        private RefPrefixes m_refPrefixes = null;
        private Lande m_lande = null;

        public string ErrorMessage { get; set; } = string.Empty;

        public CtyDataStore(bool load = false)
        {
            if (load)
            {
                this.Load();
            }
        }

        private bool Load()
        {
            try
            {
                this.ErrorMessage = string.Empty;

                // Only a still-null collection is created and deserialized, so repeated calls keep
                // what is already loaded.
                if (this.Lande == null)
                {
                    this.Lande = new Lande();
                    this.Lande.Deserialize();
                }

                if (this.RefPrefixes == null)
                {
                    this.RefPrefixes = new RefPrefixes();
                    this.RefPrefixes.Deserialize();
                }
                return true;
            }
            catch (Exception exc)
            {
                this.ErrorMessage = exc.Message;
                return false;
            }
        }
        public RefPrefixes RefPrefixes
        {
            get { return m_refPrefixes; }
            private set { m_refPrefixes = value; }
        }

        public Lande Lande
        {
            get { return m_lande; }
            private set { m_lande = value; }
        }
        public Land GetLand(string strippedCall)
        {
            return this.GetLand(strippedCall, true);
        }

        public Land GetLand(string strippedCall, bool dxcc = true)
        {
            if (m_refPrefixes == null || m_lande == null)
            {
                this.Load();
            }
            string prefix = m_refPrefixes.GetMainPrefix(strippedCall);
            // Lande.GetLand returns a fresh Ukendt land when the prefix is absent or its DxccLand
            // differs from dxcc.
            Land land = m_lande.GetLand(prefix, dxcc);

            return land;
        }
    }
}
