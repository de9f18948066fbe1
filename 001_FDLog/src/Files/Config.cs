/*
 * Config is an XML-serializable type carrying a contest call and a mode as private properties.
 */
using System;
using System.Xml.Serialization;

namespace FDLog.Files
{
    [Serializable()]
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
