using System.Xml.Serialization;

namespace XTGatewayConf.Config
{
    /// <summary>
    /// Config.xml, the XTGateway service's configuration, as LoadXML and WriteXML read and write it
    /// </summary>
    public class Config
    {
        // A section missing from the file stays empty, so WriteXML can fill it
        public Cache Cache = new Cache();
        public string LogConfig;
        public PerfLog PerfLog = new PerfLog();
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
        // Disabled unless the trace log level is chosen
        [XmlAttribute("disabled")]
        public bool disabledBool = true;
    }
}
