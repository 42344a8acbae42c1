using System.Xml.Serialization;

namespace XTGatewayConf.Config
{
    /// <summary>
    /// Config.xml, the XTGateway service's configuration, as LoadXML and WriteXML read and write it
    /// </summary>
    public class Config
    {
        public Cache Cache;
        public string LogConfig;
        public PerfLog PerfLog;
    }

    public class Cache
    {
        public CacheSizes[] Sizes;
    }

    public class CacheSizes
    {
        // "8MB" for the high res cache, "2MB" for the low res cache
        [XmlAttribute]
        public string type;

        // Cache size in bytes
        [XmlAttribute("size")]
        public long SizeLong;
    }

    public class PerfLog
    {
        [XmlAttribute("disabled")]
        public bool disabledBool;
    }
}
