/*
 * Keeps the station owner's details in one shared object and saves or loads them as XML in
 * config.ownerinfo.xml in the program's startup folder. Callers fetch the object through Instance,
 * set its properties and call Serialize. Deserialize reads the file back, replaces the shared
 * object with the one read, and copies the loaded values into the object it was called on.
 * Problems are reported to the user in message boxes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Hamradio.Entities;

namespace Hamradio
{

    [Serializable]
    public class OwnerInfo
    {
        //Variable og properties for håndtering af OwnerInfo
        //-------
        private static OwnerInfo instance = null;	// singleton
        private int version = 0;
        private Callsign callsign = null;
        private string navn = string.Empty;
        private string adresse = string.Empty;
        private string klubNavn = string.Empty;
        private string iotaLocator = string.Empty;
        private string iotaIsland = string.Empty;
        private string qraLocator = string.Empty;
        private int ituZone = 0;
        private int cqZone = 0;
        private string regionMultiplier = string.Empty;
        private string nrauMultiplier = string.Empty;

        /// <summary>
        /// Built from the startup folder when the object is created; being private with no
        /// property, it is not written to the XML.
        /// </summary>
        private string xmlfil = Application.StartupPath + "\\config.ownerinfo.xml";

        /// <summary>
        /// Private, so other code reaches the object through Instance.
        /// </summary>
        private OwnerInfo()
        {
        }

        /// <summary>
        /// Singleton pattern, hvor alle skal kalde OwnerInfo.Instance().Properties
        /// </summary>
        /// <returns></returns>
        public static OwnerInfo Instance()
        {
            // Created on first use; later calls return the same object until Deserialize replaces
            // it.
            if (instance == null)
            {
                instance = new OwnerInfo();
            }
            return instance;
        }

        #region xmlserialize
        public void Serialize()
        {
            // Der kan ikke serialiseres hvis callsign i klassen er tom.
            if (callsign == null)
            {
                // Without a call sign nothing is written, and any existing file stays as it was.
                MessageBox.Show("config.ownerinfo.xml kan ikke gemmes da callsign ikke er udfyldt.",
                    "Gem config.ownerinfo.xml", MessageBoxButtons.OK);
                return;
            }
            // FileMode.Create overwrites an existing file, so its old contents are gone as soon as
            // the stream opens, even if serialization then fails. The serializer is made first, so
            // a type it cannot handle leaves the file alone.
            XmlSerializer ser = new XmlSerializer(typeof(OwnerInfo));
            FileStream writer = new FileStream(xmlfil, FileMode.Create);

            try
            {
                // XmlSerializer writes the public read/write properties below, the Callsign object
                // included.
                ser.Serialize(writer, this);
            }
            catch (InvalidOperationException se)
            {
                MessageBox.Show("Kunne ikke gemme Ejerdatafilen " + xmlfil + ". Grund: " + se.Message);
                // After the message the exception goes on to the caller; the finally block still
                // closes the file.
                throw;
            }
            finally
            {
                writer.Close();
            }
        }

        public void Deserialize()
        {
            try
            {
                // When the file does not exist, this constructor throws FileNotFoundException; the
                // outer catch shows a message without rethrowing, so the object keeps its current
                // values.
                FileStream reader = new FileStream(xmlfil, FileMode.Open);
                try
                {
                    XmlSerializer ser = new XmlSerializer(typeof(OwnerInfo));
                    // The static instance now points at the freshly read object, and the
                    // assignments below copy the listed fields into this object, so a caller still
                    // holding it sees them.
                    instance = (OwnerInfo)ser.Deserialize(reader);

                    version = instance.version;
                    callsign = instance.callsign;
                    navn = instance.navn;
                    adresse = instance.adresse;
                    klubNavn = instance.klubNavn;
                    iotaLocator = instance.iotaLocator;
                    iotaIsland = instance.iotaIsland;
                    qraLocator = instance.qraLocator;
                    ituZone = instance.ituZone;
                    cqZone = instance.CqZone;
                    regionMultiplier = instance.regionMultiplier;
                    nrauMultiplier = instance.NrauMultiplier;

                }
                catch (System.Exception ex)
                {
                    MessageBox.Show("Kunne ikke læse Ejerdatafilen " + xmlfil + ". Grund: " + ex.Message);
                    // Read errors other than a missing file reach the caller after the message;
                    // the inner finally closes the stream first.
                    throw;
                }
                finally
                {
                    reader.Close();
                }
            }
            catch (FileNotFoundException fe)
            {
                MessageBox.Show(fe.FileName + " ikke fundet.");
            }
        }
        #endregion xmlserialize
        #region properties

        public int Version
        {
            get { return version; }
            set { version = value; }
        }
        public Callsign Callsign
        {
            get { return callsign; }
            set { callsign = value; }
        }
        public string Navn
        {
            get { return navn; }
            set { navn = value; }
        }
        public string Adresse
        {
            get { return adresse; }
            set { adresse = value; }
        }
        public string IotaLocator
        {
            get { return iotaLocator; }
            set { iotaLocator = value; }
        }
        public string IotaIsland
        {
            get { return iotaIsland; }
            set { iotaIsland = value; }
        }
        public string QraLocator
        {
            get { return qraLocator; }
            set { qraLocator = value; }
        }
        public int ItuZone
        {
            get { return ituZone; }
            set { ituZone = value; }
        }
        public int CqZone
        {
            get { return cqZone; }
            set { cqZone = value; }
        }
        public string RegionMultiplier
        {
            get { return regionMultiplier; }
            set { regionMultiplier = value; }
        }
        public string NrauMultiplier
        {
            get { return nrauMultiplier; }
            set { nrauMultiplier = value; }
        }
        public string KlubNavn
        {
            get { return klubNavn; }
            set { klubNavn = value; }
        }
        #endregion properties
    }
}
