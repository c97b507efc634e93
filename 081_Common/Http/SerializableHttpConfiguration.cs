namespace CYRETIX.Sequoia.Common.Http {
    using System.Collections.Generic;

    /// <summary>The server configuration file of the <see cref="FileHttpServerConfigurationReader"/>: the endpoints listened on.</summary>
    public class SerializableHttpServerConfiguration {
        public List<string> EndPoints { get; set; }
    }

    /// <summary>The routes configuration file of the <see cref="FileHttpServerConfigurationReader"/>.</summary>
    public class SerializableHttpRoutesConfiguration {
        public List<SerializableHttpRoute> Routes { get; set; }
    }

    /// <summary>One route: its path (parameters as /#), the request processor's type name and the HTTP method.</summary>
    public class SerializableHttpRoute {
        public string Path { get; set; }
        public string RequestProcessorType { get; set; }
        public string HttpMethod { get; set; }
    }
}
