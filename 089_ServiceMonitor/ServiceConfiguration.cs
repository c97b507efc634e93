/*
 * Describes the XML configuration the monitor deserializes. A root configuration element holds the
 * poll interval and a list of service definitions, each naming a service, how long to wait for it
 * to start and which services it depends on.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.ServiceMonitor
{
    [Serializable]
    [XmlRoot(Namespace = "ServiceMonitorConfiguration", ElementName = "configuration", IsNullable = false)]
    [XmlType(Namespace = "ServiceMonitorConfiguration", AnonymousType = true)]
    public class ServiceConfiguration : IServiceConfiguration
    {
        /// <summary>
        /// Used as seconds when the polling timer is created.
        /// </summary>
        [XmlElement(ElementName = "pollInterval", Order = 0)]
        public double PollInterval { get; set; }

        [XmlArray(ElementName = "serviceDefinitions", Order = 1)]
        [XmlArrayItem(ElementName = "serviceDefinition")]
        public List<ServiceInfo> ServicesToMonitor { get; set; }
    }

    [Serializable]
    public class ServiceInfo
    {
        [XmlAttribute("identifier")]
        public string Name { get; set; }

        [XmlElement(ElementName = "timeToWaitForStart", Order = 0)]
        public int TimeToWaitForStart { get; set; }

        /// <summary>
        /// With no item name given, each dependency name is written as a string element inside
        /// dependencies.
        /// </summary>
        [XmlArray(ElementName = "dependencies", Order = 1)]
        public List<string> DependsOn { get; set; }
    }
}
