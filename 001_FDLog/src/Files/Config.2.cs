using System.Xml.Serialization;

namespace FDLog.Files
{
    [System.Serializable]
    public class Config
    {
        public Config()
        {

        }
        [XmlElement]
        private string contestcall { get; set; }

        [XmlElement]
        private string mode { get; set; }

        public void Serialize()
        {

        }
        public Config Deserialize()
        {
            return null;
        }

    }
}
